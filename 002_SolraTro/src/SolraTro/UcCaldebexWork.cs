/*
 * Drives a to-do screen with three panes: views on the left (fixed menu, type tree, tag list), the
 * item list in the middle, and an editor on the right. Each view choice goes through
 * LoadDataWithType, which records the current type, name and value in fields, reloads the list
 * from the SQLite-backed data service, and builds each row's text with UpdateNodeInfo. Edits made
 * in UcWorkEdit come back through the WorkEdit callback. Changes made here are written through
 * CaldebexWorkService, and then UpdateRelateNum refreshes every count badge and the busy days on
 * both calendars. The data service must exist before any list loads, so the Load handler sets it
 * up first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using JsmPublicControl;
using JsmTreeList;

using SolraTro.DB;
using SolraTro.TreeListHelper;
using SolraTro.Service;
using ICSharpCode.SharpDevelop.Dom;

using TreeListNode = JsmTreeList.ExtendedTreeList.Core.TreeListNode;

namespace SolraTro
{
	public partial class UcCaldebexWork : UserControl
	{
		/// <summary>
		/// Holds the per-view item counts, the sort rules and the child-item titles; it is created
		/// in the Load handler, so no method that reads it may run before Load.
		/// </summary>
		CaldebexWorkData caldebexDataService = null;
		/// <summary>
		/// Connection taken from SyncManage at Load and passed to every service call;
		/// 注销ToolStripMenuItem_Click closes it.
		/// </summary>
		SqliteDBService sqliteDBService;
		
		/// <summary>
		/// Shown as the list heading and used in the add-box placeholder text; set together with
		/// the next two fields only by LoadDataWithType.
		/// </summary>
		string currentUIName = "收集箱";
		/// <summary>
		/// Picks the query in GetWorkList and the behaviour of drag, context menu, row text and
		/// new-item targeting.
		/// </summary>
		string currentUIType = CaldebexWorkData.UI_Type_Thing_Collector;
		/// <summary>
		/// Key within the current view type: a yyyy-MM-dd date for the Date view, a type or tag
		/// GUID for type and tag views, or the type constant itself for the fixed menu views.
		/// </summary>
		string currentUIValue = CaldebexWorkData.UI_Type_Thing_Collector;
		
		/// <summary>
		/// Sort and filter settings read from the data service; UpdateNodeInfo reads its "sortRule"
		/// entry to choose which date each row shows.
		/// </summary>
		Dictionary<string,string> currentSortRule = new Dictionary<string, string>();
		/// <summary>
		/// Copy of currentSortRule taken when the sort drop-down opens, so SelectBack can restore
		/// it.
		/// </summary>
		Dictionary<string,string> tempSortRule = new Dictionary<string, string>();
		
		/// <summary>
		/// Calendar placed inside dtDateType's drop-down; its selection and dtWeekWorkType are kept
		/// in step by the two DateValueChanged handlers.
		/// </summary>
		UcDateTimeView ucDtSelectDateType = null;
		UcWorkEdit ucWorkEdit = null;
		
		/// <summary>
		/// Sort and filter panel hosted in dpListSort; its choices come back through the
		/// SortSelectDelegate handlers set in the constructor.
		/// </summary>
		UcSort ucSort = null;
		
		/// <summary>
		/// Day (yyyy-MM-dd) when counts were last known good; LoadLstWorkList compares it with the
		/// clock to notice a day change.
		/// </summary>
		string toDay = "";
		
		/// <summary>
		/// Built in code rather than by the designer, and placed in panelWorkTag.
		/// </summary>
		TagListView tagListWorkTag;
		
		/// <summary>
		/// Row index under the mouse at MouseDown, or -1 when no drag may start; MouseMove resets
		/// it to -1 once a drag begins, so one press starts at most one drag.
		/// </summary>
		int indexOfItemUnderMouseToDrag = -1;
		/// <summary>
		/// Press point for the drag threshold; (0,0) marks "no press recorded", as set by MouseUp.
		/// </summary>
		Point ptDragStart = new Point(0, 0);
		Point ptMouseLocation = new Point(0, 0);

		/// <summary>
		/// Type node being dragged inside lstViewWorkType; null means the drag carries an item from
		/// the work list, which is how lstViewWorkType_DragDrop tells the two kinds of drop apart.
		/// </summary>
		JsmTreeList.ExtendedTreeList.Core.TreeListNode dragTypeNode = null;
		
		/// <summary>
		/// Wires the controls the designer does not cover. No data is loaded here, because the data
		/// service is only created in the Load handler.
		/// </summary>
		public UcCaldebexWork()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Alternate row shading and the drag hooks for reordering items by mouse.
			lstViewWorkList.RowTrackColor = Color.FromArgb(235,235,235);
			lstViewWorkList.SeparateColor = true;
			lstViewWorkList.RowSpliteColor = Color.FromArgb(248,248,248);
			
			// AllowDrop must be true for DoDragDrop in lstViewWorkList_MouseMove to start and for
			// the list to receive drops.
			lstViewWorkList.AllowDrop = true;
			lstViewWorkList.MouseDown += new MouseEventHandler(lstViewWorkList_MouseDown);
			lstViewWorkList.MouseMove += new MouseEventHandler(lstViewWorkList_MouseMove);
			lstViewWorkList.MouseUp += new MouseEventHandler(lstViewWorkList_MouseUp);
			lstViewWorkList.DragDrop += new DragEventHandler(lstViewWorkList_DragDrop);
			lstViewWorkList.DragEnter += new DragEventHandler(lstViewWorkList_DragEnter);
			lstViewWorkList.DragOver += new DragEventHandler(lstViewWorkList_DragOver);
			lstViewWorkList.DragLeave += new System.EventHandler(lstViewWorkList_DragLeave);
			
			
			// Tag buttons raise click, add and delete events; each button's Tip carries the tag
			// GUID used as count key and view value.
			tagListWorkTag = new TagListView();
			panelWorkTag.Controls.Add(tagListWorkTag);
			tagListWorkTag.Dock = DockStyle.Fill;
			tagListWorkTag.BorderStyle = BorderStyle.None;
			tagListWorkTag.BackColor = SystemColors.ButtonFace;
			
			tagListWorkTag.TagAddClick += new System.EventHandler(tagListWorkTag_TagAddClick);
			tagListWorkTag.TagDeleteClick += new System.EventHandler(tagListWorkTag_TagDeleteClick);
			tagListWorkTag.TagButtonClick += new System.EventHandler(tagListWorkTag_TagButtonClick);
			
			// Enter and Leave swap the grey placeholder text for an empty box and back; the Enter
			// key adds an item.
			txtSearch.TxtLineText.KeyDown += new KeyEventHandler(TxtLineText_KeyDown);
			txtSearch.TxtLineText.Enter += new System.EventHandler(TxtLineText_Enter);
			txtSearch.Leave += new System.EventHandler(TxtLineText_Leave);
			
			// The drop-down calendar has its hour setting and bottom buttons turned off, so only a
			// day is chosen.
			Color colorFont = Color.FromArgb(81,107,193);
			this.dtDateType.ForeColor = colorFont;
			this.dtDateType.Cursor = Cursors.Hand;
			
			// From here on the picker opens ucDtSelectDateType as its drop-down.
			ucDtSelectDateType = new UcDateTimeView();
			ucDtSelectDateType.EnableHourSet = false;
			ucDtSelectDateType.HiddenBottomButton();
			this.dtDateType.InitTimeControl(ucDtSelectDateType);

			// All three date controls start on the same moment, so the first change handler sees
			// them in step.
			DateTime now = DateTime.Now;
			this.dtDateType.Value = now;
			ucDtSelectDateType.dtViewSelect.Value = now;
			
			dtWeekWorkType.Value = now;
			
			// Handlers are attached after the initial values are set, so setting those values here
			// does not trigger a list load before the data service exists.
			ucDtSelectDateType.dtViewSelect.DateValueChanged += new JsmPublicControl.JsmDateTimeView.DateTimeChangeEventHandler(this.dtViewDateTypeSelect_DateValueChanged);

			// Changing the week strip's day loads the Date view for that day;
			// lstViewWorkMenu_NodeMouseClick relies on this to open the Date view.
			dtWeekWorkType.DateValueChanged += new JsmDateTimePicker.DatePickerView.DateTimeChangeEventHandler(dtWeekWorkType_DateValueChanged);

			
			// Sort keys offered by UcSort; the key chosen is stored as the "sortRule" entry that
			// UpdateNodeInfo reads.
			Dictionary<string,string> dcSortRule = new Dictionary<string, string>();
			dcSortRule.Add("sortCreate","录入时间");
			dcSortRule.Add("sortWorkDate","计划开始时间");
			dcSortRule.Add("sortFinishDate","实际完成时间");
			dcSortRule.Add("sortTitle","标题名称");
			dcSortRule.Add("sortImportant","优先级");
			ucSort = new UcSort(dcSortRule, true, true, true);

			// dpListSort now shows ucSort as its drop-down instead of its designer items.
			dpListSort.DropDownControl = ucSort;
			
			dpListSort.DropDownSizeMode = JsmPublicControl.SizeMode.Single;
			// Each delegate writes one sort or filter setting and reloads the list; see the
			// handlers in the sort region.
			ucSort.SelectSortType = new UcSort.SortSelectDelegate(this.SelectSortType);
			ucSort.SelectSortDesc = new UcSort.SortSelectDelegate(this.SelectSortDesc);
			ucSort.SelectFilterType = new UcSort.SortSelectDelegate(this.SelectFilterType);
			ucSort.SelectFilterDone = new UcSort.SortSelectDelegate(this.SelectFilterDone);
			ucSort.SelectFilterKey = new UcSort.SortSelectDelegate(this.SelectFilterKey);
			
			// SelectAdvanceBack only reloads, while SelectBack also restores the rules saved when
			// the drop-down opened.
			ucSort.SelectAdvanceBack = new UcSort.SortSelectDelegate(this.SelectAdvanceBack);
			
			ucSort.SelectBack = new UcSort.SortSelectDelegate(this.SelectBack);
		}
		//加载配置数据和事务数据
		void FrmCaldebexMain_Load(object sender, EventArgs e)
		{
			// Remembered so LoadLstWorkList can notice when the clock passes midnight and refresh
			// the counts tied to today.
			toDay = DateTime.Now.ToString("yyyy-MM-dd");
			// The order below matters: the connection and data service must be ready, with counts
			// and child links loaded, before any list is filled, since every loader calls
			// GetRelateNum.
			sqliteDBService = SyncManage.sqliteDBService;
			
			// Scoped to the signed-in user; LoadRelateNum fills the counts used by every badge,
			// and LoadWorkChildRelate fills the child titles shown under each row.
			caldebexDataService = new SolraTro.DB.CaldebexWorkData(SyncManage.userID);
			caldebexDataService.LoadRelateNum(sqliteDBService);
			caldebexDataService.LoadWorkChildRelate(sqliteDBService);
			
			// Created before the first list load, because the context menu and the callback path
			// act through this editor.
			ucWorkEdit = new UcWorkEdit();
			ucWorkEdit.workEdited = new UcWorkEdit.WorkEditDelegate(this.WorkEdit);
			
			txtSearch.ShowTextBox = true;
			
			// Shows the type tree and hides the tag list at start; the handler ignores its
			// arguments, so nulls are fine.
			btnSwitchType_Click(null,null);
			lstViewWorkMenu.Focus();
			
			// Menu, type tree and tag list each read counts from the data service loaded just
			// above.
			LoadUserInfo();
			LoadLstMenu();
			LoadLstType();
			LoadLstTag();
			
			// Marks days that have items on both calendars.
			UpdateWorkDate();
			
			// Opens on the "收集箱" view; LoadLstMenu has already selected the matching menu node, so
			// dpListUIType is set to the same name.
			LoadDataWithType(CaldebexWorkData.UI_Type_Thing_Collector,"收集箱","");
		}
		
		#region 用户信息
		//加载用户信息
		void LoadUserInfo()
		{
			// The avatar file is looked up under the startup folder by user ID; if it is absent,
			// the designer image stays.
			lblName.Text = SyncManage.userName;
			string headImagePath = System.IO.Path.Combine(Application.StartupPath, "CALDEBEXFile", "UserPicture", SyncManage.userID, "headImg.jpg");
			if(System.IO.File.Exists(headImagePath))
			{
				btnUserInfo.Image = System.Drawing.Image.FromFile(headImagePath);
			}
		}
		#endregion
		
		#region 任务菜单
		//加载事务菜单
		void LoadLstMenu()
		{
			// Rebuilds the six fixed views. The second constructor argument is the image index in
			// imageList1, whose order matches these views and the dpListUIType items.
			lstViewWorkMenu.Nodes.Clear();
			JsmTreeList.ExtendedTreeList.Core.TreeListNode nodeInbox = new JsmTreeList.ExtendedTreeList.Core.TreeListNode("收集箱",0);
			JsmTreeList.ExtendedTreeList.Core.TreeListNode nodeToDay = new JsmTreeList.ExtendedTreeList.Core.TreeListNode("今天",1);
			JsmTreeList.ExtendedTreeList.Core.TreeListNode nodeSevenDay = new JsmTreeList.ExtendedTreeList.Core.TreeListNode("最近7天",2);
			JsmTreeList.ExtendedTreeList.Core.TreeListNode nodeForeign = new JsmTreeList.ExtendedTreeList.Core.TreeListNode("外来",3);
			JsmTreeList.ExtendedTreeList.Core.TreeListNode nodeSendside = new JsmTreeList.ExtendedTreeList.Core.TreeListNode("外派",4);
			JsmTreeList.ExtendedTreeList.Core.TreeListNode nodeRecycle = new JsmTreeList.ExtendedTreeList.Core.TreeListNode("回收站",5);
			
			// Tag holds the view-type constant that LoadDataWithType receives when the node is
			// clicked.
			nodeInbox.Tag = CaldebexWorkData.UI_Type_Thing_Collector;
			nodeToDay.Tag = CaldebexWorkData.UI_Type_Thing_Date;
			nodeSevenDay.Tag = CaldebexWorkData.UI_Type_Thing_SeventDay;
			nodeForeign.Tag = CaldebexWorkData.UI_Type_Thing_Foreign;
			nodeSendside.Tag = CaldebexWorkData.UI_Type_Thing_Assign;
			nodeRecycle.Tag = CaldebexWorkData.UI_Type_Thing_Recycle;
			
			lstViewWorkMenu.Nodes.Add(nodeInbox);
			lstViewWorkMenu.Nodes.Add(nodeToDay);
			lstViewWorkMenu.Nodes.Add(nodeSevenDay);
			lstViewWorkMenu.Nodes.Add(nodeForeign);
			lstViewWorkMenu.Nodes.Add(nodeSendside);
			lstViewWorkMenu.Nodes.Add(nodeRecycle);
			
			// Adds the count column. The Date view is counted under today's yyyy-MM-dd key rather
			// than its type constant; a zero count shows blank. UpdateRelateNum later rewrites
			// SubItems[0], so this sub-item must exist.
			foreach(JsmTreeList.ExtendedTreeList.Core.TreeListNode node in lstViewWorkMenu.Nodes)
			{
				if(node.Tag == null) continue;
				string uiValue = node.Tag.ToString();
				// Same today-key rule as UpdateRelateNum; both must stay in step or the Date badge
				// shows the wrong count.
				if(uiValue == CaldebexWorkData.UI_Type_Thing_Date) uiValue = DateTime.Now.ToString("yyyy-MM-dd");
				int num = caldebexDataService.GetRelateNum(uiValue);
				if(num > 0)
				{
					node.SubItems.Add(num.ToString());
				}
				else
				{
					node.SubItems.Add("");
				}
			}
			
			// Both the control's selection and the node's flag are set so the highlight shows at
			// start.
			lstViewWorkMenu.SelectedNode = nodeInbox;
			nodeInbox.Selected = true;
		}
		#endregion
		
		#region 事务分类
		// 加载事务分类
		void LoadLstType()
		{
			// Types come back in stored order. TreeShowObject builds the tree from GUID and
			// FatherID links with image 7 and returns the nodes keyed by GUID.
			List<Dictionary<string,string>> sortList = CaldebexWorkService.GetSortType(sqliteDBService,CaldebexWorkService.WorkTypeTable);
			Dictionary<string,JsmTreeList.ExtendedTreeList.Core.TreeListNode> dicNode = CListHelper.TreeShowObject(lstViewWorkType,sortList,new List<string>(){"TypeName"},"GUID","FatherID",7);
			
			// The "添加分类" node always sits last at the top level; its Tag "Create" and null Info
			// set it apart from real types in the click, move and drop handlers.
			JsmTreeList.ExtendedTreeList.Core.TreeListNode create = new JsmTreeList.ExtendedTreeList.Core.TreeListNode("添加分类",6);
			create.Tag = "Create";
			lstViewWorkType.Nodes.Add(create);
			
			// Each real type's Tag is its GUID, which is also its count key.
			foreach(string key in dicNode.Keys)
			{
				JsmTreeList.ExtendedTreeList.Core.TreeListNode node = dicNode[key];
				if(node.Tag == null) continue;
				int num = caldebexDataService.GetRelateNum(node.Tag.ToString());
				if(num > 0)
				{
					node.SubItems.Add(num.ToString());
				}
				else
				{
					node.SubItems.Add("");
				}
			}
		}
		
		//加载事务标签
		void LoadLstTag()
		{
			// Reads every row of UserWorkTag; each row needs TagName and GUID columns.
			string queryStr = "select * from UserWorkTag";
			List<Dictionary<string,string>> tagDtata = sqliteDBService.GetDataInfo(queryStr);
			
			tagListWorkTag.Tags.TagButtons.Clear();
			
			foreach(Dictionary<string,string> dcTag in tagDtata)
			{
				// The GUID becomes the button's Tip, which is used below as the count key and
				// later as the tag view value and delete key.
				TagButton tagButton = new TagButton(dcTag["TagName"],dcTag["GUID"],null);
				
				// A zero count shows no badge.
				int num = caldebexDataService.GetRelateNum(tagButton.Tip.ToString());
				if(num > 0)
				{
					tagButton.Num = num.ToString();
				}
				else
				{
					tagButton.Num = "";
				}
				
				tagListWorkTag.Tags.TagButtons.Add(tagButton);
			}
			
			// Tag buttons are drawn by the tag list itself, so it must be repainted after the
			// collection changes.
			tagListWorkTag.Invalidate();
		}
		#endregion
		
		#region 加载事务列表
		//获取显示图片类型
		int GetStateImageIndex(string workState)
		{
			// Maps a state string to an imageList2 index whose key names match the states; "未开始"
			// and any unknown or empty state both give 0.
			int imgIndex = 0;
			switch(workState)
			{
				case "完成":
					imgIndex = 1;
					break;
				case "未开始":
					imgIndex = 0;
					break;
				case "进行中":
					imgIndex = 2;
					break;
				case "延迟":
					imgIndex = 3;
					break;
				case "暂停":
					imgIndex = 4;
					break;
				case "取消":
					imgIndex = 5;
					break;
				default:
					imgIndex = 0;
					break;
			}
			
			return imgIndex;
		}
		
		//刷新事务节点信息
		void UpdateNodeInfo(JsmTreeList.ExtendedTreeList.Core.TreeListNode node)
		{
			// Info is the row's data dictionary and must hold WorkContent, WorkState, Important,
			// GUID and CreatedAt; WorkDate is also read in the Date view and for date sorting.
			Dictionary<string,string> dcData = node.Info as Dictionary<string,string>;
			// The number is the 1-based position; UpdateSerNum and the move handlers depend on
			// this "N. " prefix.
			node.Text = (node.Index + 1) + ". " + dcData["WorkContent"];
			// The state icon is used both selected and unselected.
			node.ImageIndex = node.SelectedImageIndex = GetStateImageIndex(dcData["WorkState"]);
			string text2 = "";
			
			string fromID = dcData.ContainsKey("FromID")?dcData["FromID"]:"";
			string toID = dcData.ContainsKey("ToID")?dcData["ToID"]:"";
			
			// Rows with neither FromID nor ToID are the user's own items and show a date. Rows
			// with either show who sent or received them.
			if(fromID == "" && toID == "")
			{
				// The Date view always shows the planned date as a distance text from
				// SyncManage.GetDateDistance.
				if(currentUIType == CaldebexWorkData.UI_Type_Thing_Date)
				{
					text2 = SyncManage.GetDateDistance(dcData["WorkDate"]);
	
					// A time of "00:00" or empty counts as no time. When the distance is "今天", the
					// time alone is shown; otherwise the time is appended, giving for example
					// distance + " 09:30".
					if(dcData.ContainsKey("WorkTime") && dcData["WorkTime"] != "" && dcData["WorkTime"] != "00:00")
					{
						if(text2 == "今天")
						{
							text2 = dcData["WorkTime"];
						}
						else
						{
							text2 = text2 + " " + dcData["WorkTime"];
						}
					}
				}
				else
				{
					// Outside the Date view, the shown date follows the sort key: planned start,
					// actual finish, or creation time by default.
					Dictionary<string,string> dcSortRule = currentSortRule;
					// With no saved rule, creation time is used.
					string sortRule = dcSortRule.ContainsKey("sortRule")?dcSortRule["sortRule"]:"sortCreate";
					
					// An item with no planned date falls back to its creation date without the
					// "起:" prefix.
					if(sortRule == "sortWorkDate")
					{
						if(dcData["WorkDate"] == "")
						{
							text2 = SyncManage.GetDateDistance(dcData["CreatedAt"]);
						}
						else
						{
							text2 = SyncManage.GetDateDistance(dcData["WorkDate"]);
			
							if(dcData.ContainsKey("WorkTime") && dcData["WorkTime"] != "" && dcData["WorkTime"] != "00:00")
							{
								if(text2 == "今天")
								{
									text2 = dcData["WorkTime"];
								}
								else
								{
									text2 = text2 + " " + dcData["WorkTime"];
								}
							}
							// The "起:" prefix marks a planned start, set apart from the plain
							// creation date used above.
							text2 = "起:" + text2;
						}
					}
					else if(sortRule == "sortFinishDate")
					{
						// Unfinished items, which have no FinishTime, show their creation date
						// instead.
						if(dcData.ContainsKey("FinishTime") && dcData["FinishTime"] != "")
						{
							text2 = "止:" + SyncManage.GetDateDistance(dcData["FinishTime"]);
						}
						else
						{
							text2 = SyncManage.GetDateDistance(dcData["CreatedAt"]);
						}
					}
					else
					{
						text2 = SyncManage.GetDateDistance(dcData["CreatedAt"]);
					}
				}
			}
			else
			{
				// Both parts can apply: From text comes first and To text is appended. An ID
				// missing from SyncManage.dcPerson shows "（）".
				if(fromID != "")
				{
					string fromIDName = SyncManage.dcPerson.ContainsKey(fromID)? SyncManage.dcPerson[fromID]:"（）";
					
					text2 = dcData["FromName"] + "·From " + fromIDName + " ";
					if(dcData.ContainsKey("FromTime") && dcData["FromTime"] != "" )
					{
						text2 = text2 + "·" + SyncManage.GetDateDistance(dcData["FromTime"]);
					}
				}
				// Only the receiver's name is shown; the notified users after the first comma are
				// not.
				if(toID != "")
				{
					// ToID holds the receiver first and the notified users after it, comma-joined.
					string receiverID = toID.Split(',')[0];
					string toIDName = SyncManage.dcPerson.ContainsKey(receiverID)? SyncManage.dcPerson[receiverID]:"（）";
				
					text2 = text2 + dcData["ToName"] + "·To " + toIDName;
					if(dcData.ContainsKey("ToTime") && dcData["ToTime"] != "" )
					{
						text2 = text2 + "·" + SyncManage.GetDateDistance(dcData["ToTime"]);
					}
					// Appends the receive state in brackets, so ReceiveState must be present
					// whenever ToID is set.
					text2 = text2 + "(已"+dcData["ReceiveState"]+")";
				}
			}
			
			// A missing or non-numeric priority counts as 0.
			int iImportant = 0;
			Int32.TryParse(dcData["Important"],out iImportant);
			
			// Column 1 holds the text with no image. Column 2 has no text and shows imageList2
			// index 6 + priority, so "0" gives 6 and "3" gives 9. WorkEdit and the priority
			// handler later rewrite SubItems[1].ImageIndex with the same formula.
			node.SubItems.Add(text2,-1);
			node.SubItems.Add("",6 + iImportant);
			
			// Child titles loaded at start or added through WorkEdit appear as a subtitle under
			// the row.
			string childText = caldebexDataService.GetWorkChildTitle(dcData["GUID"]);
			node.SubTitle = childText;
		}
		
		//加载事务列表
		void LoadLstWorkList()
		{
			// The query depends on the view type and value and, through the data service, on the
			// stored sort rules.
			List<Dictionary<string,string>> dataList = caldebexDataService.GetWorkList(sqliteDBService,currentUIType,currentUIValue);
			
			// Rows nest by FatherGUID; every node gets its text, icons and subtitle from
			// UpdateNodeInfo.
			Dictionary<string,JsmTreeList.ExtendedTreeList.Core.TreeListNode> dicNode = CListHelper.TreeShowObject(lstViewWorkList,dataList,new List<string>(){"WorkContent"},"GUID","FatherGUID",0);
			
			foreach(string key in dicNode.Keys)
			{
				JsmTreeList.ExtendedTreeList.Core.TreeListNode node = dicNode[key];
				UpdateNodeInfo(node);
			}
			
			// The old selection and scroll position belong to the previous list, so both are
			// reset, and the editor is cleared below.
			lstViewWorkList.SelectedNode = null;
			lstViewWorkList.vscrollBar.Value = 0;
			
			// Child rows are always shown expanded.
			lstViewWorkList.ExpandAll();
			lstViewWorkList.Invalidate();
			// No row is selected after a reload, so the editor gives way to the placeholder label.
			LoadWorkInfo(null);
			
			// On the first load after midnight, the counts are refreshed so the Date badge follows
			// the new day's key.
			string now = DateTime.Now.ToString("yyyy-MM-dd");
			if(now != toDay)
			{
				toDay = now;
				UpdateRelateNum();
			}
		}
		//显示事务信息
		void LoadWorkInfo(Dictionary<string,string> workData)
		{
			// Null shows the placeholder label. Otherwise the editor gets the data and replaces
			// the label. The swap is skipped when the right control is already showing.
			if(workData == null)
			{
				if(panelWorkInfo.Controls.Contains(ucWorkEdit))
				{
					panelWorkInfo.Controls.Remove(ucWorkEdit);
					panelWorkInfo.Controls.Add(lblEmptyHolder);
				}
			}
			else
			{
				// The editor gets the new data even when it is already showing, so clicking
				// another row switches the editor to that row.
				ucWorkEdit.LoadWorkInfo(workData);
				if(!panelWorkInfo.Controls.Contains(ucWorkEdit))
				{
					panelWorkInfo.Controls.Remove(lblEmptyHolder);
					panelWorkInfo.Controls.Add(ucWorkEdit);
					ucWorkEdit.Dock = DockStyle.Fill;
				}
			}
		}
		#endregion
		
		#region 事务列表事件
		//加载指定类型事务列表
		void LoadDataWithType(string uiType,string uiName,string uiValue)
		{
			// These three fields are read by the row builder, drag handlers, context menu and add
			// box, so they are set before any of them run below.
			currentUIType = uiType;
			currentUIName = uiName;
			currentUIValue = uiValue;
			
			// Rules are re-read each time so row date texts match any change made through the sort
			// panel.
			currentSortRule = caldebexDataService.GetSortRule(sqliteDBService);
			
			lblTypeName.Text = uiName;
			
			// Manual ordering and the date field apply only in the Date view; the sort drop-down
			// is hidden there. uiValue must parse as a date in this branch.
			if(uiType == CaldebexWorkData.UI_Type_Thing_Date)
			{
				dpListSort.Visible = false;
				if(uiValue == DateTime.Now.ToString("yyyy-MM-dd"))
				{
					lblTypeName.Text = "今天";
				}

				// Shows the chosen day in the add box's date field.
				txtSearch.DateValue = DateTime.Parse(uiValue);
				txtSearch.EmptyDateValue = false;
			}
			else
			{
				txtSearch.EmptyDateValue = true;
				
				dpListSort.Visible = true;
			}
			
			// Keeps the compact view picker in step with the menu selection by node name.
			if(lstViewWorkMenu.SelectedNode != null) 
				dpListUIType.SelectedValueSet = lstViewWorkMenu.SelectedNode.Text.ToString();
			
			// The placeholder names the view the new item will go to, so it is refreshed before
			// the list.
			UpdateTxtInsert();
			LoadLstWorkList();
			
			// Only top-level rows are counted; for example, 4 rows turn the heading into uiName +
			// " (4)".
			if(((CollectionBase)lstViewWorkList.Nodes).Count > 0)
			{
				lblTypeName.Text += " (" + ((CollectionBase)lstViewWorkList.Nodes).Count + ")";
			}
		}
		//拖拽初始化
		void lstViewWorkList_MouseDown(object sender, MouseEventArgs e)
		{
			// Records which row was pressed and where; a press outside any row leaves no drag
			// armed.
			ListContentView listView = this.lstViewWorkList;
			TreeListNode hoveredNode = listView.GetNodeAt(new Point(e.X,e.Y));

			// The start point is only stored for a hit, so MouseMove can still see an earlier
			// point; the -1 index from MouseUp keeps that from starting a drag.
			if(hoveredNode == null) return;
			
			//index of the item under the mouse
		    indexOfItemUnderMouseToDrag = hoveredNode.Index;
		    //get the drag start point.
		    ptDragStart.X = e.X;
		    ptDragStart.Y = e.Y;
		    //set the current mouse location. 
		    ptMouseLocation = e.Location;
		}
		//拖拽过程
		void lstViewWorkList_MouseMove(object sender, MouseEventArgs e)
		{
		    //only start dragging while the left button is held down
		    if((e.Button == MouseButtons.Left) && (indexOfItemUnderMouseToDrag >= 0))
		    {
		        //get the start drag point.
		        if((ptDragStart.X == 0) && (ptDragStart.Y ==0)) return;

		        //check there is a certain amount of smallest distance between the current mouse location and the start 
		        //drag position. Then only allow drag. This check will prevent single clicks being accepted as drag initializations.
		        if((Math.Abs(e.X - ptDragStart.X) < 3) && (Math.Abs(e.Y - ptDragStart.Y) < 3)) return;

		        //take the item (that is under the mouse) for drag operation. This is the item that will be dragged.
		        int idx = indexOfItemUnderMouseToDrag;
		        // A drag starts only after the pointer moves 3 or more pixels on either axis with
		        // the left button held. A press recorded at (0,0) is treated as no press.
		        indexOfItemUnderMouseToDrag = -1; //this is set again to -1 so that the next drag will not happen untill next mouse down event occurs.
		        
		        // Tag is the row's GUID; a row without one would fail here before the drag starts.
		        string tag = lstViewWorkList.Nodes[idx].Tag.ToString();
				
				// The drag data is the row index as text, which both drop targets parse back.
				// DoDragDrop does not return until the drop or cancel.
				if(this.lstViewWorkList.AllowDrop)
		        {
		            this.lstViewWorkList.DoDragDrop(idx.ToString(), DragDropEffects.Move);
		        }
		    }

		    //remember the current mouse location.
		    ptMouseLocation = e.Location;
		}
		//拖拽结束
		void lstViewWorkList_MouseUp(object sender, MouseEventArgs e)
		{
			// Clears the armed row and start point so plain moves after release never start a
			// drag.
			indexOfItemUnderMouseToDrag = -1;
		    ptDragStart = new Point(0, 0);
		}
		
		/// <summary>
		/// 允许事项位置移动
		/// </summary>
		void lstViewWorkList_DragEnter(object sender, DragEventArgs e)
		{
			// Reordering is allowed only in the Date view; elsewhere the effect stays None, so the
			// list refuses the drop. Dropping onto the type tree is handled there.
			if(currentUIType != CaldebexWorkData.UI_Type_Thing_Date) return;
			
			string format = DataFormats.Text;
			IDataObject data = e.Data;
			
			bool dataFormat = data.GetDataPresent(format);
			// Any data is accepted at this stage; lstViewWorkList_DragDrop rejects data that is
			// not a row index.
			e.Effect = DragDropEffects.Move;
		}
		
		/// <summary>
		/// Nothing to undo on leave; DropNode is cleared by DragDrop or the next DragOver.
		/// </summary>
		void lstViewWorkList_DragLeave(object sender, System.EventArgs e)
		{
		}
		
		void lstViewWorkList_DragOver(object sender, DragEventArgs e)
		{
			// The hovered row becomes DropNode, which the list highlights and which DragDrop uses
			// as the target; screen coordinates must be converted to client coordinates first.
			if(currentUIType != CaldebexWorkData.UI_Type_Thing_Date) return;
			
			ListContentView listView = this.lstViewWorkList;
			Point location = listView.PointToClient(new Point(e.X, e.Y));
			TreeListNode hoveredNode = listView.GetNodeAt(location);
			
			if(hoveredNode == null)
			{
				listView.DropNode = null;
			}
			else
			{
				listView.DropNode = hoveredNode;
			}
		}
		
		//执行移动
		void lstViewWorkList_DragDrop(object sender, DragEventArgs e)
		{
			// Without a target row the drop is ignored. DropNode is cleared first, so the
			// highlight goes away on every exit path.
			if(lstViewWorkList.DropNode != null)
			{
				TreeListNode hoveredNode = lstViewWorkList.DropNode;
				lstViewWorkList.DropNode = null;
				
				// The drag data is the row index as text, set by DoDragDrop in
				// lstViewWorkList_MouseMove. Other data, such as a dropped file, is ignored. The index
				// is checked against the current count because the list may have been reloaded
				// since the drag began.
				int oldIndex;
				if(!int.TryParse(e.Data.GetData(DataFormats.Text) as string, out oldIndex)) return;
				if(oldIndex < 0 || oldIndex > ((CollectionBase)lstViewWorkList.Nodes).Count - 1) return;
				// Dropping a row on itself does nothing.
				if(oldIndex == hoveredNode.Index) return;
				
				// The moved row ends up just before the target row, or last when the target is the
				// last row.
				int newIndex = hoveredNode.Index;
				
				TreeListNode moveNode = lstViewWorkList.Nodes[oldIndex];
				Dictionary<string,string> moveInfo = moveNode.Info as Dictionary<string,string>;
				
				Dictionary<string,string> nodeInfo = hoveredNode.Info as Dictionary<string,string>;
				
				ListContentView lstView = lstViewWorkList;
				
				// Moving down: removing the row shifts later rows up by one, so the target moves
				// from newIndex to newIndex - 1.
				if(oldIndex < newIndex) 
				{
					// Target is the last row: the moved row is appended after it.
					if(newIndex == ((CollectionBase)lstView.Nodes).Count - 1)
					{//移到末尾
						lstView.Nodes.Remove(moveNode);
						lstView.Nodes.Add(moveNode);
						
						MoveWorkNode(moveNode);
						UpdateSerNum();
					}
					else if(newIndex - 1 > oldIndex)
					{//移到目标的前一个位置
						// Example: rows 0–5, drag 1 onto 4. After removal the target sits at 3,
						// and inserting at 3 puts the moved row just before it. Dragging onto the
						// row right below (1 onto 2) changes nothing, because the row is already
						// just before that target.
						lstView.Nodes.Remove(moveNode);
						lstView.Nodes.Insert(newIndex - 1,moveNode);
						
						MoveWorkNode(moveNode);
						UpdateSerNum();
					}
				}
				else
				{
					// Moving up: earlier rows keep their indexes, so inserting at newIndex places
					// the row just before the target.
					lstView.Nodes.Remove(moveNode);
					lstView.Nodes.Insert(newIndex,moveNode);

					// Saves the new order and then renumbers the row texts.
					MoveWorkNode(moveNode);
					UpdateSerNum();
				}
			}
		}
		//刷新事务列表序号信息
		void UpdateSerNum()
		{
			// Rewrites only the "N. " prefix in display order. The cut is at the first "." plus
			// one space, which lands inside the prefix because the number has no dot. For example,
			// "3. Buy milk" at position 1 becomes "1. Buy milk". Only top-level rows are
			// renumbered.
			int index = 1;
			foreach(TreeListNode node in lstViewWorkList.Nodes)
			{
				string nodeText = node.Text.Substring(node.Text.IndexOf(".") + 2);
				node.Text = index++ + ". " + nodeText;
			}
		}
		#endregion
		
		#region 任务菜单事件
		//选择菜单
		void lstViewWorkMenu_NodeMouseClick(object sender, TreeListNode e)
		{
			// Acts on the control's selection, not the event argument, so
			// dpListUIType_SelectedValueChanged can call it with nulls.
			TreeListNode selectedNode = lstViewWorkMenu.SelectedNode;
			if(selectedNode == null || selectedNode.Tag == null) return;
			
			string uiType = selectedNode.Tag.ToString();
			
			string uiValue = uiType ;
			// The Date view is loaded indirectly: setting the week strip to now fires
			// dtWeekWorkType_DateValueChanged, which loads today's items. uiValue is never used in
			// this branch.
			if(uiType == CaldebexWorkData.UI_Type_Thing_Date)
			{
				uiValue = DateTime.Now.ToString("yyyy-MM-dd");
				dtWeekWorkType.Value = DateTime.Now;
			}
			else 
			{
				// Fixed views use their type constant as both type and value.
				LoadDataWithType(uiType,selectedNode.Text,uiValue);
			}
		}
		//选择菜单
		void dpListUIType_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// The picker's values equal the menu node texts, so the match is by name; a name with
			// no node changes nothing.
			string selectedName = dpListUIType.SelectedValue;
			TreeListNode selectedNode = null;
			foreach(JsmTreeList.ExtendedTreeList.Core.TreeListNode lNode in lstViewWorkMenu.Nodes)
			{
				if(lNode.Text == selectedName)
				{
					selectedNode = lNode;
					break;
				}
			}
			
			if(selectedNode != null)
			{
				// Selecting the node and then running the menu click handler gives the same result
				// as clicking the menu itself.
				lstViewWorkMenu.SelectedNode = selectedNode;
				selectedNode.Selected = true;
				
				lstViewWorkMenu_NodeMouseClick(null,null);
			}
		}
		#endregion
		
		#region 事务分类事件
		//事务分类单击事件
		void lstViewWorkType_NodeMouseClick(object sender, TreeListNode e)
		{
			// Nodes without a Tag cannot be chosen. The "添加分类" node has Tag "Create" and is
			// handled first.
			TreeListNode selectedNode = lstViewWorkType.SelectedNode;
			if(selectedNode == null || selectedNode.Tag == null) return;
			
			if(e != null && e.Tag != null)
			{
				// The add node opens the name dialog. On OK the type is stored with no parent and
				// inserted just before the add node, keeping that node last.
				if(e.Tag.ToString() == "Create")
				{
					FrmAddType fatClass = new FrmAddType();
					fatClass.StartPosition = FormStartPosition.CenterParent;
					if(fatClass.ShowDialog() == DialogResult.OK)
					{
						// The service returns the stored row, which NodeRefreshObject attaches to
						// the new node as its Info and Tag.
						Dictionary<string,string> newClass = CaldebexWorkService.AddType(sqliteDBService,CaldebexWorkService.WorkTypeTable,SyncManage.userID,fatClass.Title,"");
						
						JsmTreeList.ExtendedTreeList.Core.TreeListNode subnode = new JsmTreeList.ExtendedTreeList.Core.TreeListNode(fatClass.Title,7);
						
						// e.Index is the add node's position, so the new type takes it and the add
						// node moves down one.
						lstViewWorkType.Nodes.Insert(e.Index,subnode);
						CListHelper.NodeRefreshObject(lstViewWorkType,newClass,subnode,new List<string>(){"TypeName"},"GUID","FatherID",7);
						// Stores the new top-level order, which includes the new type.
						MoveTypeNode(subnode);
					}
					return;
				}
			}
				
			//选择某个分类
			string uiValue = selectedNode.Tag.ToString();
			
			//获取到指定分类的所有事务
			LoadDataWithType(CaldebexWorkData.UI_Type_Thing_Type,selectedNode.Text,uiValue);
			
			//点击就拖动
			if(selectedNode.Info != null)
			{
				// Every click on a real type also starts a drag, with the list control as data.
				// That data is not text, which is how lstViewWorkType_DragEnter tells a type drag
				// from an item drag. DoDragDrop blocks until the mouse is released.
				if(this.lstViewWorkType.AllowDrop)
		        {
		            this.lstViewWorkType.DoDragDrop(sender, DragDropEffects.Move);
		        }
			}
		}
		//事务分类编辑事件
		void lstViewWorkType_NodeEdited(object sender, TreeListNode e)
		{
			// Only real types (with Info) are renamed in storage; the edited text is written as
			// the new name.
			if(e == null) return;
			if(e.Info != null)
			{
				string sortID = e.Tag.ToString();
				CaldebexWorkService.SetTypeName(sqliteDBService,CaldebexWorkService.WorkTypeTable,sortID,e.Text);
			}
		}
		//保存分类路径信息
		void MoveTypeNode(JsmTreeList.ExtendedTreeList.Core.TreeListNode selectNode)
		{
			// Collects the GUIDs of the node and its siblings in display order and stores that as
			// their order. A parent whose Text is null is treated as the top level.
			List<string> classGUIDList = new List<string>();
			if(selectNode.Parent != null && selectNode.Parent.Text != null)
			{
				foreach(object nodeChild in selectNode.Parent.Nodes)
				{
					TreeListNode subnode = (TreeListNode)nodeChild;
					// Nodes without Info, such as the add node, are left out of the order.
					if(subnode == null || subnode.Info == null) continue;
					
					classGUIDList.Add(subnode.Tag.ToString());
				}
			}
			else
			{
				foreach(object rootNode in lstViewWorkType.Nodes)
				{
					TreeListNode subnode = (TreeListNode)rootNode;
					if(subnode == null || subnode.Info == null) continue;
					
					classGUIDList.Add(subnode.Tag.ToString());
				}
			}
			
			// The array position of each GUID gives the stored order.
			CaldebexWorkService.UpdateTypeSerNum(sqliteDBService,CaldebexWorkService.WorkTypeTable,classGUIDList.ToArray());
		}
		//删除分类信息
		void DelTypeNode(JsmTreeList.ExtendedTreeList.Core.TreeListNode selectNode)
		{
			// Depth-first: children are deleted before their parent, so the whole subtree is
			// removed from storage. The tree itself is updated by the caller.
			foreach(JsmTreeList.ExtendedTreeList.Core.TreeListNode subnode in selectNode.Nodes)
			{
				DelTypeNode(subnode);
			}
			
			string sortID = selectNode.Tag.ToString();
		
			// The Tag holds the type GUID.
			CaldebexWorkService.DelType(sqliteDBService,CaldebexWorkService.WorkTypeTable,sortID);
		}
		//分类上移动
		void 上移ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Only real types move; the helper moves the node within its siblings, and then the
			// sibling order is stored.
			TreeListNode node = lstViewWorkType.SelectedNode;
			if(node == null) return;
			if(node.Info == null) return;
			
			// Order is saved after the move so the stored order matches the screen.
			CListHelper.TreeNodeMoveUp(lstViewWorkType,node);
			MoveTypeNode(node);
		}
		//分类下移动
		void 下移ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeListNode node = lstViewWorkType.SelectedNode;
			if(node == null) return;
			if(node.Info == null) return;
			// At the top level the add node is last, so the real type at Count - 2 may not move
			// down past it.
			if((node.Parent == null || node.Parent.Text == null) && node.Index == ((CollectionBase)lstViewWorkType.Nodes).Count - 2) 
			{
				return;
			}
			CListHelper.TreeNodeMoveDown(lstViewWorkType,node);
			MoveTypeNode(node);
		}
		//分类编辑
		void 编辑分类ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeListNode node = lstViewWorkType.SelectedNode;
			if(node == null) return;
			if(node.Info == null) return;
			
			// Starts inline rename; the result is stored by lstViewWorkType_NodeEdited.
			lstViewWorkType.EditNode(node,false);
		}
		//分类删除
		void 删除分类ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeListNode node = lstViewWorkType.SelectedNode;
			if(node == null) return;
			if(node.Info == null) return;
			// Asks for confirmation only when the type has children; a leaf is deleted at once.
			if(((CollectionBase)node.Nodes).Count > 0)
			{
				if(MessageBox.Show("该分类下存在子分类，确认删除吗?","提示",MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
			}
			
			// Storage is updated first, then the node and its subtree leave the tree, and the
			// selection is cleared.
			DelTypeNode(node);
			
			// Counts are not recomputed here, so badges change on the next UpdateRelateNum.
			CListHelper.TreeNodeDelete(lstViewWorkType,node);
			lstViewWorkType.SelectedNode = null;
		}
		//分类拖拽
		void lstViewWorkType_DragDrop(object sender, DragEventArgs e)
		{
			// The drop target is the selected node, because lstViewWorkType_DragOver selects each
			// real type under the pointer.
			ListContentView listView = this.lstViewWorkType;
			TreeListNode selectClassNode = listView.SelectedNode;
			
			// Item drop: the text data is a row index from the work list, validated against the
			// current row count as in the list's own drop handler.
			if(dragTypeNode == null)
			{
				lstViewWorkList.DropNode = null;
				
				int oldIndex;
				// A lstViewWorkList DropNode left over from the item drag was cleared just above.
				if(!int.TryParse(e.Data.GetData(DataFormats.Text) as string, out oldIndex)) return;
				if(oldIndex < 0 || oldIndex > ((CollectionBase)lstViewWorkList.Nodes).Count - 1) return;
				
				// Dropping on empty space or on the add node does nothing.
				if(selectClassNode == null || selectClassNode.Info == null) return;
				
				Dictionary<string,string> classData = selectClassNode.Info as Dictionary<string,string>;
				// Dropping an item onto the type already shown is skipped.
				if(this.currentUIType == CaldebexWorkData.UI_Type_Thing_Type && currentUIValue == classData["GUID"]) 
				{
					return;
				}
				
				TreeListNode moveNode = lstViewWorkList.Nodes[oldIndex];
				Dictionary<string,string> moveInfo = moveNode.Info as Dictionary<string,string>;
				
				// The item is linked to the type; the counts refresh only when the service returns
				// a result.
				if(selectClassNode != null && selectClassNode.Info != null)
				{
					//事务加入分类
					Dictionary<string,string> newType = CaldebexWorkService.AddWorkInType(sqliteDBService,moveInfo["GUID"],classData["GUID"]);
					// The item stays in the current list; only the badges change.
					if(newType != null)
					{
						UpdateRelateNum();
					}
				}
			}
			else
			{
				// Type drop: the dragged type is moved under the target type, or to the top level
				// when dropped on empty space.
				if(dragTypeNode.Info != null)
				{
					Dictionary<string,string> classData = dragTypeNode.Info as Dictionary<string,string>;
					
					// FatherID in the node's Info is compared and updated, so the dictionary stays
					// in step with storage.
					string oldFatherGUID  = classData["FatherID"];
					string newFatherGUID = oldFatherGUID;
					
					// No selection means the pointer left every row, which moves the type to the
					// top level with an empty parent GUID.
					if(selectClassNode == null)
					{
						newFatherGUID = "";
					}
					else 
					{
						// Dropping on the add node is ignored.
						if(selectClassNode.Info == null) return;
						
						//子节点里选父节点
						for(TreeListNode tempNode = selectClassNode; tempNode != null && tempNode.Text != null; tempNode = tempNode.Parent)
						{
							// Walks up from the target to the top level; if the dragged type is
							// found, the target is the type itself or one of its descendants, and
							// the drop is dropped to avoid a cycle.
							if(tempNode == dragTypeNode) 
							{
								// Clears the drag state before leaving.
								dragTypeNode = null;
								return;
							}
						}
					
						Dictionary<string,string> chooseClass = selectClassNode.Info as Dictionary<string,string>;
						
						newFatherGUID = chooseClass["GUID"];
					}
					
					// Dropping under the same parent changes nothing; no reordering happens by
					// drag.
					if(oldFatherGUID != newFatherGUID)
					{
						classData["FatherID"] = newFatherGUID;
						CaldebexWorkService.SetTypeFatherGUID(sqliteDBService,CaldebexWorkService.WorkTypeTable,classData["GUID"],newFatherGUID);
							
						// The node is detached from its current sibling list, whether at the top
						// level or under a parent.
						if(dragTypeNode.Parent == null || dragTypeNode.Parent.Text == null)
						{
							listView.Nodes.Remove(dragTypeNode);
						}
						else
						{
							dragTypeNode.Parent.Nodes.Remove(dragTypeNode);
						}
						// Re-attached as the last child of the target, with the target opened so
						// the move can be seen.
						if(selectClassNode != null)
						{
							selectClassNode.Nodes.Add(dragTypeNode);
							if(!selectClassNode.IsExpanded)
							{
								selectClassNode.Expand();
							}
						}
						else
						{
							// At the top level it goes just before the add node, keeping that node
							// last.
							listView.Nodes.Insert(((CollectionBase)listView.Nodes).Count - 1,dragTypeNode);
						}
						
						// The moved type stays selected. Stored order is not rewritten here, and
						// counts are not recomputed.
						listView.SelectedNode = dragTypeNode;
						listView.SelectedNode.Selected = true;
						listView.Invalidate();
					}
				}
			}
		}
		
		/// <summary>
		/// 允许事务拖拽到分类中
		/// </summary>
		void lstViewWorkType_DragEnter(object sender, DragEventArgs e)
		{
			// Text data means an item drag from the work list, so dragTypeNode is cleared. Other
			// data means a type drag started in lstViewWorkType_NodeMouseClick, and the currently
			// selected type is remembered as the node being moved.
			string format = DataFormats.Text;
			IDataObject data = e.Data;
			bool dataFormat = data.GetDataPresent(format);
			// Move is allowed in both cases; DragDrop decides what the drop does.
			if(dataFormat)
			{
				e.Effect = DragDropEffects.Move;
				dragTypeNode = null;
			}
			else
			{
				e.Effect = DragDropEffects.Move;
				
				// A type drag over the add node, which has no Info, leaves dragTypeNode as it was.
				if(lstViewWorkType.SelectedNode != null && lstViewWorkType.SelectedNode.Info != null) 
				{
					dragTypeNode = lstViewWorkType.SelectedNode;
				}
			}
		}
		
		void lstViewWorkType_DragLeave(object sender, System.EventArgs e)
		{
		}
		
		void lstViewWorkType_DragOver(object sender, DragEventArgs e)
		{
			// Follows the pointer by selection: off all rows, the selection is cleared, which
			// DragDrop reads as a top-level drop; over a real type, that type is selected.
			ListContentView listView = this.lstViewWorkType;
			Point location = listView.PointToClient(new Point(e.X, e.Y));
			TreeListNode hoveredNode = listView.GetNodeAt(location);
			
			if(hoveredNode == null)
			{
				if(listView.SelectedNode != null) 
				{
					listView.SelectedNode.Selected = false;
					listView.SelectedNode = null;
				}
			}
			else
			{
				// Already-selected nodes and nodes without Info, such as the add node, leave the
				// selection unchanged.
				if(!hoveredNode.Selected && hoveredNode.Info != null)
				{
					hoveredNode.Selected = true;
					listView.SelectedNode = hoveredNode;
				}
			}
		}
		#endregion
		
		#region 事务标签事件集合
		//单击事件
		void tagListWorkTag_TagButtonClick(object sender, System.EventArgs e)
		{
			// The tag's Tip holds its GUID; a tag with an empty Tip opens no view.
			TagButton tag = sender as TagButton;
			if(tag != null && tag.Tip != "")
			{
				string uiValue = tag.Tip;
				
				//获取到指定标签的所有事务
				LoadDataWithType(CaldebexWorkData.UI_Type_Thing_Tag,tag.Text,uiValue);
			}
		}
		//创建事件
		void tagListWorkTag_TagAddClick(object sender, System.EventArgs e)
		{
			// Asks for a name and refuses one that already exists; the comparison is exact and
			// case-sensitive.
			FrmAddTag frmAddTag = new FrmAddTag();
			frmAddTag.StartPosition = FormStartPosition.CenterParent;
			if(frmAddTag.ShowDialog() == DialogResult.OK)
			{
				string newTagName = frmAddTag.Title;
				foreach(TagButton lTag in tagListWorkTag.Tags.TagButtons)
				{
					if(lTag.Text == newTagName)
					{
						MessageBox.Show("标签名称已存在","提示");
						return;
					}
				}
				
				// The stored row supplies the final name and the GUID, which becomes the new
				// button's Tip. The new tag starts with no count badge.
				Dictionary<string,string> newTag = CaldebexWorkService.AddTag(sqliteDBService,CaldebexWorkService.WorkTagTable,SyncManage.userID,newTagName);
				TagButton tagButton = new TagButton(newTag["TagName"],newTag["GUID"],null);
				tagListWorkTag.AddTagButton(tagButton);
			}
		}
		//删除事件
		void tagListWorkTag_TagDeleteClick(object sender, System.EventArgs e)
		{
			// Deletes by GUID after confirmation and then removes the button.
			TagButton tag = sender as TagButton;
			if(tag != null && tag.Tip != "")
			{
				if(MessageBox.Show("确认删除标签：" + tag.Text,"提示",MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// Storage is updated before the button is removed.
					CaldebexWorkService.DelTag(sqliteDBService,CaldebexWorkService.WorkTagTable,tag.Tip);
					tagListWorkTag.RemoveTagButton(tag);
				}
			}
		}
		#endregion
		
		#region 编辑事务
		/// <summary>
		/// Puts a grey placeholder in the add box naming the target view. The grey colour is what
		/// AddTextContent and TxtLineText_Enter use to tell the placeholder from user text.
		/// </summary>
		void UpdateTxtInsert()
		{
			// These four views, or an empty name, give new items no date, type or tag, so the
			// placeholder names "收集箱" as the target.
			if(currentUIType == CaldebexWorkData.UI_Type_Thing_Collector 
			   || currentUIType == CaldebexWorkData.UI_Type_Thing_Foreign 
			   || currentUIType == CaldebexWorkData.UI_Type_Thing_Assign 
			   || currentUIType == CaldebexWorkData.UI_Type_Thing_Recycle
			   || currentUIName == ""
			  )
			{
				txtSearch.Text = "添加任务至:收集箱";
			}
			else
			{
				txtSearch.Text = "添加任务至:" + currentUIName;
			}
			
			// Every call replaces the box text with the placeholder, including text the user has
			// typed.
			txtSearch.TxtLineText.ForeColor = Color.LightGray;
		}
		//添加事务
		void AddTextContent()
		{
			// Empty text, or text still grey (the placeholder), adds nothing.
			string content = txtSearch.Text;
			// Only user text, shown black after TxtLineText_Enter, gets past this check.
			if(content == "" || txtSearch.TxtLineText.ForeColor == Color.LightGray) return;
			
			string uiValue = "";
			// New items get the view's day in the Date view, today in the seven-day view, and no
			// date elsewhere.
			if(currentUIType == CaldebexWorkData.UI_Type_Thing_Date && currentUIValue != "")
				uiValue = currentUIValue;
			else if(currentUIType == CaldebexWorkData.UI_Type_Thing_SeventDay)
				uiValue = DateTime.Now.ToString("yyyy-MM-dd");
			
			// The item is stored with empty fields and priority "0"; a null result leaves the list
			// as it was but still clears the box below.
			Dictionary<string,string> newWork = CaldebexWorkService.AddWorkData(sqliteDBService,SyncManage.userID,content,uiValue,"","0","");
			if(newWork != null)
			{
				// In a type or tag view the item is also linked to that type or tag, so it belongs
				// to the view it was added from.
				if(this.currentUIType == CaldebexWorkData.UI_Type_Thing_Type && currentUIValue != "")
				{
					CaldebexWorkService.AddWorkInType(sqliteDBService,newWork["GUID"],currentUIValue);
				}
				else if(this.currentUIType == CaldebexWorkData.UI_Type_Thing_Tag && currentUIValue != "")
				{
					CaldebexWorkService.AddWorkInTag(sqliteDBService,CaldebexWorkService.WorkTagTable,newWork["GUID"],currentUIValue);
				}
				
				// The new row is appended to the list, not re-sorted, and all badges are
				// recomputed.
				TreeListNode node = CListHelper.TreeAddObject(lstViewWorkList,newWork,new List<string>(){"WorkContent"},"GUID","FatherGUID",0);
				UpdateNodeInfo(node);
				UpdateRelateNum();
			}

			// Clears the text and leaves its colour black, so the next entry can follow at once.
			txtSearch.Text = "";
		}
		/// <summary>
		/// Leaving the box restores the placeholder.
		/// </summary>
		void TxtLineText_Leave(object sender, System.EventArgs e)
		{
			// Any text left unsubmitted is replaced.
			UpdateTxtInsert();
		}
		
		void TxtLineText_Enter(object sender, System.EventArgs e)
		{
			// Clears the box only when it shows the placeholder, and switches to black so
			// AddTextContent accepts what is typed.
			if(txtSearch.TxtLineText.ForeColor == Color.LightGray)
			{
				txtSearch.Text = "";
				txtSearch.TxtLineText.ForeColor = Color.Black;
			}
		}
		/// <summary>
		/// Enter adds the typed text as a new item.
		/// </summary>
		void TxtLineText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				AddTextContent();
			}
		}

		/// <summary>
		/// The add button behaves the same as pressing Enter.
		/// </summary>
		void txtSearch_AddButtonClick(object sender, EventArgs e)
		{
			AddTextContent();
		}
		
		/// <summary>
		/// Wired by the designer and does nothing.
		/// </summary>
		void txtSearch_DateButtonClick(object sender, EventArgs e)
		{
		}
		#endregion
		
		#region 编辑事务时间
		/// <summary>
		/// Keeps the drop-down calendar, the picker text and the week strip on the same day. A
		/// picker showing its empty text is switched back to showing a value.
		/// </summary>
		void dtViewDateTypeSelect_DateValueChanged(object sender, DateTime oldValue)
		{
			if(dtDateType.EmptyValue) dtDateType.EmptyValue = false;
			dtDateType.Value = ucDtSelectDateType.dtViewSelect.Value;
			
			// The week strip is set only when the day actually differs; setting it runs
			// dtWeekWorkType_DateValueChanged, which reloads the list.
			if(dtWeekWorkType.Value.Equals(ucDtSelectDateType.dtViewSelect.Value)) return;
			dtWeekWorkType.Value = ucDtSelectDateType.dtViewSelect.Value;
		}
		
		/// <summary>
		/// Mirrors the new day into the other two date controls and opens the Date view for it. The
		/// day string serves as both the view name and the view value.
		/// </summary>
		void dtWeekWorkType_DateValueChanged(object sender, DateTime oldValue)
		{
			dtDateType.Value = dtWeekWorkType.Value;
			ucDtSelectDateType.dtViewSelect.Value = dtWeekWorkType.Value;
			String dateState = dtWeekWorkType.Value.ToString("yyyy-MM-dd");
			// LoadDataWithType replaces the name with "今天" when the day is the current date.
			LoadDataWithType(CaldebexWorkData.UI_Type_Thing_Date,dateState,dateState);
		}
		#endregion
		
		#region 显示事务详情
		/// <summary>
		/// Uses the control's selection so contextMenuStrip2_Opening can call this with nulls; rows
		/// without data are ignored.
		/// </summary>
		void lstViewWorkList_NodeMouseClick(object sender, TreeListNode e)
		{
			TreeListNode selectedNode = lstViewWorkList.SelectedNode;
			// Selecting a row puts its data dictionary in the editor; the editor and the row share
			// the same dictionary.
			if(selectedNode == null || selectedNode.Info == null)
			{
				return;
			}
			
			Dictionary<string,string> workData = selectedNode.Info as Dictionary<string,string>;
			LoadWorkInfo(workData);
		}
		
		/// <summary>
		/// Column 0 is the state icon, column 1 the date text, and column 2 the priority icon.
		/// </summary>
		void lstViewWorkList_ImageMouseClick(object sender, TreeListNode e, int columnIndex)
		{
			TreeListNode selectedNode = lstViewWorkList.SelectedNode;
			if(selectedNode == null || selectedNode.Info == null)
			{
				return;
			}
			Dictionary<string,string> workData = selectedNode.Info as Dictionary<string,string>;
			
			// The chosen state is written to the row's dictionary and to storage, and the icon
			// changes. Nothing is stored when the state is unchanged or the dialog is cancelled.
			if(columnIndex == 0)
			{
				string oldValue = workData["WorkState"];
				FrmSelectState frmSelect = new FrmSelectState();
				frmSelect.WorkState = oldValue;
				if(frmSelect.ShowDialog() == DialogResult.OK)
				{
					// The dictionary is the one the editor holds, so the editor reads the new
					// state too.
					if(frmSelect.WorkState != oldValue)
					{
						workData["WorkState"] = frmSelect.WorkState;
						CaldebexWorkService.SetWorkState(sqliteDBService,workData["GUID"],workData["WorkState"]);
				
						// Only the icon is updated; the row text and badges stay as they were.
						selectedNode.ImageIndex = GetStateImageIndex(workData["WorkState"]);
						
						lstViewWorkList.Invalidate();
					}
				}
			}
			else if(columnIndex == 1)
			{//更改时间状态
				// The start time can be changed from the row only in the Date view; the menu item
				// stays available in other views.
				if(currentUIType == CaldebexWorkData.UI_Type_Thing_Date)
				{
					设置开始时间ToolStripMenuItem_Click(null,null);
				}
			}
			else if(columnIndex == 2)
			{
				// Same dialog as the context menu's priority item.
				设置优先级ToolStripMenuItem_Click(null,null);
			}
		}
		
		/// <summary>
		/// Callback from UcWorkEdit; the type string chooses how the selected row and the badges
		/// follow the editor's change. With no selected data row, the call is ignored.
		/// </summary>
		public void WorkEdit(string type,Dictionary<string,string> workData)
		{
			// The edit is applied to the list's selected row, so the selection must still be the
			// row the editor shows.
			TreeListNode selectedNode = lstViewWorkList.SelectedNode;
			if(selectedNode == null || selectedNode.Info == null) return;
			
			// The row is removed, the editor is cleared, and the counts are refreshed, since the
			// item has left this view.
			if(type == "Delete")
			{
				CListHelper.TreeNodeDelete(lstViewWorkList,selectedNode);
				LoadWorkInfo(null);
				UpdateRelateNum();
			}
			else if(type == "Release")
			{
				// "Release" and "UpdateInfo" rebuild the row from the new data and recompute every
				// badge.
				CListHelper.NodeRefreshObject(lstViewWorkList,workData,selectedNode,new List<string>(){"WorkContent"},"GUID","FatherGUID",0);
				UpdateNodeInfo(selectedNode);
				UpdateRelateNum();
			}
			else if(type == "UpdateInfo")
			{
				CListHelper.NodeRefreshObject(lstViewWorkList,workData,selectedNode,new List<string>(){"WorkContent"},"GUID","FatherGUID",0);
				UpdateNodeInfo(selectedNode);
				UpdateRelateNum();
			}
			else if(type == "UpdateContent")
			{
				// Text-only update that keeps the "N. " prefix from the row's position.
				selectedNode.Text = (selectedNode.Index + 1) + ". " + workData["WorkContent"];
				selectedNode.Info = workData;
				
				lstViewWorkList.Invalidate();
			}
			else if(type == "UpdateImportant")
			{
				// Same image formula as UpdateNodeInfo: index 6 + priority.
				selectedNode.SubItems[1].ImageIndex = 6 + Convert.ToInt32(workData["Important"]);
				selectedNode.Info = workData;
				
				lstViewWorkList.Invalidate();
			}
			else if(type == "UpdateWorkState")
			{
				selectedNode.ImageIndex = GetStateImageIndex(workData["WorkState"]);
				selectedNode.Info = workData;
				
				lstViewWorkList.Invalidate();
			}
			else if(type == "UpdateType")
			{
				UpdateRelateNum();
			}
			else if(type == "UpdateTag")
			{
				// Tags may have been added in the editor, so the tag buttons are rebuilt before
				// the counts.
				LoadLstTag();
				UpdateRelateNum();
			}
			else if(type == "UpdateChildWork")
			{
				// Child links change the subtitle; the three child cases update the data service's
				// relation cache and rebuild the row.
				caldebexDataService.AddWorkChildRelate(workData);
				UpdateNodeInfo(selectedNode);
				lstViewWorkList.Invalidate();
			}
			else if(type == "AddChildWork")
			{
				caldebexDataService.AddWorkChildRelate(workData);
				UpdateNodeInfo(selectedNode);
				lstViewWorkList.Invalidate();
			}
			else if(type == "DeleteChildWork")
			{
				// Removing a child link changes the same subtitle.
				caldebexDataService.RemoveWorkChildRelate(workData);
				UpdateNodeInfo(selectedNode);
				lstViewWorkList.Invalidate();
			}
		}
		#endregion
		
		#region 事务右键菜单
		
		/// <summary>
		/// Disabled when no data row is selected. Visibility is set below in every case.
		/// </summary>
		void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TreeListNode selectedNode = lstViewWorkList.SelectedNode;
			// The row under a right-click is already the selection, so loading it makes the
			// editor-backed items below act on it.
			if(selectedNode == null || selectedNode.Info == null)
			{
				contextMenuStrip2.Enabled = false;
			}
			else
			{
				contextMenuStrip2.Enabled = true;
				// The editor takes the right-clicked item, as the items below act through it.
				lstViewWorkList_NodeMouseClick(null,null);
			}
			
			// Everything is hidden first, and then only the items for the current view are shown.
			foreach(ToolStripItem item in contextMenuStrip2.Items)
			{
				item.Visible = false;
			}
			
			// The recycle view offers restore and permanent delete only; other views offer edit
			// items, with the move items added in the Date view where manual order applies.
			if(this.currentUIType == CaldebexWorkData.UI_Type_Thing_Recycle)
			{
				this.恢复事务ToolStripMenuItem.Visible = true;
				this.彻底删除事务ToolStripMenuItem.Visible = true;
			}
			else 
			{
				if(this.currentUIType == CaldebexWorkData.UI_Type_Thing_Date)
				{
					this.上移事务ToolStripMenuItem1.Visible = true;
					this.下移事务ToolStripMenuItem1.Visible = true;
					this.toolStripSeparator2.Visible = true;
				}
				
				this.设置开始时间ToolStripMenuItem.Visible = true;
				this.设置优先级ToolStripMenuItem.Visible = true;
				this.设置分类ToolStripMenuItem.Visible = true;
				this.设置标签ToolStripMenuItem.Visible = true;
				this.删除事务ToolStripMenuItem.Visible = true;
				this.toolStripSeparator3.Visible = true;
				this.toolStripSeparator4.Visible = true;
			}
		}
		//保存事务位置信息
		void MoveWorkNode(JsmTreeList.ExtendedTreeList.Core.TreeListNode moveNode)
		{
			// Gathers the GUIDs of the node and its siblings in display order and stores that as
			// the manual order. Rows without data are skipped, and a parent with null Text means
			// the top level.
			List<string> workGUIDList = new List<string>();
			if(moveNode.Parent != null && moveNode.Parent.Text != null)
			{
				foreach(object nodeChild in moveNode.Parent.Nodes)
				{
					TreeListNode subnode = (TreeListNode)nodeChild;
					// Each row's Tag holds its GUID.
					if(subnode == null || subnode.Info == null) continue;
					
					workGUIDList.Add(subnode.Tag.ToString());
				}
			}
			else
			{
				foreach(object rootNode in lstViewWorkList.Nodes)
				{
					TreeListNode subnode = (TreeListNode)rootNode;
					if(subnode == null || subnode.Info == null) continue;
					
					workGUIDList.Add(subnode.Tag.ToString());
				}
			}
			
			// Array position gives each item's stored order.
			CaldebexWorkService.SetWorksTop(sqliteDBService,workGUIDList.ToArray());
		}
		
		//事务上移动
		void 上移事务ToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			TreeListNode node = lstViewWorkList.SelectedNode;
			if(node == null || node.Info == null)
			{
				return;
			}
			
			// The index before the move tells which two rows traded places; both are rebuilt
			// afterwards so their numbers match their new positions.
			int beforIndex = node.Index;
			
			// The first row cannot move up.
			if(node.Index == 0) return;
			
			CListHelper.TreeNodeMoveUp(lstViewWorkList,node);
			MoveWorkNode(node);
			
			// Example: moving the row at 3 up swaps it with 2, and both rows are rebuilt from
			// their new indexes.
			UpdateNodeInfo(lstViewWorkList.Nodes[beforIndex]);
			UpdateNodeInfo(lstViewWorkList.Nodes[beforIndex - 1]);
		}
		//事务下移动
		void 下移事务ToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			TreeListNode node = lstViewWorkList.SelectedNode;
			if(node == null || node.Info == null)
			{
				return;
			}
			
			int beforIndex = node.Index;
			
			// The last top-level row cannot move down.
			if(node.Index == ((CollectionBase)lstViewWorkList.Nodes).Count - 1) return;
			
			CListHelper.TreeNodeMoveDown(lstViewWorkList,node);
			MoveWorkNode(node);
			
			// The moved row now sits at beforIndex + 1 and the other row at beforIndex.
			UpdateNodeInfo(lstViewWorkList.Nodes[beforIndex]);
			UpdateNodeInfo(lstViewWorkList.Nodes[beforIndex + 1]);
		}
		//事务开始时间
		void 设置开始时间ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeListNode node = lstViewWorkList.SelectedNode;
			if(node == null || node.Info == null)
			{
				return;
			}
			
			Dictionary<string,string> workData = node.Info as Dictionary<string,string>;
			
			// The dialog starts from the focused row's date and time; missing keys start empty.
			string oldWorkDate = workData.ContainsKey("WorkDate")?workData["WorkDate"]:"";
			string oldWorkTime = workData.ContainsKey("WorkTime")?workData["WorkTime"]:"";
			
			FrmSelectWorkDate frmSelect = new FrmSelectWorkDate();
			frmSelect.SetWorkDate(oldWorkDate,oldWorkTime);
			if(frmSelect.ShowDialog() == DialogResult.OK)
			{
				// GetSelectWorks returns an empty list unless at least two rows are selected, so
				// the Count check tells a single edit from a group edit.
				List<string> workGUIDs = GetSelectWorks();
		
				// In a group edit, every selected row except the focused one is written here
				// directly. The focused row is then set through the editor, like a single edit.
				if(workGUIDs.Count > 1)
				{
					foreach(TreeListNode lnode in lstViewWorkList.SelectedNodes)
					{
						// The focused row is skipped here because the editor call below handles
						// it.
						if(lnode == node) continue;
						if(lnode.Info == null) continue;
						
						Dictionary<string,string> lworkData = lnode.Info as Dictionary<string,string>;
						lworkData["WorkDate"] = frmSelect.WorkDate;
						lworkData["WorkTime"] = frmSelect.WorkTime;
						
						CaldebexWorkService.SetWorkDate(sqliteDBService,lworkData["GUID"],lworkData["WorkDate"]);
						CaldebexWorkService.SetWorkTime(sqliteDBService,lworkData["GUID"],lworkData["WorkTime"]);
						
						CListHelper.NodeRefreshObject(lstViewWorkList,lworkData,lnode,new List<string>(){"WorkContent"},"GUID","FatherGUID",0);
						UpdateNodeInfo(lnode);
					}
					
					// Both branches end by setting the focused row through the editor, which holds
					// that row.
					ucWorkEdit.SetWorkDate(frmSelect.WorkDate,frmSelect.WorkTime);
				}
				else
				{
					// Single row: only the editor is updated here.
					ucWorkEdit.SetWorkDate(frmSelect.WorkDate,frmSelect.WorkTime);
				}
			}
		}
		//事务优先级
		void 设置优先级ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeListNode node = lstViewWorkList.SelectedNode;
			if(node == null || node.Info == null)
			{
				return;
			}
			
			Dictionary<string,string> workData = node.Info as Dictionary<string,string>;
			
			// Every other selected row is written here in a loop. The focused row goes through the
			// editor, and only when its priority actually changed.
			string oldValue = workData["Important"];
			FrmSelectImportant frmSelect = new FrmSelectImportant();
			frmSelect.Important = oldValue;
			if(frmSelect.ShowDialog() == DialogResult.OK)
			{
				// As with the start time, the other selected rows are written here and the focused
				// row through ucWorkEdit.
				foreach(TreeListNode lnode in lstViewWorkList.SelectedNodes)
				{
					// The focused row and rows without data are skipped.
					if(lnode == node || lnode.Info == null) continue;
					Dictionary<string,string> lworkData = lnode.Info as Dictionary<string,string>;
					lworkData["Important"] = frmSelect.Important;
					CaldebexWorkService.SetWorkImportant(sqliteDBService,lworkData["GUID"],lworkData["Important"]);
					// Same image formula as UpdateNodeInfo; this needs a numeric priority.
					lnode.SubItems[1].ImageIndex = 6 + Convert.ToInt32(lworkData["Important"]);
				}
				lstViewWorkList.Invalidate();
				// An unchanged value makes no editor call.
				if(frmSelect.Important != oldValue)
				{
					ucWorkEdit.SetImportant(frmSelect.Important);
				}
			}
		}
		//事务分类
		void 设置分类ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Passes the multi-selection to the editor; the list is empty for a single selection.
			List<string> workGUIDs = GetSelectWorks();
			ucWorkEdit.OpenType(workGUIDs);
		}
		//事务标签
		void 设置标签ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			List<string> workGUIDs = GetSelectWorks();
			ucWorkEdit.OpenTag(workGUIDs);
		}
		//事务移动到回收站
		void 删除事务ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// With two or more rows selected, they are moved to the recycle view together and
			// dropped from the list; with one, the editor handles it.
			List<string> workGUIDs = GetSelectWorks();
			// The single-row path depends on the editor showing the selected row, which
			// contextMenuStrip2_Opening arranges.
			if(workGUIDs.Count > 1)
			{
				CaldebexWorkService.DelWorks(sqliteDBService,workGUIDs);
				foreach(TreeListNode node in lstViewWorkList.SelectedNodes)
				{
					CListHelper.TreeNodeDelete(lstViewWorkList,node);
				}
				LoadWorkInfo(null);
				UpdateRelateNum();
			}
			else
				ucWorkEdit.DeleteWork();
		}
		//从回收站恢复事务
		void 恢复事务ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same pattern as delete: a group restore removes the rows from the recycle list; a
			// single restore goes through the editor.
			List<string> workGUIDs = GetSelectWorks();
			if(workGUIDs.Count > 1)
			{
				CaldebexWorkService.RecoverWorks(sqliteDBService,workGUIDs);
				foreach(TreeListNode node in lstViewWorkList.SelectedNodes)
				{
					CListHelper.TreeNodeDelete(lstViewWorkList,node);
				}
				LoadWorkInfo(null);
				UpdateRelateNum();
			}
			else
				ucWorkEdit.RecoverWork();
		}
		//从回收站永久删除
		void 彻底删除事务ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same pattern for permanent delete from the recycle view.
			List<string> workGUIDs = GetSelectWorks();
			if(workGUIDs.Count > 1)
			{
				CaldebexWorkService.ClearWorks(sqliteDBService,workGUIDs);
				foreach(TreeListNode node in lstViewWorkList.SelectedNodes)
				{
					CListHelper.TreeNodeDelete(lstViewWorkList,node);
				}
				LoadWorkInfo(null);
				UpdateRelateNum();
			}
			else
				ucWorkEdit.ClearWork();
		}

		/// <summary>
		/// Returns the GUIDs of the selected rows only when two or more are selected; for one row
		/// it returns an empty list. Callers use Count &gt; 1 to choose between a group action and
		/// the editor.
		/// </summary>
		List<string> GetSelectWorks()
		{
			List<string> workIDs = new List<string>();
			// Rows without a Tag are left out.
			if(lstViewWorkList.SelectedNodes.Count > 1)
			{
				foreach(TreeListNode node in lstViewWorkList.SelectedNodes)
				{
					if(node.Tag != null)
					{
						workIDs.Add(node.Tag.ToString());
					}
				}
			}
			return workIDs;
		}
		#endregion
		
		#region 设置
		//设置
		void btnUserInfo_Click(object sender, EventArgs e)
		{
			// Opens the sync and sign-out menu under the avatar button.
			contextMenuSet.Show(btnUserInfo,0,btnUserInfo.Height);
		}
		//同步
		void 同步ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Sync runs on the UI thread; DoEvents lets the label and progress bar repaint between
			// the blocking steps.
			lblProcess.Text = "1/3. 检查同步数据...";
			progressBarSync.Visible = true;
			progressBarSync.Value = 20;
			// Without this the progress text would not show until the sync finished.
			Application.DoEvents();
			
			// Server changes are pulled before local changes are pushed.
			SyncManage.UpdateFromServer(sqliteDBService);
			
			lblProcess.Text = "2/3. 同步数据中...";
			progressBarSync.Value = 50;
			Application.DoEvents();
			
			// After both steps the current view is reloaded and the counts are refreshed with the
			// merged data.
			SyncManage.CommitServer(sqliteDBService);
			
			// The same type, name and value are used, so the view the user was on stays open.
			LoadDataWithType(currentUIType,currentUIName,currentUIValue);
			UpdateRelateNum();
			
			progressBarSync.Visible = false;
			lblProcess.Text = "同步完成";
			
			// The status text stays until the message box is closed and is then cleared.
			MessageBox.Show("同步完成","提示");
			lblProcess.Text = "";
		}
		//注销
		void 注销ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The connection is closed first; the local database file cannot be deleted while it
			// is open.
			if(sqliteDBService != null)
			{
				sqliteDBService.CloseConn();
			}
			
			// Deleting the local database removes the signed-in data; the app exits only when the
			// file existed.
			string filePath = SyncManage.GetDBPath();
			if(System.IO.File.Exists(filePath))
			{
				System.IO.File.Delete(filePath);
				MessageBox.Show("注销成功");
				// When the file is not found, nothing is shown and the app keeps running.
				Application.Exit();
			}
		}
		//退出
		void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Ends the application.
			Application.Exit();
		}
		#endregion
		
		#region 事务数量
		/// <summary>
		/// 更新菜单、分类、标签和日历的事务数量
		/// </summary>
		public void UpdateRelateNum()
		{
			// Recomputes every count, then rewrites the menu badges, type badges, tag badges and
			// calendar busy days from it.
			caldebexDataService.LoadRelateNum(sqliteDBService);

			// The menu nodes' count sub-item was created by LoadLstMenu, so index 0 exists here.
			foreach(object rootNode in lstViewWorkMenu.Nodes)
			{
				TreeListNode node = (TreeListNode)rootNode;
				if(node.Tag == null) continue;
				string uiValue = node.Tag.ToString();
				// The Date badge uses today's key, matching LoadLstMenu.
				if(uiValue == CaldebexWorkData.UI_Type_Thing_Date) uiValue = DateTime.Now.ToString("yyyy-MM-dd");
				int num = caldebexDataService.GetRelateNum(uiValue);
				if(num > 0)
				{
					// A zero count shows blank.
					node.SubItems[0].Text = num.ToString();
				}
				else
				{
					node.SubItems[0].Text = "";
				}
			}
			lstViewWorkMenu.Invalidate();
			
			// Type badges are updated recursively, since types nest.
			foreach(object rootNode in lstViewWorkType.Nodes)
			{
				TreeListNode node = (TreeListNode)rootNode;
				UpdateWorkTypeNum(node);
			}
			
			// Tag badges use each button's Tip, the tag GUID.
			foreach(TagButton tag in this.tagListWorkTag.Tags.TagButtons)
			{
				int num = caldebexDataService.GetRelateNum(tag.Tip.ToString());
				if(num > 0)
				{
					tag.Num = num.ToString();
				}
				else
				{
					tag.Num = "";
				}
			}
			
			tagListWorkTag.Invalidate();
			
			lstViewWorkType.Invalidate();
			// Busy days follow the same fresh counts.
			UpdateWorkDate();
		}
		//更新分类数据
		public void UpdateWorkTypeNum(JsmTreeList.ExtendedTreeList.Core.TreeListNode node)
		{
			// Only real types (with Tag and Info) get a badge; the add node is skipped, but the
			// walk still goes into children.
			if(node.Tag != null && node.Info != null)
			{
				int num = caldebexDataService.GetRelateNum(node.Tag.ToString());
				// Types added or moved after the tree was built may lack the count sub-item, so
				// one is added before it is written.
				if(node.SubItems.Count < 1)
				{
					node.SubItems.Add("",-1);
				}
				if(num > 0)
				{
					node.SubItems[0].Text = num.ToString();
				}
				else
				{
					node.SubItems[0].Text = "";
				}
			}
			
			// Recurses so every level of the type tree is refreshed.
			foreach(TreeListNode subnode in node.Nodes)
			{
				UpdateWorkTypeNum(subnode);
			}
		}
		//更新日历数据
		public void UpdateWorkDate()
		{
			// Busy days are rebuilt from scratch on both calendars.
			dtWeekWorkType.ClearBusyDay();
			ucDtSelectDateType.dtViewSelect.ClearBusyDay();
			
			Dictionary<string,int> dcNumInfo = caldebexDataService.GetRelateNumInfo();
			List<string> lstDate = new List<string>();
			foreach(string key in dcNumInfo.Keys)
			{
				// Only count keys shaped like yyyy-MM-dd (10 characters, '-' at positions 4 and 7)
				// are dates; GUID and view-type keys are skipped.
				if(key.Length == 10 && key[4] == '-' && key[7] == '-')
				{
					lstDate.Add(key);
				}
			}
			
			// Both calendars get the same day list.
			ucDtSelectDateType.dtViewSelect.AddBusyDayRange(lstDate);
			dtWeekWorkType.AddBusyDayRange(lstDate);
		}
		#endregion
		
		#region 排序和过滤
		//排序
		void dpListSort_ShowDropDwonChanged(object sender, System.EventArgs e)
		{
			// Opening the drop-down loads the stored rules into the panel and copies them, so
			// SelectBack can put them back.
			currentSortRule = caldebexDataService.GetSortRule(sqliteDBService);
			ucSort.SetSortType(currentSortRule,currentUIName);
			
			// A fresh dictionary, so later rule changes cannot alter the copy.
			tempSortRule = new Dictionary<string, string>();
			foreach(string key in currentSortRule.Keys)
			{
				tempSortRule.Add(key,currentSortRule[key]);
			}
		}
		/// <summary>
		/// Restores each rule saved when the drop-down opened, closes it, and reloads the list with
		/// the restored rules.
		/// </summary>
		void SelectBack(string type,string value)
		{
			// Keys added after opening are not in the copy and keep their new values.
			foreach(string key in tempSortRule.Keys)
			{
				caldebexDataService.SetSortRule(key,tempSortRule[key]);
			}
			
			// Closed before the reload, so the list redraws under a closed panel.
			dpListSort.HideDropDown();
			LoadLstWorkList();
		}
		//事务排序
		void SelectSortType(string type,string value)
		{
			// An empty sort type only closes the drop-down.
			if(type == "")
			{
				dpListSort.HideDropDown();
			}
			else
			{
				// The chosen key is also what UpdateNodeInfo reads to choose each row's date text.
				caldebexDataService.SetSortRule("sortRule",type);
				LoadLstWorkList();
			}
		}
		
		/// <summary>
		/// Each of the following handlers sets one rule key from the panel's value and reloads
		/// right away.
		/// </summary>
		void SelectSortDesc(string type,string value)
		{
			caldebexDataService.SetSortRule("sortDesc",value);
			LoadLstWorkList();
		}
		
		/// <summary>
		/// Stored as "filterType".
		/// </summary>
		void SelectFilterType(string type,string value)
		{
			caldebexDataService.SetSortRule("filterType",value);
			LoadLstWorkList();
		}
		/// <summary>
		/// Stored as "filterFinish".
		/// </summary>
		void SelectFilterDone(string type,string value)
		{
			caldebexDataService.SetSortRule("filterFinish",value);
			LoadLstWorkList();
		}
		/// <summary>
		/// Stored as "filterKey".
		/// </summary>
		void SelectFilterKey(string type,string value)
		{
			caldebexDataService.SetSortRule("filterKey",value);
			LoadLstWorkList();
		}
		/// <summary>
		/// Reloads without touching the rules.
		/// </summary>
		void SelectAdvanceBack(string type,string value)
		{
			LoadLstWorkList();
		}
		#endregion

		#region 切换事务分类或标签
		/// <summary>
		/// Shows the type tree and hides the tag list; the active button is shown in blue.
		/// </summary>
		void btnSwitchType_Click(object sender, EventArgs e)
		{
			btnSwitchType.ForeColor = Color.CornflowerBlue;
			btnSwitchTag.ForeColor = Color.DimGray;
			
			panelType.Visible = true;
			panelTag.Visible = false;
			// The shown panel fills the shared area.
			panelType.Dock = DockStyle.Fill;
		}
		
		/// <summary>
		/// Mirror of btnSwitchType_Click for the tag list.
		/// </summary>
		void btnSwitchTag_Click(object sender, EventArgs e)
		{
			btnSwitchTag.ForeColor = Color.CornflowerBlue;
			btnSwitchType.ForeColor = Color.DimGray;
			
			panelType.Visible = false;
			panelTag.Visible = true;
			panelTag.Dock = DockStyle.Fill;
		}
		
		/// <summary>
		/// The arrow text doubles as the state: "▲" before the first click, "▼" after it, and so
		/// on.
		/// </summary>
		void btnSwitchScreenFull_Click(object sender, EventArgs e)
		{
			if(btnSwitchScreenFull.Text == "▲")
			{
				btnSwitchScreenFull.Text = "▼";
			}
			else
			{
				btnSwitchScreenFull.Text = "▲";
			}
			// Hiding the fixed menu gives the type and tag area the freed height.
			panelMenu.Visible = !panelMenu.Visible;
		}
		#endregion

		#region 导入导出
		/// <summary>
		/// Opens the import and export menu under the button.
		/// </summary>
		void btnOutPut_Click(object sender, EventArgs e)
		{
			contextMenuStrip3.Show(btnOutPut,0,btnOutPut.Height);
		}
		
		/// <summary>
		/// After a successful import only the badges are refreshed; the current list is not
		/// reloaded.
		/// </summary>
		void 导入ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrmInput frmInput = new FrmInput();
			DialogResult result = frmInput.ShowDialog();
			if(result == DialogResult.OK)
			{
				// Counts are recomputed from storage.
				UpdateRelateNum();
			}
		}
		
		/// <summary>
		/// Exports the current top-level rows only, in display order, under Chinese column names
		/// for FrmPrint.
		/// </summary>
		void 导出ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<Dictionary<string,string>> exportData = new List<Dictionary<string,string>>();
			foreach(TreeListNode node in lstViewWorkList.Nodes)
			{
				Dictionary<string,string> nodeData = node.Info as Dictionary<string,string>;
				Dictionary<string,string> newData = new Dictionary<string, string>();
				
				// The work time is the date, with the time appended only when both exist and the
				// time is not "00:00".
				string workTime = nodeData["WorkDate"];
				// An empty date gives an empty work time even when a time exists.
				if(workTime != "" && nodeData.ContainsKey("WorkTime") && nodeData["WorkTime"] != "" &&nodeData["WorkTime"] != "00:00")
				{
					workTime = workTime + " " + nodeData["WorkTime"];
				}
				// The creator's name is looked up from the row's UserID.
				string createName = SyncManage.GetUserName(nodeData["UserID"]);
				newData.Add("内容",nodeData["WorkContent"]);
				newData.Add("重要度",nodeData["Important"]);
				newData.Add("工作时间",workTime);
				newData.Add("创建时间",nodeData["CreatedAt"]);
				newData.Add("创建人",createName);
				newData.Add("完成状态",nodeData.ContainsKey("WorkState")?nodeData["WorkState"]:"");
				newData.Add("完成时间",nodeData.ContainsKey("FinishTime")?nodeData["FinishTime"]:"");
				newData.Add("接收状态",nodeData.ContainsKey("ReceiveState")?nodeData["ReceiveState"]:"");
				newData.Add("位置",nodeData.ContainsKey("Location")?nodeData["Location"]:"");
				newData.Add("删除时间",nodeData.ContainsKey("DeleteTime")?nodeData["DeleteTime"]:"");
				
				exportData.Add(newData);
			}
			
			// An empty view shows a message instead of an empty print dialog.
			if(exportData.Count == 0)
			{
				MessageBox.Show("当前类别没有事务数据","提示");
				return;
			}
			
			// The dialog gets the prepared rows and handles the output.
			FrmPrint frmPrint = new FrmPrint(exportData);
			frmPrint.ShowDialog();
		}

		
		/// <summary>
		/// Writes the rows into a new workbook through COM automation and saves a copy to a file
		/// the user chooses. Each row must hold every key in arrKeys.
		/// </summary>
		static void SaveAsExcelTableFile(List<Dictionary<string,string>> dt)
	    {
	        // An empty list only shows a message.
	        if (dt.Count == 0)
	        {
	            MessageBox.Show("没有可保存的数据","提示");
	            return;
	        }
	        SaveFileDialog fileSave = new SaveFileDialog();
	        fileSave.Title = "请选择文件存放路径";
	        fileSave.FileName = "导出数据";
	        fileSave.Filter = "Excel文档(*.xls)|*.xls";
	        if (fileSave.ShowDialog() != DialogResult.OK)
	        {
	            return;
	        }
	        // The lowered copy of the name is used only for the checks; the save uses the name
	        // from the dialog as typed.
	        string fileName = fileSave.FileName.ToLower();
	        // Adds ".xls" when the name does not contain it.
	        if (!fileName.Contains(".xls"))
	        {
	            fileName += ".xls";
	        }
	        // The part from the last path separator includes the separator, so a length of 5 or
	        // less means the name before ".xls" is empty. "\.xls" has length 5 and is refused;
	        // "\a.xls" has length 6 and passes.
	        if (fileName.Substring(fileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar)).Length <= 5)
	        {
	            MessageBox.Show("文件保存失败，文件名不能为空！", "提示");
	            return;
	        }
	        
	        if (fileSave.FileName != "")
	        {
	            // Creates the COM object from its class ID and casts it to the Excel application
	            // type.
	            Microsoft.Office.Interop.Excel.Application excelApp = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
	            
	            // A null object ends the export with a message.
	            if (excelApp == null)
	            {
	                MessageBox.Show("无法创建Excel对象，可能您的机器未安装Excel","提示");
	                return;
	            }
	            
	            DateTime now = DateTime.Now;
	            Microsoft.Office.Interop.Excel.Workbooks workbooks = excelApp.Workbooks;
	            Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
	            // Worksheets are numbered from 1 in the COM object model.
	            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];//取得sheet1
	
	            // Row 1 holds these headers; data starts at row 2.
	            List<string> arrKeys = new List<string>(){"序号","内容","重要度","工作时间","创建时间"};
                for (int j = 0; j < arrKeys.Count; j++)
                {
                    worksheet.Cells[1, j+1] = arrKeys[j];
                }
	            
	            // Cells are 1-based: item i goes to row i + 2 and key j to column j + 1.
	            for (int i = 0; i < dt.Count; i++)
	            {
	                for (int j = 0; j < arrKeys.Count; j++)
	                {
	                    // Each value is copied as text.
	                    worksheet.Cells[i + 2, j+1] = dt[i][arrKeys[j]].ToString();
	                }
	            }
	
	            // Marking the workbook saved and using SaveCopyAs writes the file without a save
	            // prompt in the hidden workbook.
	            workbook.Saved = true;
	            // The copy goes to the path from the dialog.
	            workbook.SaveCopyAs(fileSave.FileName);
	            
	            //释放内存
	            System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);
	            // Each COM reference is released child-first so the Excel process can end after
	            // Quit.
	            worksheet = null;
	            System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
	            workbook = null;
	            System.Runtime.InteropServices.Marshal.ReleaseComObject(workbooks);
	            workbooks = null;
	            // Quit runs before the application object itself is released.
	            excelApp.Quit();
	            System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
	            excelApp = null;
	            // Forces collection of any remaining runtime wrappers for the COM objects.
	            GC.Collect();
	            DateTime now2 = DateTime.Now;
	            // Elapsed time is worked out from the minute and second fields only. For example,
	            // a start at minute 3 second 50 and an end at minute 4 second 5 give 60 + (5 - 50)
	            // = 15 seconds.
	            int ms = (now2.Minute - now.Minute) * 60 + (now2.Second - now.Second);
	            MessageBox.Show("数据导出完毕,用时" + ms + "秒","提示");
	        }
	    }
		#endregion
	}
}
