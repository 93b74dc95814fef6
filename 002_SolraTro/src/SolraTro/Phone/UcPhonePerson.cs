/*
 * Hosts a contact browser whose content panel swaps between a person list, a type tree and a tag
 * list, all built once in the constructor over one shared SQLite service and one
 * CaldebexPersonData instance. Toolbar buttons first record a UIPersonTypeActioncs in an
 * UndoRedoManage and then switch the view, and the manager's refresh event keeps the back and
 * forward buttons in step with its history. The sort dropdown hosts a UcSort whose callbacks write
 * sort rules through the data service and reload the list at once. The sync button pulls from and
 * commits to the server through SyncManage, then reloads all three views. A layout snapshot of the
 * top panel is taken at startup and reapplied whenever that panel resizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolraTro.Action;
using SolraTro.DB;
using JsmTreeList.ExtendedTreeList.Core;
using JsmPublicControl;
using SolraTro.Service;

namespace SolraTro.Phone
{
	public partial class UcPhonePerson : UserControl
	{
		/// <summary>
		/// Signature shared by both notification fields; a null field means no listener is called.
		/// </summary>
		public delegate void SyncDataChange();
		/// <summary>
		/// Raised at the end of a sync only when UpdateFromServer reported added users.
		/// </summary>
		public SyncDataChange SyncChange = null;
		/// <summary>
		/// Raised after an "UpdateInfo" edit has been written into the selected list node.
		/// </summary>
		public SyncDataChange SyncPersonNameChange = null;
		
		/// <summary>
		/// The same instance is handed to all three child views; the sort handlers read and write
		/// its rules.
		/// </summary>
		private CaldebexPersonData caldebexDataService = null;
		
		/// <summary>
		/// The three views live for the control's lifetime and are only moved in and out of
		/// panelList, so each keeps its state across switches.
		/// </summary>
		public UcPersonList ucWorkList = null;
		public UcPersonType ucWorkType = null;
		public UcPersonTag ucWorkTag = null;
		private UcSort ucSort = null;
		
		private UndoRedoManage undoRedoManage = new UndoRedoManage();
		private FrmPersonEdit frmPersonEdit = null;
		SqliteDBService sqliteDBService;
		
		//拖拽项目功能
		private Dictionary<Control, Point> dcLocation = new Dictionary<Control, Point>();
		/// <summary>
		/// With dcLocation, holds the designer bounds captured by InitControlPosition and reapplied
		/// by AdjustControlPostion.
		/// </summary>
		private Dictionary<Control, Size> dcSize = new Dictionary<Control, Size>();
		/// <summary>
		/// (0,0) is the reset value set on mouse-up and is read as "no press pending".
		/// </summary>
		private Point ptDragStart = new Point(0,0);
		/// <summary>
		/// 1 when a press below the header found a selected node with Info, otherwise 0.
		/// </summary>
		int mouseToDrag = 0;
		
		public UcPhonePerson()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			
			panel2.SizeChanged += new EventHandler(panel2_SizeChanged);
			// With the bottom panel at zero height, the Fill-docked panelList reaches the
			// control's bottom edge.
			panel3.Height = 0;
			// Taken after InitializeComponent so the designer coordinates are what gets restored
			// on resize.
			InitControlPosition(panel2);
			panel2.BackColor = SystemColors.Control;
			
			sqliteDBService = SyncManage.sqliteDBService;
			caldebexDataService = new CaldebexPersonData(SyncManage.userID);
			caldebexDataService.LoadRelateNum(sqliteDBService);
			
			ucWorkList = new UcPersonList(sqliteDBService, caldebexDataService);
			ucWorkType = new UcPersonType(sqliteDBService, caldebexDataService);
			ucWorkTag = new UcPersonTag(sqliteDBService, caldebexDataService);
			
			// Drag and double-click behavior is attached to the list's inner view from here.
			ucWorkList.lstViewWorkList.MouseDown += new MouseEventHandler(lstViewWorkList_MouseDown);
			ucWorkList.lstViewWorkList.MouseMove += new MouseEventHandler(lstViewWorkList_MouseMove);
			ucWorkList.lstViewWorkList.MouseUp += new MouseEventHandler(lstViewWorkList_MouseUp);
			ucWorkList.lstViewWorkList.MouseDoubleClick += new MouseEventHandler(lstViewWorkList_MouseDoubleClick);
			
			// Only column 1 of the image click opens a type's list.
			ucWorkType.lstViewWorkType.ImageMouseClick += new JsmTreeList.ListColumnImageEventHandler(lstViewWorkType_ImageMouseClick);
			ucWorkType.lstViewWorkType.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(lstViewWorkType_NodeMouseClick);
			ucWorkTag.tagListWorkTag.TagButtonClick += new	EventHandler(tagListWorkTag_TagButtonClick);
			
			// Keys are sort identifiers; values are the captions UcSort shows.
			Dictionary<string, string> titles = new Dictionary<string, string>();
			titles.Add("sortCreate", "添加时间");
			titles.Add("sortRecentDate", "最近联系时间");
			titles.Add("sortName", "字母排序");
			ucSort = new UcSort(titles, true, false, false);
			dpListSort.DropDownControl = ucSort;
			dpListSort.DropDownSizeMode = JsmPublicControl.SizeMode.DropDown_Fix;
			// Each UcSort callback maps to one handler in the sort region below.
			ucSort.SelectSortType = new UcSort.SortSelectDelegate(SelectSortType);
			ucSort.SelectSortDesc = new UcSort.SortSelectDelegate(SelectSortDesc);
			ucSort.SelectFilterType = new UcSort.SortSelectDelegate(SelectFilterType);
			ucSort.SelectFilterKey = new UcSort.SortSelectDelegate(SelectFilterKey);
			ucSort.SelectBack = new UcSort.SortSelectDelegate(SelectBack);
			
			btnType.Click += new EventHandler(btnType_Click);
			btnTag.Click += new EventHandler(btnTag_Click);
			this.btnCollection.Click += new EventHandler(btnCollection_Click);
			btnForgion.Click += new EventHandler(btnForgion_Click);
			btnToday.Click += new EventHandler(btnToday_Click);
			btnAssign.Click += new EventHandler(btnAssign_Click);
			btnRecycle.Click += new EventHandler(btnRecycle_Click);

			// The first list is loaded on Load and is not recorded in the undo history.
			this.Load += new EventHandler(UcPhonePerson_Load);

			undoRedoManage.EnableUndoRedoRefreshed += new EventHandler(undoRedoManage_EnableUndoRedoRefreshed);
			// Called once directly so the back and forward buttons match the history before any
			// action is taken.
			undoRedoManage_EnableUndoRedoRefreshed(null, null);
		}
		
		/// <summary>
		/// A disabled button also gets a LightGray background, so its state is visible.
		/// </summary>
		void undoRedoManage_EnableUndoRedoRefreshed(object sender, EventArgs e)
		{
			btnActionBack.Enabled = this.undoRedoManage.CanUndo();
			btnActionForward.Enabled = this.undoRedoManage.CanRedo();
			
			btnActionBack.BackColor = btnActionBack.Enabled ? SystemColors.Control : Color.LightGray;
			btnActionForward.BackColor = btnActionForward.Enabled ? SystemColors.Control : Color.LightGray;
		}
		
		/// <summary>
		/// Double-click reuses the menu handler, which opens the editor for the selected node.
		/// </summary>
		void lstViewWorkList_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			编辑人员ToolStripMenuItem_Click(null, null);
		}
		
		/// <summary>
		/// Returns with no effect if nothing is selected; the editor is modal, and PersonEdit is
		/// wired as its callback before it is shown.
		/// </summary>
		void 编辑人员ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode workNode = ucWorkList.lstViewWorkList.SelectedNode;
			if (workNode == null) return;
			
			Dictionary<string, string> workData = workNode.Info as Dictionary<string, string>;
			frmPersonEdit = new FrmPersonEdit(workData);
			frmPersonEdit.ucPersonEdit.personEdited = new UcPersonEdit.PersonEditDelegate(PersonEdit);
			frmPersonEdit.StartPosition = FormStartPosition.CenterParent;
			frmPersonEdit.ShowDialog();
		}
		
		/// <summary>
		/// Handles only the "UpdateInfo" type and ignores any other; it writes into whichever node
		/// is selected when the callback runs.
		/// </summary>
		public void PersonEdit(string type, Dictionary<string, string> workData)
		{
			TreeListNode workNode = ucWorkList.lstViewWorkList.SelectedNode;
			if (workNode == null || workNode.Info == null) return;
			if (type == "UpdateInfo")
			{
				workNode.Info = workData;
				ucWorkList.UpdateNodeInfo(workNode);
				ucWorkList.lstViewWorkList.Invalidate();
				if (this.SyncPersonNameChange != null)
				{
					this.SyncPersonNameChange();
				}
			}
		}
		
		void UcPhonePerson_Load(object sender, EventArgs e)
		{
			LoadWorkList(CaldebexPersonData.UI_Type_Person_All, "所有人员", "");
		}
		
		/// <summary>
		/// Recurses through all children; Fill-docked controls are skipped because the parent sizes
		/// them, and existing keys are kept, so a repeated call leaves the first snapshot intact.
		/// </summary>
		private void InitControlPosition(Control control)
		{
			if (control.Dock != DockStyle.Fill)
			{
				if (!dcLocation.ContainsKey(control))
				{
					dcLocation.Add(control, new Point(control.Location.X, control.Location.Y));
				}
				
				if (!dcSize.ContainsKey(control))
				{
					dcSize.Add(control, new Size(control.Size.Width, control.Size.Height));
				}
			}
			
			foreach (Control childrenControl in control.Controls)
			{
				InitControlPosition(childrenControl);
			}
		}
		
		/// <summary>
		/// Every recorded control gets its location back. Undocked controls also get their full
		/// size back, while controls docked to an edge get back only their height. For example,
		/// progressBarSync stays 6 pixels high when panel2 widens.
		/// </summary>
		private void AdjustControlPostion()
		{
			Control control;
			
			foreach (Control control2 in dcLocation.Keys)
			{
				control = control2;
				control.Location = dcLocation[control];
			}
			
			foreach (Control control2 in dcSize.Keys)
			{
				control = control2;
				
				if (control.Dock == DockStyle.None)
				{
					control.Size = dcSize[control];
				}
				else if (control.Dock != DockStyle.Fill)
				{
					control.Height = dcSize[control].Height;
				}
			}
		}
 
		/// <summary>
		/// Fires on every size change of panel2.
		/// </summary>
		void panel2_SizeChanged(object sender, EventArgs e)
		{
			AdjustControlPostion();
		}
		
		void lstViewWorkList_MouseDown(object sender, MouseEventArgs e)
		{
			// Presses on the header row return early and leave the previous drag state untouched.
			if (e.Y < ucWorkList.lstViewWorkList.Headerheight) return;
			mouseToDrag = 0;
			if (ucWorkList.lstViewWorkList.SelectedNode != null && ucWorkList.lstViewWorkList.SelectedNode.Info != null)
			{
				mouseToDrag = 1;
			}
				
			ptDragStart.X = e.X;
			ptDragStart.Y = e.Y;
		}
		
		void lstViewWorkList_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (mouseToDrag > 0)
				{
					// No drag starts without a recorded press.
					if ((ptDragStart.X == 0 && ptDragStart.Y == 0)) return;
					// The pointer must move at least 3 pixels on either axis before a drag starts.
					// A move of (1, 2) is ignored.
					if ((Math.Abs(e.X - ptDragStart.X) < 3 && Math.Abs(e.Y - ptDragStart.Y) < 3)) return;
					
					// The drag is started on the type view and carries the list view (sender) as
					// its data, and only when the type view accepts drops.
					if (ucWorkType.lstViewWorkType.AllowDrop)
					{
						ucWorkType.lstViewWorkType.DoDragDrop(sender, DragDropEffects.Move);
					}
				}
			}
		}
		
		void lstViewWorkList_MouseUp(object sender, MouseEventArgs e)
		{
			mouseToDrag = 0;
			ptDragStart = new Point(0,0);
		}
		
		
		#region 主界面切换
		/// <summary>
		/// The list view is installed only when it is not already shown, so repeated loads skip the
		/// clear and re-add. The caption becomes uiName, except for a date type whose value equals
		/// the current day formatted as yyyy-MM-dd, which shows "今天".
		/// </summary>
		public void LoadWorkList(string uiType, string uiName, string uiValue)
		{
			if (!panelList.Controls.Contains(ucWorkList))
			{
				panelList.Controls.Clear();
				panelList.Controls.Add(ucWorkList);
				ucWorkList.Dock = DockStyle.Fill;
			}
			
			ucWorkList.LoadDataWithType(uiType, uiName, uiValue);
			lblTypeName.Text = uiName;

			if (uiType == CaldebexPersonData.UI_Type_Person_Date)
			{
				if (uiValue == DateTime.Now.ToString("yyyy-MM-dd"))
				{
					lblTypeName.Text = "今天";
				}
			}
			
		}
		
		
		/// <summary>
		/// Only swaps the view in; it reloads no data.
		/// </summary>
		public void LoadWorkType()
		{
			
			if (!panelList.Controls.Contains(ucWorkType))
			{
				panelList.Controls.Clear();
				panelList.Controls.Add(ucWorkType);
				ucWorkType.Dock = DockStyle.Fill;
			}
		}
		
		public void LoadWorkTag()
		{
			
			if (!panelList.Controls.Contains(ucWorkTag))
			{
				panelList.Controls.Clear();
				panelList.Controls.Add(ucWorkTag);
				ucWorkTag.Dock = DockStyle.Fill;
			}
		}
		
		/// <summary>
		/// A tag button's Tip holds the key, and an empty Tip is ignored. The action is recorded
		/// before the list loads, with the same arguments.
		/// </summary>
		void tagListWorkTag_TagButtonClick(object sender, EventArgs e)
		{
			TagButton tagButton = sender as TagButton;
			if (tagButton != null && tagButton.Tip != "")
			{
				string valueKey = tagButton.Tip;

				UIPersonTypeActioncs personTypeActioncs = new UIPersonTypeActioncs(this, "List", CaldebexPersonData.UI_Type_Person_Tag, tagButton.Text, valueKey);
				this.undoRedoManage.AddPra(personTypeActioncs);

				LoadWorkList(CaldebexPersonData.UI_Type_Person_Tag, tagButton.Text, valueKey);
			}
		}
		
		/// <summary>
		/// Nodes without a Tag are ignored; the Tag's string form becomes the list key.
		/// </summary>
		void lstViewWorkType_ImageMouseClick(object sender, TreeListNode e, int columnIndex)
		{
			if (columnIndex == 1)
			{
				TreeListNode workNode = e;
				
				if (workNode == null || workNode.Tag == null) return;
				string valueKey = workNode.Tag.ToString();

				UIPersonTypeActioncs personTypeActioncs = new UIPersonTypeActioncs(this, "List", CaldebexPersonData.UI_Type_Person_Type, workNode.Text, valueKey);
				this.undoRedoManage.AddPra(personTypeActioncs);

				LoadWorkList(CaldebexPersonData.UI_Type_Person_Type, workNode.Text, valueKey);
			}
		}
		
		void lstViewWorkType_NodeMouseClick(object sender, TreeListNode e)
		{
		}
		#endregion
		
		
		#region 左侧类型按钮
		/// <summary>
		/// Each list button records an action carrying the same type, caption and key that it then
		/// passes to LoadWorkList.
		/// </summary>
		void btnRecycle_Click(object sender, EventArgs e)
		{
			UIPersonTypeActioncs personTypeActioncs = new UIPersonTypeActioncs(this, "List", CaldebexPersonData.UI_Type_Person_Recycle, "回收站", "");
			this.undoRedoManage.AddPra(personTypeActioncs);
			
			LoadWorkList(CaldebexPersonData.UI_Type_Person_Recycle, "回收站", "");
		}
		
		void btnSort_Click(object sender, EventArgs e)
		{

		}
		
		void btnAssign_Click(object sender, EventArgs e)
		{
			UIPersonTypeActioncs personTypeActioncs = new UIPersonTypeActioncs(this, "List", CaldebexPersonData.UI_Type_Person_RecentUnContactPerson, "陌生人", "");
			this.undoRedoManage.AddPra(personTypeActioncs);
			
			LoadWorkList(CaldebexPersonData.UI_Type_Person_RecentUnContactPerson, "陌生人", "");
		}
		
		void btnToday_Click(object sender, EventArgs e)
		{
			UIPersonTypeActioncs personTypeActioncs = new UIPersonTypeActioncs(this, "List", CaldebexPersonData.UI_Type_Person_RecentPerson, "所有联系人", "");
			this.undoRedoManage.AddPra(personTypeActioncs);
			
			LoadWorkList(CaldebexPersonData.UI_Type_Person_RecentPerson, "所有联系人", "");
		}
		void btnForgion_Click(object sender, EventArgs e)
		{
			UIPersonTypeActioncs personTypeActioncs = new UIPersonTypeActioncs(this, "List", CaldebexPersonData.UI_Type_Person_RecentContactPerson, "好友联系人", "");
			this.undoRedoManage.AddPra(personTypeActioncs);
			
			LoadWorkList(CaldebexPersonData.UI_Type_Person_RecentContactPerson, "好友联系人", "");
		}
		
		void btnCollection_Click(object sender, EventArgs e)
		{
			UIPersonTypeActioncs personTypeActioncs = new UIPersonTypeActioncs(this, "List", CaldebexPersonData.UI_Type_Person_All, "好友通讯录", "");
			this.undoRedoManage.AddPra(personTypeActioncs);
			
			LoadWorkList(CaldebexPersonData.UI_Type_Person_All, "好友通讯录", "");
		}
		
		/// <summary>
		/// Tag and Type record actions with empty list arguments and only swap the view.
		/// </summary>
		void btnTag_Click(object sender, EventArgs e)
		{
			var nextFormActioncs = new UIPersonTypeActioncs(this, "Tag", "", "", "");
			this.undoRedoManage.AddPra(nextFormActioncs);
			
			LoadWorkTag();
		}
		
		void btnType_Click(object sender, EventArgs e)
		{
			var nextFormActioncs = new UIPersonTypeActioncs(this, "Type", "", "", "");
			this.undoRedoManage.AddPra(nextFormActioncs);
			
			LoadWorkType();
		}
		#endregion
		
		#region 排序
		/// <summary>
		/// Each time the dropdown toggles, the rules are read fresh from the database and copied
		/// key by key into a new tempSortRule dictionary that SelectBack restores from.
		/// </summary>
		void dpListSort_ShowDropDwonChanged(object sender, EventArgs e)
		{
			ucWorkList.currentSortRule = caldebexDataService.GetSortRule(sqliteDBService);
			ucSort.SetSortType(ucWorkList.currentSortRule, ucWorkList.currentUIName);
			ucWorkList.tempSortRule = new Dictionary<string, string>();
			foreach (string key in ucWorkList.currentSortRule.Keys)
			{
				ucWorkList.tempSortRule.Add(key, ucWorkList.currentSortRule[key]);
			}
		}
		
		/// <summary>
		/// Writes every saved rule back, closes the dropdown and reloads, which undoes any choices
		/// made since the dropdown opened.
		/// </summary>
		void SelectBack(string type, string value)
		{
			foreach (string key in ucWorkList.tempSortRule.Keys)
			{
				caldebexDataService.SetSortRule(key, ucWorkList.tempSortRule[key]);
			}
			
			dpListSort.HideDropDown();
			ucWorkList.LoadDataWithType();
		}
		
		/// <summary>
		/// An empty type closes the dropdown without changing anything; any other value is stored
		/// under "sortRule".
		/// </summary>
		void SelectSortType(string type, string value)
		{
			if (type == "")
			{
				dpListSort.HideDropDown();
			}
			else
			{
				caldebexDataService.SetSortRule("sortRule", type);
				ucWorkList.LoadDataWithType();
			}
		}
		
		/// <summary>
		/// This handler and the two filter handlers each write one rule key and reload at once, so
		/// every choice takes effect without confirmation.
		/// </summary>
		void SelectSortDesc(string type, string value)
		{
			caldebexDataService.SetSortRule("sortDesc", value);
			ucWorkList.LoadDataWithType();
		}
		
		void SelectFilterType(string type, string value)
		{
			caldebexDataService.SetSortRule("filterType", value);
			ucWorkList.LoadDataWithType();
		}
		
		void SelectFilterKey(string type, string value)
		{
			caldebexDataService.SetSortRule("filterKey", value);
			ucWorkList.LoadDataWithType();
		}
		#endregion
		
		
		#region 同步
		/// <summary>
		/// Runs on the UI thread; DoEvents lets the label and progress bar repaint between the
		/// blocking server calls. Server changes are pulled before local ones are committed, and
		/// contacts are reloaded only when users were added. SyncChange fires only after the modal
		/// message is closed.
		/// </summary>
		void btnSync_Click(object sender, EventArgs e)
		{
			lblProcess.Text = "1/3. 检查同步数据...";
			progressBarSync.Visible = true;
			progressBarSync.Value = 20;
			Application.DoEvents();
			
			bool isAddUser = SyncManage.UpdateFromServer(sqliteDBService);
			
			lblProcess.Text = "2/3. 同步数据中...";
			progressBarSync.Value = 50;
			Application.DoEvents();
			SyncManage.CommitServer(sqliteDBService);

			if (isAddUser)
			{
				SyncManage.LoadContactPerson(sqliteDBService);
			}
			
			ucWorkList.LoadDataWithType();
			ucWorkType.LoadLstType();
			ucWorkTag.LoadLstTag();
			
			progressBarSync.Visible = false;
			lblProcess.Text = "同步完成";
			MessageBox.Show("同步完成", "提示");
			lblProcess.Text = "";
			
			if (isAddUser && this.SyncChange != null)
			{
				this.SyncChange();
			}
		}
		#endregion
		
		/// <summary>
		/// The button states then update through the manager's refresh event.
		/// </summary>
		void btnActionBack_Click(object sender, EventArgs e)
		{
			this.undoRedoManage.Undo();
		}
		
		void btnActionForward_Click(object sender, EventArgs e)
		{
			this.undoRedoManage.Redo();
		}
	}
}
