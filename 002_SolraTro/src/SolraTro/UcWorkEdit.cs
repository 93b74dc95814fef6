/*
 * Edits one work item that is held as a string dictionary. LoadWorkInfo fills the state, priority,
 * date, title, child list, tags, attachments and comments from the SQLite service. Each later edit
 * writes through CaldebexWorkService and then raises workEdited with an operation name and a
 * dictionary. Nearly every handler indexes workData["GUID"], so LoadWorkInfo must run before any
 * menu, list or text input is used. Layout depends on a snapshot of control bounds taken in the
 * constructor, which panel3's resize handler restores. The child, tag, attachment and comment
 * panels are resized by hand so they fit their rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using APICloudManage;
using JsmPublicControl;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.DB;
using System.IO;

namespace SolraTro
{
	public partial class UcWorkEdit : UserControl
	{
		/// <summary>
		/// Reads SyncManage.sqliteDBService and SyncManage.userID while constructing, so SyncManage
		/// must be set up before this control is created.
		/// </summary>
		public UcWorkEdit()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			//
			panel3.SizeChanged += new EventHandler(panel2_SizeChanged);
			// Runs after InitializeComponent so the designer's locations and sizes are what gets
			// recorded; the SizeChanged handler hooked just above restores them.
			InitControlPosition(panel3);
			//
			System.Drawing.Color color_dtWorkDay = System.Drawing.Color.FromArgb(81,107,193);
			this.dtWorkDay.ForeColor = color_dtWorkDay;
            this.dtWorkDay.Cursor = Cursors.Hand;
            //
            ucDtView = new UcDateTimeView();
			// ucDtView becomes the picker's drop-down. Its OK and Clear buttons, wired below, are
			// the only paths in this control that reach SetWorkDate from the UI.
			this.dtWorkDay.InitTimeControl(ucDtView);
			this.ucDtView.dtViewSelect.DateValueChanged += new JsmPublicControl.JsmDateTimeView.DateTimeChangeEventHandler(this.dtViewSelectWorkDate_DateValueChanged);
			this.ucDtView.btnOK.Click += new EventHandler(this.btnOKWorkDate_Click);
			this.ucDtView.btnClear.Click += new EventHandler(this.btnClearWorkDate_Click);
			//
			tagWorkList = new TagListView();
			this.panelWorkTagList.Controls.Add(tagWorkList);
			this.tagWorkList.Dock = DockStyle.Fill;
			this.tagWorkList.BorderStyle = BorderStyle.None;
			this.tagWorkList.BackColor = Color.White;
			this.tagWorkList.TagAddClick += new EventHandler(tagWorkList_TagAddClick);
			this.tagWorkList.TagDeleteClick += new EventHandler(tagWorkList_TagDeleteClick);
			//
			this.txtComment.TxtLineText.KeyDown+=new KeyEventHandler(txtComment_KeyDown);
			this.txtComment.TxtLineText.Enter+=new EventHandler(txtComment_Enter);
			this.txtComment.TxtLineText.Leave+=new EventHandler(txtComment_Leave);

            //
            sqliteDBService = SolraTro.Service.SyncManage.sqliteDBService;
            // Bound to the current user's ID for reading child work; most writes go through the
            // static CaldebexWorkService instead.
            caldebexDataService = new DB.CaldebexWorkData(SolraTro.Service.SyncManage.userID);
		}
		#region 数据
		private SolraTro.DB.SqliteDBService sqliteDBService;
		private TagListView tagWorkList;
		private SolraTro.DB.CaldebexWorkData caldebexDataService = null;
		private UcDateTimeView ucDtView = null;
		/// <summary>
		/// The caller's own dictionary, stored without copying. Edits change it in place, so the
		/// caller's copy changes too, and the same object is handed to workEdited.
		/// </summary>
		private Dictionary<string, string> workData = null;
		/// <summary>
		/// Receives an operation name such as "Delete", "UpdateTag", "UpdateImportant",
		/// "UpdateWorkState", "UpdateInfo", "UpdateContent", "UpdateType", "Release",
		/// "AddChildWork", "UpdateChildWork" or "DeleteChildWork", together with a work dictionary.
		/// Every raise checks for null first.
		/// </summary>
		public WorkEditDelegate workEdited;

        /// <summary>
        /// Designer bounds per control, filled once by InitControlPosition and read back on every
        /// resize of panel3.
        /// </summary>
        private Dictionary<Control, System.Drawing.Point> dcLocation = new Dictionary<Control,System.Drawing.Point>();
        private Dictionary<Control, System.Drawing.Size> dcSize = new Dictionary<Control,System.Drawing.Size>();  
        #endregion
        #region 窗体
        private void UcWorkEdit_Load(object sender, EventArgs e)
        {
        }

        #endregion
        #region 界面调整
        /// <summary>
        /// Walks the whole control tree depth-first. Fill-docked controls are not recorded because
        /// their bounds follow the parent, but their children are still visited. The ContainsKey
        /// checks stop Dictionary.Add from throwing if a control is reached twice.
        /// </summary>
        private void InitControlPosition(Control control)
        {
            if (control.Dock != DockStyle.Fill)
            {
                if (!this.dcLocation.ContainsKey(control))
                {
                    this.dcLocation.Add(control, new System.Drawing.Point(control.Location.X, control.Location.Y));
                }
                if (!this.dcSize.ContainsKey(control))
                {
                    this.dcSize.Add(control, new System.Drawing.Size(control.Size.Width, control.Size.Height)); 
                }
            }

            foreach (Control subControl in control.Controls)
            {
                this.InitControlPosition(subControl);
            }
        }
		
        /// <summary>
        /// Puts every recorded control back at its designer location. Undocked controls also get
        /// their full designer size back. Controls docked to an edge only get their Height back and
        /// leave width to docking. Heights set at run time, such as those of the list panels, are
        /// set again by this step whenever panel3 resizes.
        /// </summary>
        private void AdjustControlPostion()
        {
            Control control;
            foreach (Control control3 in this.dcLocation.Keys)
            {
                control = control3;
                control.Location = this.dcLocation[control];
            }
            foreach (Control control4 in this.dcSize.Keys)
            {
                control = control4;
                if (control.Dock == DockStyle.None)
                {
                    control.Size = this.dcSize[control];
                }
                else if (control.Dock != DockStyle.Fill)
                {
                    control.Height = this.dcSize[control].Height;
                }
            }
        }
        /// <summary>
        /// Attached to panel3.SizeChanged in the constructor, whatever its name says.
        /// </summary>
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            this.AdjustControlPostion();
        }
        #endregion
        #region 信息显示
        /// <summary>
        /// Null input returns early and leaves the previous work shown. The keys WorkState,
        /// Important, WorkContent, GUID and IsDelete must be present, or the indexer throws
        /// KeyNotFoundException. WorkDate, WorkTime, FromID and ToID are optional. ReceiveState is
        /// read only when ToID is non-empty.
        /// </summary>
        public void LoadWorkInfo(Dictionary<string,string> workData)
        {
            if (workData == null) return;
        	this.workData = workData;
        	this.dpListFinishState.SelectedValueSet = workData["WorkState"];
        	//计划期
        	string datevalue = workData.ContainsKey("WorkDate")?workData["WorkDate"]:"";
        	string timevalue = workData.ContainsKey("WorkTime")?workData["WorkTime"]:"";
        	//
        	if (!string.IsNullOrEmpty(datevalue))
        	{
	        	var v = datevalue;
	        	// A time is added only when it is exactly five characters. For example,
	        	// "2016-05-05" with "15:04" parses as 15:04 that day, while "9:30" is dropped and
	        	// the date parses as midnight.
	        	if (!string.IsNullOrEmpty(timevalue) && timevalue.Length==5)
	        	{
	        		v = v + " " + timevalue;
	        	}
	        	// Convert.ToDateTime follows the current culture and throws FormatException on
	        	// text it cannot parse.
	        	var dt = Convert.ToDateTime(v);
	        	this.dtWorkDay.EmptyValue = false;
	        	this.dtWorkDay.Value = dt;
	        	this.ucDtView.dtViewSelect.Value = dt;
	        	this.ucDtView.UpdateDateTime(dt.Hour,dt.Minute);
	        } else
	        {
	        	// With no stored date, the picker still holds the current time but is flagged
	        	// EmptyValue, and the popup time is reset to 00:00.
	        	this.dtWorkDay.Value = DateTime.Now;
	        	this.ucDtView.dtViewSelect.Value = DateTime.Now;
	        	this.ucDtView.UpdateDateTime(0,0);
	        	this.dtWorkDay.EmptyValue = true;
			}
			//
	        this.dplistWorkListImport.SelectedValueSet = workData["Important"];
	        this.txtWorkListTitle.Text = workData["WorkContent"];
	        //
	        this.LoadWorkChildList(workData["GUID"]);
	        this.LoadWorkTagList(workData["GUID"]);
	        this.LoadWorkAttachList(workData["GUID"]);
	        this.LoadWorkCommentList(workData["GUID"]);
	        //
	        foreach (ToolStripItem item in contextMenuWork.Items)
	        {
	        	// Hides every item first, so visibility left over from a previously loaded work
	        	// item does not carry over; each branch below then shows its own subset. The
	        	// receive and reject items are never shown again here.
	        	item.Visible = false;	
	        }
	        
	        if (workData["IsDelete"] == "1")
	        {
	        	// A deleted work item locks the detail panel and offers only restore and permanent
	        	// delete.
	        	this.panelWorkInfo.Enabled = false;
	        	this.恢复ToolStripMenuItem.Visible = true;
	        	this.彻底删除ToolStripMenuItem.Visible = true;
	        } else
	        {
	        	this.panelWorkInfo.Enabled = true;
	        	this.toolStripSeparator01.Visible = true;
	        	this.toolStripSeparator02.Visible = true;
	        	this.附件ToolStripMenuItem.Visible = true;
	        	this.分类ToolStripMenuItem.Visible = true;
	        	this.标签ToolStripMenuItem.Visible = true;
	        	this.删除ToolStripMenuItem.Visible = true;
	        	this.流转信息ToolStripMenuItem.Visible = true;
	        	
	        	string fromid = workData.ContainsKey("FromID")?workData["FromID"]:"";
	        	string toid = workData.ContainsKey("ToID")?workData["ToID"]:"";
	        	// A work item with a recipient whose ReceiveState is "下发" offers withdraw; every
	        	// other non-deleted work item offers send.
	        	if (!string.IsNullOrEmpty(toid) && workData["ReceiveState"] == "下发")
	        	{
	        		this.撤回ToolStripMenuItem.Visible = true;
	        	} else
	        	{
	        		this.发送ToolStripMenuItem.Visible = true;
	        	}
	        	
	        }
        }
        /// <summary>
        /// Maps a state to its icon in imageList2, whose first six keys follow the same order. For
        /// example, "延迟" gives 3. Null or unknown text falls to the default 0, the same icon as
        /// "未开始".
        /// </summary>
        private int GetStateImageIndex(string workState)
        {
        	int imgIndex = 0;
        	switch (workState) {
        			case  "完成" :
        				imgIndex = 1;
        				break;
        			case  "未开始" :
        				imgIndex = 0;
        				break;
        			case  "进行中" :
        				imgIndex = 2;
        				break;
        			case  "延迟" :
        				imgIndex = 3;
        				break;
        			case  "暂停" :
        				imgIndex = 4;
        				break;
        			case  "取消" :
        				imgIndex = 5;
        				break;
        			default :
        				imgIndex = 0;
        				break;
        }
        	return imgIndex;
        }
        private void LoadWorkChildList(string workGUID)
        {
            var lstInfo = this.caldebexDataService.GetWorkChild(this.sqliteDBService, workGUID);
            // Builds one node per child, keyed by GUID, showing WorkContent. The returned
            // dictionary is what the loop below walks.
            var nodes = SolraTro.TreeListHelper.CListHelper.TreeShowObject(
                this.lstViewChildWorkList, lstInfo, new List<string> { "WorkContent" }, "GUID", "FatherGUID", 0);
            //
            foreach (string guid in nodes.Keys)
            {
            	var node = nodes[guid];
            	var info = node.Info as Dictionary<string, string>;
    
            	node.ImageIndex = node.SelectedImageIndex = this.GetStateImageIndex(info["WorkState"]);
            	//
                node.SubItems.Add("", 10);
            }
            this.lstViewChildWorkList.SelectedNode = null;
            this.lstViewChildWorkList.Invalidate();
            
            // Sized to fit the rows plus a 50-pixel margin. With the designer ItemHeight of 36,
            // three children give 3*36+50 = 158.
            this.panelWorkChildList.Height = nodes.Count*this.lstViewChildWorkList.ItemHeight+50;
        }
        private void LoadWorkTagList(string workGUID)
        {
        	this.tagWorkList.Tags.TagButtons.Clear();
        	//
        	var lstInfo = SolraTro.DB.CaldebexWorkService.GetWorkTag(this.sqliteDBService,CaldebexWorkService.WorkTagTable,workGUID);
        	// With no tags the panel collapses to zero height and hides. Otherwise it gets a fixed
        	// height of 86 pixels, however many tags there are.
        	if (lstInfo.Count<1)
        	{
        		this.panelWorkTagList.Height = 0;	
        		this.panelWorkTagList.Visible = false;
        	} else
        	{
        		foreach (var info in lstInfo) {
        			// The tag GUID is passed along because tagWorkList_TagDeleteClick reads the
        			// GUID back from the button's Tip when the tag is removed.
        			var btn = new TagButton(info["TagName"],info["GUID"],null);
        			this.tagWorkList.Tags.TagButtons.Add(btn);
		        }
	            this.tagWorkList.Invalidate();
	            this.panelWorkTagList.Height = 86;
	            this.panelWorkTagList.Visible = true;
	        }
        }
        
        private void LoadWorkAttachList(string workGUID)
        {
        	//
        	this.panelAttachList.Controls.Clear();
        	//
        	var lstInfo = this.sqliteDBService.GetDataInfo("UserWorkAttachment", "UserWorkListID", workGUID);
        	
        	// No rows hides the section. Otherwise the height is the header plus each row's height
        	// plus 1. For example, a 33-pixel header and two 30-pixel rows give 33+31+31 = 95.
        	if (lstInfo.Count < 1)
        	{
        		this.panelWorkAttachList.Height = 0;	
        		this.panelWorkAttachList.Visible = false;
        	} else
        	{
	        	//
	        	int height = 0;
	        	foreach (var info in lstInfo) {
	        		var uc = new UcAttach();
	        		// The whole attachment row goes into Tag; DownLoadAttach and DeleteAttach read
	        		// FileName, FileServerUrl and GUID back from it.
	        		uc.Tag = info;
	        		uc.FileName = info["FileName"];
	        		uc.FileSize = info["FileSize"];
	        		this.panelAttachList.Controls.Add(uc);
	        		uc.Dock = DockStyle.Top;
	        		uc.DownLoadAttach = DownLoadAttach;
	        		uc.DeleteAttach = DeleteAttach;
	        		height += uc.Height+1;
		        }
	        	this.panelWorkAttachList.Height = this.panelAttachHead.Height + height;
	        	this.panelWorkAttachList.Visible = true;
        	}
        }
         
        private void LoadWorkCommentList(string workGUID)
        {
         	//
        	this.panelCommentList.Controls.Clear();
         	//
        	var lstInfo = this.sqliteDBService.GetDataInfo("UserWorkComment", "UserWorkListID", workGUID);
        	//
        	if (lstInfo.Count < 1)
        	{
        		this.panelWorkCommentList.Height = 0;	
        		this.panelWorkCommentList.Visible = false;
        	} else
        	{
	        	//
	        	int height = 0;
	        	foreach (var info in lstInfo) {
	        		var uc = new UcComment();
	        		// Tag holds only the comment GUID as a string, which DeleteComment converts
	        		// back with ToString.
	        		uc.Tag = info["GUID"];
	        		uc.RecordUserName = info["UserName"];
	        		uc.RecordContent = info["CommentContent"];
	        		// Throws FormatException if CreatedAt is not a parsable date, which stops the
	        		// rest of the list from loading.
	        		uc.RecordTime = Convert.ToDateTime(info["CreatedAt"]);
	        		//设置图片
	        		uc.RecordImage = SolraTro.Service.SyncManage.GetUserImageIndex(info["UserID"]);
	        		//
	        		this.panelCommentList.Controls.Add(uc);
	        		uc.Dock = DockStyle.Top;
	        		uc.DeleteComment = DeleteComment;
	        		
	        		uc.lblContent.Text = info["CommentContent"];
	        		// The label's width is measured after its text is set. When it is wider than
	        		// the row minus 60 pixels, the row grows by 18 pixels, and that larger height
	        		// also feeds the panel total below.
	        		if (uc.lblContent.Width > (uc.Width - 60))
	        		{
	        			uc.Height += 18;
	        		}
	        		//
	        		height += uc.Height+1;
		        }
	        	this.panelWorkCommentList.Height = this.panelCommentHead.Height + height;
	        	this.panelWorkCommentList.Visible = true;
        	}
        }
        #endregion
        #region 任务操作
        public void DeleteWork()
        {
        	// Raises "Delete". RecoverWork and ClearWork below raise the same name, so a
        	// subscriber cannot tell the three apart by the type string.
        	CaldebexWorkService.DelWork(this.sqliteDBService,this.workData["GUID"]);
        	
        	if (this.workEdited != null)
        	{
        		this.workEdited("Delete",this.workData);
        	}
        }
        public void RecoverWork()
        {
        	CaldebexWorkService.RecoverWork(this.sqliteDBService,this.workData["GUID"]);
        	
        	if (this.workEdited != null)
        	{
        		this.workEdited("Delete",this.workData);
        	}
        }
        public void ClearWork()
        {
        	CaldebexWorkService.ClearWork(this.sqliteDBService,this.workData["GUID"]);
        	
        	if (this.workEdited != null)
        	{
        		this.workEdited("Delete",this.workData);
        	}
        }
		public void OpenType(List<string> lstWorkGUID=null)
		{
        	//
			FrmEditType frm = new FrmEditType(this.workData["GUID"],workData["WorkContent"]);
			// Null by default. A list supplied by the caller is handed to the form as LstWorkGUID
			// for it to use.
			frm.LstWorkGUID = lstWorkGUID;
        	// "UpdateType" is raised only when the dialog returns OK.
        	if (frm.ShowDialog() == DialogResult.OK)
        	{
        		if (this.workEdited != null)
        		{
        			this.workEdited("UpdateType",this.workData);
        		}
        	}
		}
		public void OpenTag(List<string> lstWorkGUID=null)
		{
        	FrmEditTag frm = new FrmEditTag(CaldebexWorkService.WorkTagTable,this.workData["GUID"],workData["WorkContent"]);
			frm.LstWorkGUID = lstWorkGUID;
        	if (frm.ShowDialog() == DialogResult.OK)
        	{
        		// Tags are reloaded from the database before the event is raised, so the panel
        		// already matches what the dialog saved.
        		this.LoadWorkTagList(this.workData["GUID"]);
        		
        		if (this.workEdited != null)
        		{
        			this.workEdited("UpdateTag",this.workData);
        		}
        	}
		}
        public void SetImportant(string important)
        {
        	// Setting the same value again is a no-op: nothing is written and no event is raised.
        	// The dictionary, database and event then follow in that order.
        	if (important == this.workData["Important"])return;
        	//
        	this.dplistWorkListImport.SelectedValue = important;
        	this.workData["Important"] = important;
        	CaldebexWorkService.SetWorkImportant(this.sqliteDBService,this.workData["GUID"],important);
        	//
        	if (this.workEdited != null)
        	{
        		this.workEdited("UpdateImportant",this.workData);
        	}
        }
        public void SetFinishState(string workState)
        {
        	// Same early-out as SetImportant. The dictionary is updated before the write, so the
        	// write reads the new state back from workData.
        	if (workState == this.workData["WorkState"])return;
        	//
        	this.workData["WorkState"] = workState;
        	CaldebexWorkService.SetWorkState(this.sqliteDBService,this.workData["GUID"],this.workData["WorkState"]);
        	//
        	if (this.workEdited != null)
        	{
        		this.workEdited("UpdateWorkState",this.workData);
        	}
        }
        public void SetWorkDate(string workDate,string workTime)
        {
        	// An empty date clears the picker. Otherwise a non-empty time is appended before
        	// DateTime.Parse, which throws on text it cannot parse.
        	if (workDate != "")
        	{
        		var datevalue = workDate;
        		//
        		if (workTime != "") datevalue = datevalue + " " + workTime;
        		this.dtWorkDay.EmptyValue = false;
        		this.dtWorkDay.Value = DateTime.Parse(datevalue);
        	} else
        	{
	        	this.dtWorkDay.Value = DateTime.Now;
	        	this.ucDtView.dtViewSelect.Value = DateTime.Now;
	        	this.ucDtView.UpdateDateTime(0,0);
	        	this.dtWorkDay.EmptyValue = true;
			}
        	//强制更新
        	Application.DoEvents();
        	//
        	this.workData["WorkDate"] = workDate;
        	this.workData["WorkTime"] = workTime;
        	// Date and time are written with two separate calls, both always made. An empty date
        	// also stores the empty time the clear button passes.
        	CaldebexWorkService.SetWorkDate(this.sqliteDBService,this.workData["GUID"],this.workData["WorkDate"]);
        	CaldebexWorkService.SetWorkTime(this.sqliteDBService,this.workData["GUID"],this.workData["WorkTime"]);
        	//
        	if (this.workEdited != null)
        	{
        		this.workEdited("UpdateInfo",this.workData);
        	}
        }
		#endregion

        #region 菜单事件
        void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteWork();
        }
        
        void 恢复ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RecoverWork();
        }
        
        void 彻底删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearWork();
        }
        
        void 发送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	var frm = new FrmRelase(workData["GUID"]);
        	// On OK, the row is read again from the database and that fresh dictionary is sent
        	// with "Release". workData itself is not replaced.
        	if (frm.ShowDialog() == DialogResult.OK)
        	{
        		//
        		var lstWork = this.sqliteDBService.GetDataInfo("UserWorkList", "GUID", workData["GUID"]);
        		if (lstWork.Count > 0)
        		{
        			if (this.workEdited != null)
        			{
        				this.workEdited("Release",lstWork[0]);
        			}
        		}
        	}
        }
         
        void 撤回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	//刷新一下数据
        	SolraTro.Service.SyncManage.UpdateFromServer(this.sqliteDBService);
        	//
        	var lstWork = this.sqliteDBService.GetDataInfo("UserWorkList", "GUID", workData["GUID"]);
        	if (lstWork.Count > 0)
        	{
        		var data = lstWork[0];
        		//
        		if (data["ReceiveState"] == "拒收")
        		{
        			MessageBox.Show("任务已经被拒收","提示");
        		} else
        		if (data["ReceiveState"] == "接收" || (data.ContainsKey("IsToWork") && !string.IsNullOrEmpty(data["IsToWork"])))
        		{
        			MessageBox.Show("任务已经被接收","提示");
        		} else
        		{
        			//
        			CaldebexWorkService.RebackWork(this.sqliteDBService,workData["GUID"],workData["ToID"]);
        		}
        	}
            // Runs whether or not the withdraw happened, so "Release" is raised with the stored
            // row even after a refusal message.
            lstWork = this.sqliteDBService.GetDataInfo("UserWorkList", "GUID", workData["GUID"]);
            if (lstWork.Count > 0)
            {
                if (this.workEdited != null)
                {
                    this.workEdited("Release", lstWork[0]);
                }
            }

        }
        void 分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	OpenType();
        }
        void 标签ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	OpenTag();
        }
        void 附件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	//
        	using (OpenFileDialog openDlg = new OpenFileDialog())
        	{
        		openDlg.Multiselect = true;
	        	if (openDlg.ShowDialog() == DialogResult.OK)
	        	{
	        		APICloudHelper api = new APICloudHelper();
		        	var files = openDlg.FileNames;
					// Every selected file is uploaded first. The returned server path is then
					// stored with the local full path, name, extension and byte length, linked to
					// this work item and the current user.
					if (files.Length == 0) return;
					//
					foreach (var filename in openDlg.FileNames) {
						string serverPath = api.Upload("file", filename);
						//
						var fi = new System.IO.FileInfo(filename);
						//上传文件
						var guid = CaldebexWorkService.AddWorkAttach(this.sqliteDBService, this.workData["GUID"], 
						        SolraTro.Service.SyncManage.userID, fi.FullName, fi.Name, fi.Extension, fi.Length.ToString(), serverPath);
						
					}
	        	}
		        //
		        this.LoadWorkAttachList(workData["GUID"]);
        	}
        }
        void 流转信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	var frm = new FrmWorkStateLog(SolraTro.Service.SyncManage.sqliteDBService,workData["GUID"],workData["WorkContent"]);
			frm.ShowDialog();
        }
        void 接收ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	
        }
        void 拒收ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        	
        }
        #endregion
        #region 用户事件
		void dplistWorkListImport_SelectedValueChanged(object sender, EventArgs e)
		{
        	// The empty value is the designer's initial SelectedValue, so a cleared selection
        	// writes nothing.
        	if (dplistWorkListImport.SelectedValue == "") return;
        	string important = this.dplistWorkListImport.SelectedValue;
			this.SetImportant(important);
		}
        void dpListFinishState_SelectedValueChanged(object sender, EventArgs e)
		{
        	if (dpListFinishState.SelectedValue == "") return;
        	string workState = this.dpListFinishState.SelectedValue;
			this.SetFinishState(workState);
		}
        
        void btnClearWorkDate_Click(object sender, EventArgs e)
		{
    		if (!this.dtWorkDay.EmptyValue)this.dtWorkDay.EmptyValue = true;
        	// EmptyValue is set before the call so the picker shows its empty text.
        	// SetWorkDate("","") then stores empty date and time.
        	this.dtWorkDay.AutoDropDown();
			this.SetWorkDate("","");
		}
        void btnOKWorkDate_Click(object sender, EventArgs e)
		{
        	if (this.dtWorkDay.EmptyValue)this.dtWorkDay.EmptyValue = false;
        	this.dtWorkDay.AutoDropDown();
        	//
        	var datevalue = ucDtView.dtViewSelect.Value.ToString("yyyy-MM-dd");
        	var timevalue = "";
        	// Time is kept only when hour setting is on and the time is not midnight. For example,
        	// 15:04 on 2016-05-05 gives ("2016-05-05","15:04"), while 00:00 gives
        	// ("2016-05-05",""). The five-character "HH:mm" form is the length LoadWorkInfo
        	// accepts.
        	if (ucDtView.dtViewSelect.EnableHourSet && (ucDtView.dtViewSelect.Value.Hour != 0 || ucDtView.dtViewSelect.Value.Minute != 0))
        	{
        		timevalue = ucDtView.dtViewSelect.Value.ToString("HH:mm");
        	}
        	//
			this.SetWorkDate(datevalue,timevalue);
		}
		void dtViewSelectWorkDate_DateValueChanged(object sender, DateTime oldValue)
		{
			
		}

        void txtWorkListTitle_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return commits the title. Unchanged text is ignored, and any other key just
            // edits the box.
            if (e.KeyCode == Keys.Return)
            {
            	//
                var v = this.txtWorkListTitle.Text;
                if (this.workData["WorkContent"] == v)return;
                //
                this.workData["WorkContent"] = v;
                CaldebexWorkService.SetWorkContent(this.sqliteDBService,this.workData["GUID"],v);
        		//
        		if (this.workEdited != null)
        		{
        			this.workEdited("UpdateContent",this.workData);
        		}
           }
        }		
		#endregion
        #region 子任务
		void btnAddChildWork_Click(object sender, EventArgs e)
        {
            // Grows the panel by one row plus 2 pixels before the row exists.
            this.panelWorkChildList.Height += lstViewChildWorkList.ItemHeight+2;
            //
            var workContent = "新建子任务";
            // This local workData hides the field. It holds the new child's row, with content
            // "新建子任务" and this work item's GUID as its parent, and it is what the event below
            // receives.
            var workData = CaldebexWorkService.AddWorkData(this.sqliteDBService,SolraTro.Service.SyncManage.userID, workContent, "",this.workData["GUID"],"0");
            
            var node = SolraTro.TreeListHelper.CListHelper.TreeAddObject(this.lstViewChildWorkList,workData,new List<string> { "WorkContent" }, "GUID", "FatherGUID", 0);
            node.SubItems.Add("", 10);
            this.lstViewChildWorkList.SelectedNode = node;
            node.Selected = true;
            this.lstViewChildWorkList.Invalidate();
            // Opens the new node for inline editing; the renamed text is saved through
            // lstViewChildWorkList_NodeEdited.
            this.lstViewChildWorkList.EditNode(node, true);

            // The event is raised only when the new node's Index is 0.
            if (node.Index == 0 && this.workEdited != null)
        	{
        		this.workEdited("AddChildWork",workData);
        	}
        }

        void lstViewChildWorkList_NodeEdited(object sender, TreeListNode e)
        {
        	// Uses the selected node rather than e, and stops if that node has no Info or is no
        	// longer in the list. The new text itself comes from e.Text.
        	var node = this.lstViewChildWorkList.SelectedNode;
            if (node == null || node.Info == null) return;
            if (this.lstViewChildWorkList.Nodes.IndexOf(node) < 0) return;
            var info = node.Info as Dictionary<string, string>;
            //
            if (info["WorkContent"]==e.Text)return;
            //
            info["WorkContent"] = e.Text;
            CaldebexWorkService.SetWorkContent(this.sqliteDBService,info["GUID"],e.Text);

            if (node.Index == 0 && this.workEdited != null)
            {
            	this.workEdited("UpdateChildWork",info);
            }
        }

        void lstViewChildWorkList_ImageMouseClick(object sender, TreeListNode e, int columnIndex)
        {
            var node = this.lstViewChildWorkList.SelectedNode;
            if (node == null || node.Info == null) return;
            var info = node.Info as Dictionary<string, string>;
            // Column 0 is the state icon and column 1 is the close icon added in
            // LoadWorkChildList.
            if (columnIndex == 0)
            {
                var oldState = info["WorkState"];
                var frm = new FrmSelectState();
                frm.StartPosition = FormStartPosition.Manual;
                var loc = this.LocationOnClient(lstViewChildWorkList);
                // The picker opens at a fixed 60/50-pixel offset from the list's position computed
                // by LocationOnClient.
                frm.Location = new Point(loc.X + 60,loc.Y + 50);
                frm.WorkState = oldState;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                	if (frm.WorkState != oldState)
                	{
                		info["WorkState"] = frm.WorkState;
		                CaldebexWorkService.SetWorkState(this.sqliteDBService,info["GUID"],info["WorkState"]);
		                node.ImageIndex =  this.GetStateImageIndex(info["WorkState"]);
		                this.lstViewChildWorkList.Invalidate();
                	}
                }
            } else
            if (columnIndex == 1)
            {
            	// Uses the same ClearWork call as the permanent-delete menu item, then drops the
            	// node and shrinks the panel by one row plus 2 pixels.
            	CaldebexWorkService.ClearWork(this.sqliteDBService,info["GUID"]);
            	TreeListHelper.CListHelper.TreeNodeDelete(this.lstViewChildWorkList,node);
            	this.lstViewChildWorkList.SelectedNode = null;
            	this.panelWorkChildList.Height -= this.lstViewChildWorkList.ItemHeight+2;

            	if (node.Index == 0 && this.workEdited != null)
	            {
	            	this.workEdited("DeleteChildWork",info);
	            }
            }
        }		        
        void lstViewChildWorkList_NodeMouseClick(object sender, TreeListNode e)
        {
        }
        #endregion
		#region 标签列表
		void tagWorkList_TagDeleteClick(object sender, EventArgs e)
		{
			var btn = sender as TagButton;
			if (btn != null)
			{
				// The tag GUID is held in Tip, so an empty Tip has no database link to remove.
				// Only the link between this work item and the tag is deleted.
				if (btn.Tip == "") return;	
				var tagGUID = btn.Tip;
				CaldebexWorkService.DelWorkInTag(this.sqliteDBService,CaldebexWorkService.WorkTagTable,this.workData["GUID"],tagGUID);
				
				this.tagWorkList.RemoveTagButton(btn);
				if (this.workEdited != null)
				{
					this.workEdited("UpdateTag",workData);
				}
			}
		}
		void tagWorkList_TagAddClick(object sender, EventArgs e)
		{
			// Reuses the tag menu handler, which opens FrmEditTag without a GUID list.
			this.标签ToolStripMenuItem_Click(null,null);
		}
		#endregion
		#region 评论
		private void UpdateCommentInsert()
		{
			// Placeholder text shown in light gray. txtComment_Enter clears it on focus, so the
			// empty check in txtComment_KeyDown sees only what the user typed.
			this.txtComment.Text = "添加评论,按Enter发布";
			this.txtComment.TxtLineText.ForeColor = Color.LightGray;
		}
		void txtComment_Leave(object sender, EventArgs e)
		{
			// Any unsent text is replaced by the placeholder whenever the box loses focus.
			this.UpdateCommentInsert();
		}
		void txtComment_Enter(object sender, EventArgs e)
		{
			this.txtComment.Text = "";
			this.txtComment.TxtLineText.ForeColor = Color.Black;
		}
		//
		void txtComment_KeyDown(object sender, KeyEventArgs e)
		{
		    // Return posts the comment for the current user, reloads the whole list so the new row
		    // and panel height appear, empties the box, and moves focus away and back to the inner
		    // text box.
		    if (e.KeyCode == Keys.Return)
		    {
				if (string.IsNullOrEmpty(this.txtComment.Text)) return;
				var contentid = SolraTro.DB.CaldebexWorkService.AddWorkComment(this.sqliteDBService,SolraTro.Service.SyncManage.userID,SolraTro.Service.SyncManage.userName,this.txtComment.Text,this.workData["GUID"]);
		        
		        this.LoadWorkCommentList(this.workData["GUID"]);
		        this.txtComment.Text = "";
		        this.panelCommentList.Focus();
		        this.txtComment.TxtLineText.Focus();
		    }
		}
		private void DownLoadAttach(UcAttach ucAttach)
		{
			var attachInfo = ucAttach.Tag as Dictionary<string,string>;
			// Does nothing unless the row has a server URL. The file is saved into the chosen
			// folder under its stored FileName.
			if (attachInfo.ContainsKey("FileServerUrl") && !string.IsNullOrEmpty(attachInfo["FileServerUrl"]))
			{
				var serverFilename = attachInfo["FileServerUrl"];
				//
                using (FolderBrowserDialog fileDlg = new FolderBrowserDialog())
                {
                    if (fileDlg.ShowDialog() == DialogResult.OK)
                    {
                    	string outputPath = fileDlg.SelectedPath;
                    	string filename = attachInfo["FileName"];
                    	//
                    	var localFilename = Path.Combine(outputPath, filename);
                    	//
                    	SolraTro.Service.HttpFileManage.DeownloadFile(localFilename,serverFilename);
	                    // Shown as soon as DeownloadFile returns.
	                    MessageBox.Show("下载完成", "提示");
                    }
                }   
			}
		}
		private void DeleteAttach(UcAttach ucAttach)
		{
			var attachInfo = ucAttach.Tag as Dictionary<string,string>;
			
			// The database row is deleted first. Removing the control afterwards is skipped if the
			// row is no longer in the panel.
			SolraTro.DB.CaldebexWorkService.DeleteWorkAttach(this.sqliteDBService,attachInfo["GUID"]);
			
			if (this.panelAttachList.Controls.Contains(ucAttach))
			{
				this.panelAttachList.Controls.Remove(ucAttach);
				// Shrinks by the row height only, while loading counted each row as Height+1. When
				// the last row goes, the section stays visible at about its header height.
				this.panelWorkAttachList.Height -= ucAttach.Height;
			}
		}
		private void DeleteComment(UcComment ucComment)
		{
			var commentGUID = ucComment.Tag.ToString();
			
			// Same order as DeleteAttach: delete the database row, then remove the control and
			// subtract its height.
			SolraTro.DB.CaldebexWorkService.DeleteWorkComment(this.sqliteDBService,commentGUID);
			
			if (this.panelCommentList.Controls.Contains(ucComment))
			{
				this.panelCommentList.Controls.Remove(ucComment);
				this.panelWorkCommentList.Height -= ucComment.Height;
			}
		}
		#endregion
        /// <summary>
        /// Adds the Location of c and of each ancestor, stopping at the control with no parent and
        /// leaving out that control's own Location. The result is c's offset within the top-level
        /// container's client area.
        /// </summary>
        Point LocationOnClient(Control c)
        {
            var p = new Point(0, 0);
            for (; c.Parent != null; c = c.Parent)
                p.Offset(c.Location);
            return p;
        }
		
        void btnWorkContext_Click(object sender, EventArgs e)
        {
        	// Opens the menu just below the button, with a 2-pixel gap.
        	this.contextMenuWork.Show(this.btnWorkContext,new Point(0,this.btnWorkContext.Height+2));
        }
        void txtComment_Click(object sender, EventArgs e)
        {
        	// The designer starts the comment box with ShowTextBox false; the first click turns
        	// the inner text box on.
        	if (!this.txtComment.ShowTextBox) this.txtComment.ShowTextBox = true;	
        }
	}
}
