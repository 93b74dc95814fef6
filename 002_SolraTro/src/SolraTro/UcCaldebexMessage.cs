/*
 * Shows a message feed that can be filtered by a fixed menu, by user-defined categories, by tags
 * or by a picked date, with a side pane that edits the work item a message points to. On load the
 * control takes the shared SQLite service, builds a CaldebexMessageData count cache, fills the
 * three lists and opens the full feed. Every filter change goes through LoadDataWithType, which
 * stores the current type, name and value and rebuilds the list, so edits and sync can replay the
 * same view. Category changes (add, rename, delete, reorder, drag to a new parent) are written
 * through CaldebexWorkService as they happen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using SolraTro.Service;

using SolraTro.DB;
using SolraTro.TreeListHelper;
using JsmMsgBox;
using JsmPublicControl;
using JsmDateTimePicker;

using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Base;
using JsmTreeList.ExtendedTreeList.Core;
using TreeListNode = JsmTreeList.ExtendedTreeList.Core.TreeListNode;


namespace SolraTro
{
	public partial class UcCaldebexMessage : System.Windows.Forms.UserControl
	{
		
		/// <summary>
		/// Assigned in the Load handler, not the constructor, so nothing below may touch the
		/// database before Load has run.
		/// </summary>
		SqliteDBService sqliteDBService;
		/// <summary>
		/// Holds the per-key message counts; LoadRelateNum must run before any GetRelateNum call
		/// reads them.
		/// </summary>
		CaldebexMessageData caldebexDataService = null;
		/// <summary>
		/// The three current* fields describe the view on screen; the type and value start equal
		/// because the fixed menu entries use their tag as both.
		/// </summary>
		string currentUIName = "所有消息";
		string currentUIType = CaldebexMessageData.UI_Type_Message_All;
		string currentUIValue = CaldebexMessageData.UI_Type_Message_All;
		/// <summary>
		/// Drop-down calendar for dtDateType; its date changes are copied into dtWeekWorkType.
		/// </summary>
		UcDateTimeView ucDtSelectDateType = null;
		JsmMsgBox.MessageView msgViewWorkLog = null;
		/// <summary>
		/// Created once in the Load handler and moved in and out of panelWorkInfo by LoadWorkInfo.
		/// </summary>
		UcWorkEdit ucWorkEdit = null;

		/// <summary>
		/// The category being dragged: set in DragEnter and read in DragDrop.
		/// </summary>
		TreeListNode dragTypeNode = null;

		public UcCaldebexMessage()
		{  
			InitializeComponent();   
			
			// The tag list is built here rather than in InitializeComponent, so it can only be
			// added after that call has created panelWorkTag.
			tagListWorkTag = new TagListView();
			panelWorkTag.Controls.Add(tagListWorkTag);
			
			tagListWorkTag.Dock = DockStyle.Fill;
			tagListWorkTag.BorderStyle = BorderStyle.None;
			tagListWorkTag.BackColor = SystemColors.ButtonFace;
			tagListWorkTag.TagAddClick += new EventHandler(tagListWorkTag_TagAddClick);
			tagListWorkTag.TagDeleteClick += new EventHandler(tagListWorkTag_TagDeleteClick);
			tagListWorkTag.TagButtonClick += new EventHandler(tagListWorkTag_TagButtonClick);
			
			Color dateColor = Color.FromArgb(81, 107, 193);
			dtDateType.ForeColor = dateColor ;
			dtDateType.Cursor = Cursors.Hand;
			
			ucDtSelectDateType = new UcDateTimeView();
			ucDtSelectDateType.EnableHourSet = false;
			ucDtSelectDateType.HiddenBottomButton();
			dtDateType.InitTimeControl(ucDtSelectDateType);
			
			DateTime now = DateTime.Now;
			dtDateType.Value = now;
			ucDtSelectDateType.dtViewSelect.Value = now;
			dtWeekWorkType.Value = now;
			
			// The two date controls feed each other: the drop-down copies into the week view, and
			// only the week view's change handler reloads messages.
			ucDtSelectDateType.dtViewSelect.DateValueChanged += new JsmDateTimeView.DateTimeChangeEventHandler(dtViewDateTypeSelect_DateValueChanged);
			dtWeekWorkType.DateValueChanged += new DatePickerView.DateTimeChangeEventHandler(dtWeekWorkType_DateValueChanged);
			
			
			msgViewWorkLog = new MessageView();
			panelMessageList.Controls.Add(msgViewWorkLog);
			msgViewWorkLog.Dock = DockStyle.Fill;
			msgViewWorkLog.BackColor = Color.WhiteSmoke;
			msgViewWorkLog.BorderStyle = BorderStyle.None;
			// Clicking a message shows its related work item (or the placeholder) in the
			// right-hand pane.
			msgViewWorkLog.MessageNodeClick += new MessageNodeEventHandler(msgViewWorkLog_MessageNodeClick);
			
			
			
			
		}
		
		void UcCaldebexMessage_Load(object sender, System.EventArgs e)
		{
			sqliteDBService = SyncManage.sqliteDBService;
			caldebexDataService = new CaldebexMessageData(SyncManage.userID);
			
			// Counts are loaded before the lists are built, because LoadLstMenu and LoadLstType
			// read them while creating their nodes.
			caldebexDataService.LoadRelateNum(sqliteDBService);
			
			// The editor reports saves back through WorkEdit, which refreshes counts and the
			// current view.
			ucWorkEdit = new UcWorkEdit();
			ucWorkEdit.workEdited = new UcWorkEdit.WorkEditDelegate(this.WorkEdit);
			
			// Called with null arguments only to apply the category-panel layout as the starting
			// state.
			btnSwitchType_Click(null,null);
			lstViewWorkMenu.Focus();
			
			LoadUserInfo();
			LoadLstMenu();
			LoadLstType();
			LoadLstTag();
			
			
			LoadDataWithType(CaldebexMessageData.UI_Type_Message_All,"所有消息","");
			
		}
		
		void LoadUserInfo(){
			lblName.Text = SyncManage.userName;
			// The avatar is read from CALDEBEXFile/UserPicture/<userID>/headImg.jpg under the
			// startup folder; if the file is missing the designer image stays.
			string userImagePath = Path.Combine(Application.StartupPath, "CALDEBEXFile", "UserPicture", SyncManage.userID, "headImg.jpg");
			if(File.Exists(userImagePath)){
				btnUserInfo.Image = Image.FromFile(userImagePath);
			}
		}
		
		void LoadLstMenu(){
			lstViewWorkMenu.Nodes.Clear();
			
			// The second argument is an index into imageList1: 0 all, 1 unread, 2 today, 3
			// favorites, 5 recycle bin.
			TreeListNode nodeMessageAll = new TreeListNode("所有消息",0); 
			TreeListNode nodeMessageUnRead = new TreeListNode("未读消息",1); 
			TreeListNode nodeMessageToday = new TreeListNode("今天的消息",2); 
			TreeListNode nodeMessageFavorite = new TreeListNode("收藏的消息",3);
			TreeListNode nodeMessageRecycle = new TreeListNode("回收站",5); 
			
			nodeMessageAll.Tag = CaldebexMessageData.UI_Type_Message_All;
			nodeMessageUnRead.Tag = CaldebexMessageData.UI_Type_Message_UnRead;
			nodeMessageToday.Tag = CaldebexMessageData.UI_Type_Message_Date;
			nodeMessageFavorite.Tag = CaldebexMessageData.UI_Type_Message_Favorite;
			nodeMessageRecycle.Tag = CaldebexMessageData.UI_Type_Message_Recycle;
			
			lstViewWorkMenu.Nodes.Add(nodeMessageAll);
			lstViewWorkMenu.Nodes.Add(nodeMessageUnRead);
			lstViewWorkMenu.Nodes.Add(nodeMessageToday);
			lstViewWorkMenu.Nodes.Add(nodeMessageFavorite);
			lstViewWorkMenu.Nodes.Add(nodeMessageRecycle);
			
			//设置关联数
		    foreach(TreeListNode node in lstViewWorkMenu.Nodes)
			{
				if(node.Tag == null) continue;
				
				string nodeTag = node.Tag.ToString();
				// The today entry is counted under the current date as a yyyy-MM-dd string rather
				// than under its tag.
				if(nodeTag == CaldebexMessageData.UI_Type_Message_Date)
					nodeTag = DateTime.Now.ToString("yyyy-MM-dd");
				
				int relateNum = caldebexDataService.GetRelateNum(nodeTag);
				
				// Each node gets exactly one sub-item, possibly empty, so that UpdateRelateNum can
				// later write to SubItems[0] without adding one.
				if(relateNum>0){
					node.SubItems.Add(relateNum.ToString());
				}else{
					node.SubItems.Add("");
				}
			}
		    lstViewWorkMenu.SelectedNode = nodeMessageAll;
		    nodeMessageAll.Selected = true;
		}
		
		void LoadLstType(){
			
			//加载事务自定义类型
			List<Dictionary<string,string>> items = CaldebexWorkService.GetSortType(sqliteDBService,CaldebexWorkService.MessageTypeTable);
			// Builds the category tree from rows linked by GUID and FatherID, shows the TypeName
			// column and uses icon 7.
			Dictionary<string, TreeListNode> keyNodes = CListHelper.TreeShowObject(lstViewWorkType,items,
			                                     new List<string>(){"TypeName"},"GUID","FatherID",7);
			
			// The add-category entry is appended after the tree and carries no Info; the move-down
			// guard, the drop handler and MoveTypeNode all depend on it staying last and
			// Info-less.
			TreeListNode newNode = new TreeListNode("添加分类",6); 
			newNode.Tag = "Create";
			lstViewWorkType.Nodes.Add(newNode);
			
			 
			//设置关联数
		    foreach(TreeListNode node in lstViewWorkType.Nodes)
			{
				// Walks lstViewWorkType.Nodes and looks up a count for each tag; the add entry is
				// looked up under "Create" like any other key.
				if(node.Tag == null) continue;
				
				int relateNum = caldebexDataService.GetRelateNum(node.Tag.ToString());
				if(relateNum>0){
					node.SubItems.Add(relateNum.ToString());
				}else{
					node.SubItems.Add("");
				}
			}
			
			
			
		}
		
		void LoadLstTag(){
			
			// Every row of UserMessageTag becomes a button, replacing the current set.
			string sql = "select * from UserMessageTag";
			List<Dictionary<string,string>> items = sqliteDBService.GetDataInfo(sql);
			tagListWorkTag.Tags.TagButtons.Clear();
			
			foreach(Dictionary<string,string> item in items)
			{
				// The handlers below use the button's Tip as the tag's key, for both filtering and
				// deletion.
				TagButton tagButton = new TagButton(item["TagName"],item["GUID"],null);
				tagListWorkTag.Tags.TagButtons.Add(tagButton);
			}
			
			tagListWorkTag.Invalidate();
		}
		
		void LoadLstMessageList()
		{
			
			// Rows for the current view type and value, fetched fresh on every call.
			List<Dictionary<string,string>> infos = caldebexDataService.GetMessageList(sqliteDBService,currentUIType,currentUIValue);
			
			// At most 500 rows are kept by dropping from the front: for 620 rows, the first 120
			// are removed and rows 120 to 619 stay.
			if(infos.Count>500){
				//消息底具限制为500条 平衡载入速度
				infos.RemoveRange(0,infos.Count - 500);
			}
			
			msgViewWorkLog.ClearMessageNode();
			
			
			// Distinct, non-empty RelateGUIDs are gathered so all related work rows come back in
			// one GetDataInfoIn query instead of one per message.
			List<string> relateGUIDs = new List<string>();
			//搜索关系数据GUID集合
			foreach(Dictionary<string,string> info in infos)
			{
				
				if(info.ContainsKey("RelateGUID")&&!string.IsNullOrEmpty(info["RelateGUID"]))
				{
					string relateGUID = info["RelateGUID"];
					if(!relateGUIDs.Contains(relateGUID))
					{
						relateGUIDs.Add(relateGUID);
					}
				}
				
			}
			
			//加载关系数据
			List<Dictionary<string,string>> relateItems = sqliteDBService.GetDataInfoIn("UserWorkList","GUID",relateGUIDs.ToArray());
			// Related rows are indexed by GUID; if a GUID appears twice, the first row wins.
			Dictionary<string,Dictionary<string,string>> keyRelateItems = new Dictionary<string,Dictionary<string,string>>();
			foreach(Dictionary<string,string> info in relateItems){
				if(!keyRelateItems.ContainsKey(info["GUID"]))
					keyRelateItems.Add(info["GUID"],info);
			}
			
			
			//关联每条消息和关系数据
			DateTime preDateTime = DateTime.Now;
			List<MessageNode> itemNodes = new List<MessageNode>();
			foreach(Dictionary<string,string> info in infos)
			{
				// tag stays null for messages without a related row, which makes a click on them
				// show the placeholder.
				MessageNode itemNode = new MessageNode(); 
				itemNode.tag = null;
				
				string fromID = info["UserID"];
				DateTime dtCreatedAt = DateTime.Parse(info["CreatedAt"]);
				string fromName = SyncManage.GetUserName(fromID); 
				string title = info["Title"];
				string content = info["Content"];
				string relateGUID = info.ContainsKey("RelateGUID")?info["RelateGUID"]:"";
				string dateDistance = SyncManage.GetDateDistance(dtCreatedAt.ToString());
				
				bool showHeadBar = true;
				
				// preDateTime starts at the current time and then follows each message, so the
				// time bar is hidden only when a message is newer than the previous one by under
				// 60 minutes: 10:00 then 10:40 hides it, while 10:00 then 11:05 shows it, as does
				// any message older than the one before it.
				if( dtCreatedAt > preDateTime){
					if((dtCreatedAt - preDateTime).TotalMinutes < 60) //一个小时内新消息不重复显示时间
					{
						showHeadBar = false;
					}
				}
				
				preDateTime = dtCreatedAt;
				
				if(showHeadBar){
					itemNode.HeadBar = dateDistance;
				}
				
				// The signed-in user's own messages are drawn on the right.
				if(fromID == SyncManage.userID){
					itemNode.AlignRight = true;
				}
				
				
				itemNode.Image = SyncManage.GetUserImageIndex(fromID);
				//查找关系数据
				if(keyRelateItems.ContainsKey(relateGUID))
				{
					// Found only when the message has a RelateGUID that matched a UserWorkList
					// row.
					Dictionary<string,string> relateItem = keyRelateItems[relateGUID];
					//关系详细
					string ncontent = content;
					string ncontext = "";
					Image nimage = null;
					
					
					string relateFromID = relateItem.ContainsKey("FromID")?relateItem["FromID"]:"";
					string relateToID = relateItem.ContainsKey("ToID")?relateItem["ToID"]:"";
					
					// "Thing" messages show the work content as the main text, while "Comment"
					// messages keep their own content and put the work content in the description;
					// any other type keeps its content and gets no icon.
					if(info["Type"] == "Thing"){//事务消息
						nimage = imageListMsgTitle.Images[0];
						ncontent = relateItem["WorkContent"];
						
						// With no From or To user, a Thing adds only the time distance and a
						// Comment adds only a line break.
						if(string.IsNullOrEmpty(relateFromID) && string.IsNullOrEmpty(relateToID))
						{
							ncontext += dateDistance;
						}
					}else if(info["Type"] == "Comment"){   //评论消息
						nimage = imageListMsgTitle.Images[1];
						ncontext = relateItem["WorkContent"];
						
						if(string.IsNullOrEmpty(relateFromID) && string.IsNullOrEmpty(relateToID))
						{
							ncontext += "\n";
						}
					}
					
					
					// Appends who assigned the work to the current user and how long ago.
					if(!string.IsNullOrEmpty(relateFromID)){
						ncontext += "From "+SyncManage.GetUserName(relateFromID)+"·"+relateItem["FromName"]
								+"·给我\n"+SyncManage.GetDateDistance(relateItem["FromTime"]);
					}
					
					// ToID can list several users separated by commas; only the first one is
					// named.
					if(!string.IsNullOrEmpty(relateToID)){ 
						ncontext += "我·"+relateItem["ToName"]+
								"·To "+SyncManage.GetUserName(relateToID.Split(',')[0])+"\n"+SyncManage.GetDateDistance(relateItem["ToTime"]);
					}
					
					
					itemNode.Name = fromName+"  "+title;
					itemNode.Text = title;
					itemNode.ContextMessage = new ContextMsg();
					itemNode.ContextMessage.Text = ncontent;
					itemNode.ContextMessage.Descriotion = ncontext;
					itemNode.ContextMessage.Image = nimage;
					// The related row is stored on the node so a click can open it in the editor.
					itemNode.tag = relateItem;
					
				}else{
					
					itemNode.Name = fromName;
					itemNode.Text = title;
				}
				
				itemNodes.Add(itemNode);
				
			}
			
			msgViewWorkLog.AddMessageNodes(itemNodes);
			// The list is scrolled to the last node after each rebuild.
			msgViewWorkLog.AdjustScrollBottom();
			
			// The editor is cleared on every rebuild, because the item it showed may no longer be
			// in the list.
			LoadWorkInfo(null); 
		}
		
		
		void LoadWorkInfo(Dictionary<string,string> workData){
			// Null puts the placeholder label back in place of the editor; otherwise the editor is
			// loaded first and then docked in if it is not already shown.
			if(workData == null){
				
				if(panelWorkInfo.Controls.Contains(ucWorkEdit))
				{//清空已显示信息
					panelWorkInfo.Controls.Remove(ucWorkEdit);
					panelWorkInfo.Controls.Add(lblEmptyHolder);
				}
			}else{
				ucWorkEdit.LoadWorkInfo(workData);
				if(!panelWorkInfo.Controls.Contains(ucWorkEdit))
				{
					panelWorkInfo.Controls.Remove(lblEmptyHolder);
					panelWorkInfo.Controls.Add(ucWorkEdit);
					ucWorkEdit.Dock = DockStyle.Fill;
				}
			}
		}
		
		
		//事务修改后重新显示消息和数量；子任务正在编辑时不重载，删除后清空编辑器（同事务页）
		void WorkEdit(string type,Dictionary<string,string> workData)
		{
			// Counts are refreshed for every edit type, even when the reload below is skipped.
			UpdateRelateNum();
			if(type.EndsWith("ChildWork")) return;
			// This reload passes through LoadWorkInfo(null), so a deleted item is left cleared,
			// while any other edit puts the item back into the editor on the next line.
			LoadDataWithType(currentUIType,currentUIName,currentUIValue);
			if(type != "Delete") LoadWorkInfo(workData);
		}
		
		/// <summary>
		/// uiType=UI_Type_Message_All UI_Type_Message_Type UI_Type_Message_Tag  UI_Type_Message_Date
		/// </summary>
		void LoadDataWithType(string uiType,string uiName,string uiValue)
		{
			// Stored before the reload so that WorkEdit and sync can repeat the same view later.
			currentUIType = uiType;
			currentUIName = uiName;
			currentUIValue = uiValue;
			lblTypeName.Text = uiName;
			
			// The header icon comes from the fixed menu's selected node even when the view was
			// chosen from a category, tag or date.
			if(lstViewWorkMenu.SelectedNode!=null)
				pictureUIType.Image = imageList1.Images[lstViewWorkMenu.SelectedNode.ImageIndex];
			
			LoadLstMessageList();
		}
		
		void lstViewWorkMenu_NodeMouseClick(object sender, TreeListNode e)
		{
			TreeListNode selectNode = lstViewWorkMenu.SelectedNode;
			
			if(selectNode == null || selectNode.Tag == null)
				return;
			
			string nodeTag = selectNode.Tag.ToString();
			
			string selectDate = nodeTag;
			// The today entry does not load directly: setting the week view's date fires
			// dtWeekWorkType_DateValueChanged, and that handler loads the Date view.
			if(nodeTag == CaldebexMessageData.UI_Type_Message_Date)
			{
				selectDate = DateTime.Now.ToString("yyyy-MM-dd");
				dtWeekWorkType.Value = DateTime.Now;
			}else{
				LoadDataWithType(nodeTag,selectNode.Text,selectDate);
			}
			
		}
		
		
		void lstViewWorkType_NodeMouseClick(object sender, TreeListNode e)
		{
			TreeListNode selectNode = lstViewWorkType.SelectedNode;
			
			if(selectNode == null || selectNode.Tag == null)
				return;

			//判断是否为中断操作
			if(e != null && e.Tag != null)
			{
				// The add entry opens a dialog; the new category is inserted at the add entry's
				// index, which keeps that entry last, and no view is loaded.
				if(e.Tag.ToString() == "Create")
				{
					//弹出新建分类窗体--------------------
					FrmAddType newTaskInfo= new FrmAddType();
					newTaskInfo.StartPosition = FormStartPosition.CenterParent;

					bool Bol = newTaskInfo.ShowDialog() == DialogResult.OK;
					if (Bol)
					{
						//插入分类
						Dictionary<string,string> newItem = CaldebexWorkService.AddType(sqliteDBService,CaldebexWorkService.MessageTypeTable,SyncManage.userID,newTaskInfo.Title,"");
						TreeListNode newNode = new TreeListNode(newTaskInfo.Title,7);
						lstViewWorkType.Nodes.Insert(e.Index,newNode);
						
						CListHelper.NodeRefreshObject(lstViewWorkType,newItem,newNode,new List<string>(){"TypeName"},"GUID","FatherID",7);
					}
					return;
				}
			}
			
			string nodeTag = selectNode.Tag.ToString();
			// A category view is loaded with the category's GUID as the value and its text as the
			// title.
			LoadDataWithType(CaldebexMessageData.UI_Type_Message_Type,selectNode.Text,nodeTag);
			
			// Only real categories (those with Info) start a drag; passing the list view as the
			// data makes DragEnter treat it as non-text and record the node.
			if(selectNode.Info!=null)
			{
				//拖动操作
				if(lstViewWorkType.AllowDrop){
					lstViewWorkType.DoDragDrop(sender, DragDropEffects.Move);
				}
			}
			
		}
		
		void lstViewWorkType_NodeEdited(object sender, TreeListNode e)
		{
			if(e == null)
				return;
			
			// A node with Info is an existing category and is renamed by GUID; a node without Info
			// is saved as a new category and then bound to the row that was returned.
			if(e.Info!=null){
				//修改分类名称
				string nodeGUID = e.Tag.ToString();
				CaldebexWorkService.SetTypeName(sqliteDBService,CaldebexWorkService.MessageTypeTable,nodeGUID,e.Text);
			}else{
				//插入分类
				Dictionary<string,string> newItem = CaldebexWorkService.AddType(sqliteDBService,CaldebexWorkService.MessageTypeTable,SyncManage.userID,e.Text,"");
				if(newItem!=null)
					CListHelper.NodeRefreshObject(lstViewWorkType,newItem,e,new List<string>(){"TypeName"},"GUID","FatherID",7);
			}
			
		}
		
		/// <summary>
		/// Saves the display order of the moved node's siblings: their GUIDs are sent in on-screen
		/// order, and Info-less nodes such as the add entry are skipped.
		/// </summary>
		void MoveTypeNode(TreeListNode selectNode)
		{
			List<string> ids = new List<string>();
			
			// A parent whose Text is null is treated as the list's root, here and in the move and
			// drop handlers.
			if(selectNode.Parent != null && selectNode.Parent.Text!=null)
			{
				foreach(object nodeObject in selectNode.Parent.Nodes)
				{
					TreeListNode node = (TreeListNode)nodeObject;
					if(node==null || node.Info == null) continue;
					
					ids.Add(node.Tag.ToString());
				}
			}else{
				foreach(object nodeObject in lstViewWorkType.Nodes)
				{
					TreeListNode node = (TreeListNode)nodeObject;
					if(node==null || node.Info == null) continue;
					
					ids.Add(node.Tag.ToString());
				}
			}

			CaldebexWorkService.UpdateTypeSerNum(sqliteDBService,CaldebexWorkService.MessageTypeTable,ids.ToArray());
		}
		
		void 上移ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode selectNode = lstViewWorkType.SelectedNode;
			if(selectNode == null)
				return;
			
			// The add entry and other Info-less nodes cannot be moved, edited or deleted from the
			// menu.
			if(selectNode.Info == null)
				return;
			
			CListHelper.TreeNodeMoveUp(lstViewWorkType,selectNode);
			
			MoveTypeNode(selectNode);
		}
		
		void 下移ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode selectNode = lstViewWorkType.SelectedNode;
			if(selectNode == null)
				return;
			
			if(selectNode.Info == null)
				return;
			
			if(selectNode.Parent == null || selectNode.Parent.Text == null){
				// At the root the add entry sits at Count-1, so Count-2 is the last real category:
				// with 4 categories, Count is 5 and index 3 cannot move down.
				if( selectNode.Index == (lstViewWorkType.Nodes.Count-2) ){
					//一级节点添加了最下面有一个新建节点，所以判断是否为原最下级节点
					return; 
				}
			}
			
			CListHelper.TreeNodeMoveDown(lstViewWorkType,selectNode);
			
			MoveTypeNode(selectNode);
		}
		
		void 编辑分类ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode selectNode = lstViewWorkType.SelectedNode;
			if(selectNode == null)
				return;
			
			if(selectNode.Info == null)
				return;
			
			lstViewWorkType.EditNode(selectNode,false);
		}
		
		void 删除分类ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode selectNode = lstViewWorkType.SelectedNode;
			if(selectNode == null)
				return;
			
			if(selectNode.Info == null)
				return;
			
			string nodeGUID = selectNode.Tag.ToString();
			// The database row is deleted before the node is removed, and no confirmation is asked
			// for.
			CaldebexWorkService.DelType(sqliteDBService,CaldebexWorkService.MessageTypeTable,nodeGUID);
			
			CListHelper.TreeNodeDelete(lstViewWorkType,selectNode);
			lstViewWorkType.SelectedNode = null;
		}
		
		void lstViewWorkType_DragDrop(object sender, DragEventArgs e)
		{
			ListContentView theListView = lstViewWorkType;
			
			// DragOver keeps SelectedNode on the node under the cursor, so this is the drop
			// target; null means empty space, which makes the category top-level with an empty
			// FatherID.
			TreeListNode selectNode = theListView.SelectedNode;
			if(dragTypeNode != null)
			{
				if(dragTypeNode.Info != null)
				{
					Dictionary<string,string> sourceInfo = dragTypeNode.Info as Dictionary<string,string>;
					string fatherID = sourceInfo["FatherID"];
					
					string fNodeID = fatherID;
					if(selectNode==null){
						fNodeID = "";
					}else{
						// Dropping onto an Info-less node such as the add entry does nothing.
						if(selectNode.Info == null)
							return;
						
						//检测  防止出现源对象集合无限增加
						TreeListNode testNode = selectNode;
						// Walks up from the target to the root; if the dragged node is found, it
						// would become its own descendant, so the drop is cancelled.
						while(testNode != null && testNode.Text != null)
						{
							if(testNode == dragTypeNode) 
							{
								dragTypeNode = null;
								return;
							}
							testNode = testNode.Parent;
						}
						
						Dictionary<string,string> targetInfo = selectNode.Info as Dictionary<string,string>;
						fNodeID = targetInfo["GUID"];
					}
					
					// Nothing is changed when the parent stays the same.
					if(fNodeID != fatherID){
						
						//更新现实节点
						sourceInfo["FatherID"] = fNodeID;
						CaldebexWorkService.SetTypeFatherGUID(sqliteDBService,CaldebexWorkService.MessageTypeTable,sourceInfo["GUID"],fNodeID);
						
						
						if(dragTypeNode.Parent == null || dragTypeNode.Parent.Text == null)
						{
							theListView.Nodes.Remove(dragTypeNode);
						}else{
							dragTypeNode.Parent.Nodes.Remove(dragTypeNode);
						}
						
						if(selectNode!=null){
							selectNode.Nodes.Add(dragTypeNode);
							if(!selectNode.IsExpanded)
							{
								selectNode.Expand();
							}
						}else{
							// Top-level drops are inserted before the last node so the add entry
							// stays at the bottom.
							theListView.Nodes.Insert(theListView.Nodes.Count - 1,dragTypeNode);
						}
						
						
					  
						theListView.SelectedNode = dragTypeNode;
						theListView.SelectedNode.Selected = true;
						
						theListView.Invalidate();
						
					}
					
				}
				
			}
		}
		
		void lstViewWorkType_DragEnter(object sender, DragEventArgs e)
		{
			string textFormat = DataFormats.Text;
			IDataObject idata = e.Data;
			
			bool flag = idata.GetDataPresent(textFormat);
			// Both branches allow Move, but only non-text data records the currently selected
			// category as the dragged node.
			if (flag)
			{
				e.Effect = DragDropEffects.Move;
			}else{
				e.Effect = DragDropEffects.Move;
				if(lstViewWorkType.SelectedNode != null && lstViewWorkType.SelectedNode.Info != null)
				{
					//save source node
					dragTypeNode = lstViewWorkType.SelectedNode;
				}
			}
		}
		
		void lstViewWorkType_DragLeave(object sender, EventArgs e)
		{
		}
		
		void lstViewWorkType_DragOver(object sender, DragEventArgs e)
		{
			ListContentView theListView = lstViewWorkType;
			// The drag event gives screen coordinates, which are converted before hit-testing.
			Point screenPoint = theListView.PointToClient(new Point(e.X, e.Y));
			TreeListNode selectNode =  theListView.GetNodeAt(screenPoint);

			// Empty space clears the selection (a root drop); hovering an Info-less node leaves
			// the previous target selected.
			if (selectNode == null)
			{
				if (theListView.SelectedNode != null)
				{
					theListView.SelectedNode.Selected = false;
					theListView.SelectedNode = null;
				}
			}
			else if (!selectNode.Selected && selectNode.Info != null)
			{
				selectNode.Selected = true;
				theListView.SelectedNode = selectNode;
			}
		}
		
		/// <summary>
		/// 选择添加标签
		/// </summary>
		void tagListWorkTag_TagButtonClick(object sender, EventArgs e)
		{
			// Buttons with an empty Tip are ignored; otherwise the Tag view is loaded with the Tip
			// as the value and the button text as the title.
			TagButton selectTagButton = sender as TagButton;
			if(selectTagButton!=null && selectTagButton.Tip != "")
			{
				string tagName = selectTagButton.Tip;
				LoadDataWithType(CaldebexMessageData.UI_Type_Message_Tag,selectTagButton.Text,tagName);
			}
		}
		
		/// <summary>
		/// 添加新标签
		/// </summary>
		void tagListWorkTag_TagAddClick(object sender, EventArgs e)
		{
			// A new tag name is checked against the existing button texts by exact match and
			// refused with a message before anything is written.
			FrmAddTag addTag= new FrmAddTag();
			addTag.StartPosition = FormStartPosition.CenterParent;

			bool Bol = addTag.ShowDialog() == DialogResult.OK;
			if (Bol)
			{
				string tagName = addTag.Title;
				foreach(TagButton tagButton in tagListWorkTag.Tags.TagButtons)
				{
					if(tagButton.Text == tagName)
					{
						MessageBox.Show("标签名称已存在");
						return;
					}
				}
				
				Dictionary<string,string> newItem = CaldebexWorkService.AddTag(sqliteDBService,CaldebexWorkService.MessageTagTable,SyncManage.userID,tagName);
				
				TagButton newTag = new TagButton(newItem["TagName"],newItem["GUID"],null);
				tagListWorkTag.AddTagButton(newTag);
				
			}
		}
		
		/// <summary>
		/// 删除标签
		/// </summary>
		void tagListWorkTag_TagDeleteClick(object sender, EventArgs e)
		{
			// Deletion is confirmed first, then the row is deleted by the Tip key and the button
			// is removed.
			TagButton selectTagButton = sender as TagButton;
			if(selectTagButton!=null && selectTagButton.Tip != "")
			{
				if(MessageBox.Show("确认删除标签："+selectTagButton.Text,"提示",MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					string tagGUID = selectTagButton.Tip;
					CaldebexWorkService.DelTag(sqliteDBService,CaldebexWorkService.MessageTagTable,tagGUID);
					tagListWorkTag.RemoveTagButton(selectTagButton);
				}
			}
		}
		
		void dtViewDateTypeSelect_DateValueChanged(object sender, DateTime oldValue)
		{
			// Picking a date clears the picker's empty state so the value is shown.
			if(dtDateType.EmptyValue)dtDateType.EmptyValue = false;
			dtDateType.Value = ucDtSelectDateType.dtViewSelect.Value;
			
			// The early return skips setting the week view when it already holds the same value.
			if(dtWeekWorkType.Value.Equals(ucDtSelectDateType.dtViewSelect.Value)) return;
			dtWeekWorkType.Value = ucDtSelectDateType.dtViewSelect.Value;
		}
		
		void dtWeekWorkType_DateValueChanged(object sender, DateTime oldValue)
		{
			dtDateType.Value = dtWeekWorkType.Value;
			
			// The Date view uses the yyyy-MM-dd string as both its title and its value.
			string dateValue =dtWeekWorkType.Value.ToString("yyyy-MM-dd");
			LoadDataWithType(CaldebexMessageData.UI_Type_Message_Date,dateValue,dateValue);
		}
		
		void msgViewWorkLog_MessageNodeClick(object sender, MessageNode e)
		{
			if(e.tag == null)
			{
				LoadWorkInfo(null);
			}else{
				Dictionary<string,string> info =  e.tag as Dictionary<string,string>;
				LoadWorkInfo(info);
			}
		}
		
		void btnUserInfo_Click(object sender, EventArgs e)
		{
			contextMenuSet.Show(btnUserInfo,0,btnUserInfo.Height);
		}
		
		void 同步ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Server changes are pulled before local ones are pushed; the counts, categories, tags
			// and the current view are reloaded only after both finish.
			SyncManage.UpdateFromServer(sqliteDBService);
			SyncManage.CommitServer(sqliteDBService);
			UpdateRelateNum();
			LoadLstType();
			LoadLstTag();
			LoadDataWithType(currentUIType,currentUIName,currentUIValue);
			MessageBox.Show("同步完成");
		}
		
		void 注销ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The connection is closed before the database file is deleted; if the file does not
			// exist, the connection is still closed but the application keeps running.
			if(sqliteDBService!=null){
				sqliteDBService.CloseConn();
			}
			
			string dbPath = SyncManage.GetDBPath();
			
			if(File.Exists(dbPath)){
				File.Delete(dbPath);
				MessageBox.Show("注销成功");
				
				Application.Exit();
			}
		}
		
		void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}
		
		/// <summary>
		/// Reloads the count cache and rewrites the first sub-item of each top-level menu and
		/// category node; the today entry is recounted under the current date on each call.
		/// </summary>
		public void UpdateRelateNum()
		{
			caldebexDataService.LoadRelateNum(sqliteDBService);
			
			//设置关联数
		    foreach(TreeListNode node in lstViewWorkMenu.Nodes)
			{
				if(node.Tag == null) continue;
				
				string nodeTag = node.Tag.ToString();
				if(nodeTag == CaldebexMessageData.UI_Type_Message_Date)
					nodeTag = DateTime.Now.ToString("yyyy-MM-dd");
				
				int relateNum = caldebexDataService.GetRelateNum(nodeTag);
				if(relateNum>0){
					// Writes to the sub-item added at load time.
					node.SubItems[0].Text = relateNum.ToString();
				}else{
					node.SubItems[0].Text = "";
				}
			}
		    lstViewWorkMenu.Invalidate();
		    
		    //设置关联数
		    foreach(TreeListNode node in lstViewWorkType.Nodes)
			{
				if(node.Tag == null) continue;
				
				int relateNum = caldebexDataService.GetRelateNum(node.Tag.ToString());
				// A category added since the load has no count column yet.
				if(node.SubItems.Count < 1) node.SubItems.Add("");
				if(relateNum>0){
					node.SubItems[0].Text = relateNum.ToString();
				}else{
					node.SubItems[0].Text = "";
				}
			}
		    lstViewWorkType.Invalidate();
		}
		
		void btnSwitchType_Click(object sender, EventArgs e){
			// The active switch button is shown in CornflowerBlue and the other in DimGray, and
			// only the chosen panel stays visible.
			btnSwitchType.ForeColor = Color.CornflowerBlue;
			btnSwitchTag.ForeColor = Color.DimGray;
			panelType.Visible = true;
			panelTag.Visible = false;
			
			panelType.Dock = DockStyle.Fill;
		}
		void btnSwitchTag_Click(object sender, EventArgs e){
			btnSwitchTag.ForeColor = Color.CornflowerBlue;
			btnSwitchType.ForeColor = Color.DimGray;
			panelType.Visible = false;
			panelTag.Visible = true;
			panelTag.Dock = DockStyle.Fill;
		}
		void btnSwitchScreenFull_Click(object sender, EventArgs e){
			// The arrow text flips each time, and the fixed menu panel is shown or hidden.
			if(btnSwitchScreenFull.Text == "▲")
			{
				btnSwitchScreenFull.Text = "▼";
			}else{
				btnSwitchScreenFull.Text = "▲";
			}
			
			panelMenu.Visible = !panelMenu.Visible;
		}
	}
}
