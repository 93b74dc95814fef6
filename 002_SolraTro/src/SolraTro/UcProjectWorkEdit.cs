/*
 * Shows and edits one task record inside a WinForms user control. LoadWorkInfo takes a project
 * GUID and a task dictionary, looks up that project's SQLite service, and fills the status,
 * priority, date, title, child tasks, tags, attachments and comments from them. Each edit is
 * written to that database through CaldebexWorkService or the work data service. After the write,
 * if the host has attached workEdited, it is raised with a type string and a dictionary. The
 * workData dictionary is held by reference and changed in place before each write, so LoadWorkInfo
 * must run before any other member is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JsmPublicControl;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.DB;
using SolraTro.Service;
using Newtonsoft.Json.Linq;
using SolraTro.TreeListHelper;
using APICloudManage;
using System.IO;

namespace SolraTro
{
    public class UcProjectWorkEdit : UserControl
    {
        /// <summary>
        /// Raised after each change with one of these type strings: "Delete", "UpdateType",
        /// "UpdateTag", "UpdateImportant", "UpdateWorkState", "UpdateInfo", "Release",
        /// "UpdateContent", "AddChildWork", "UpdateChildWork" or "DeleteChildWork". "Release"
        /// carries a row freshly read from UserWorkList. The child events carry the child's own
        /// dictionary, and the rest carry workData itself.
        /// </summary>
        public WorkEditDelegate workEdited = null;    //任务编辑的事件代理
        public delegate void WorkEditDelegate(string type, Dictionary<string, string> workData);   //任务编辑的类型

        /// <summary>
        /// Stays "" until LoadWorkInfo runs, and the send-permission check is skipped while it is
        /// empty.
        /// </summary>
        private string projectGUID = "";    //详情任务 GUID
        /// <summary>
        /// Null until LoadWorkInfo resolves it from projectGUID; every load, edit and menu handler
        /// goes through this handle.
        /// </summary>
        private SqliteDBService sqliteDBService;   //数据库连接
        /// <summary>
        /// Built once in the constructor with the user ID current at that moment, and used only to
        /// read child tasks.
        /// </summary>
        private CaldebexWorkData caldebexDataService = null;   //任务数据服务

        /// <summary>
        /// Drop-down content of dtWorkDay; its OK and Clear buttons drive SetWorkDate.
        /// </summary>
        private UcDateTimeView ucDtView = null;    //工作日期
        /// <summary>
        /// The caller's dictionary, stored by reference rather than copied, so the updates made in
        /// the Set methods and the title handler are visible to the host as well.
        /// </summary>
        private Dictionary<string, string> workData = null;   //任务数据

        public UcProjectWorkEdit()
        {
            // Must run first, because dtWorkDay, txtComment and panelWorkTagList are created
            // inside InitializeComponent and are used just below.
            InitializeComponent();
            Color foreDateColor = Color.FromArgb(81, 107, 193);
            dtWorkDay.ForeColor = foreDateColor;
            dtWorkDay.Cursor = Cursors.Hand;
            // The date view is built here and handed to the picker as its drop-down, so its value
            // and buttons are wired in code rather than in the designer.
            ucDtView = new UcDateTimeView();
            dtWorkDay.InitTimeControl(ucDtView);
            ucDtView.dtViewSelect.DateValueChanged += dtViewSelectWorkDate_DateValueChanged;
            ucDtView.btnOK.Click += btnOKWorkDate_Click;
            ucDtView.btnClear.Click += btnClearWorkDate_Click;
            // The tag list is created here, not in InitializeComponent, and filled later by
            // LoadWorkTagList; its add button leads to OpenTag and its delete button removes one
            // tag.
            tagWorkList = new TagListView();//标签
            this.panelWorkTagList.Controls.Add(tagWorkList);
            tagWorkList.Dock = DockStyle.Fill;
            tagWorkList.BorderStyle = BorderStyle.None;
            tagWorkList.BackColor = Color.White;
            tagWorkList.TagAddClick += this.tagWorkList_TagAddClick;
            tagWorkList.TagDeleteClick += this.tagWorkList_TagDeleteClick;
            //设置评论框
            this.txtComment.TxtLineText.KeyDown += this.txtComment_KeyDown;
            this.txtComment.TxtLineText.Enter += this.txtComment_Enter;
            this.txtComment.TxtLineText.Leave += this.txtComment_Leave;

            this.caldebexDataService = new CaldebexWorkData(SyncManage.userID);
        }

        private void UcWorkEdit_Load(object sender, EventArgs e)
        {     

        }

        //加载详情任务
        public void LoadWorkInfo(string projectGUID, Dictionary<string, string> workData)
        {
            // projectGUID is stored before the null checks, so a failed lookup still replaces the
            // project but keeps the previous workData and screen contents.
            this.projectGUID = projectGUID;
            this.sqliteDBService = CaldebexProjectData.GetSqlliteDBService(this.projectGUID);
            if (sqliteDBService == null) return;
            if (workData == null) return;
            // From here on, these keys must be present: WorkState, Important, WorkContent, GUID
            // and IsDelete (plus ReceiveState when ToID is set); a missing key throws
            // KeyNotFoundException. WorkDate, WorkTime, FromID and ToID are optional.
            this.workData = workData;
            //显示工作状态
            this.dpListFinishState.SelectedValueSet = workData["WorkState"];
            //显示工作时间
            string workDate = workData.ContainsKey("WorkDate") ? workData["WorkDate"] : "";
            // A time is appended only when it is exactly five characters long, the "HH:mm" form
            // written by btnOKWorkDate_Click. For example, "yyyy-MM-dd" plus "09:30" parses as
            // 9:30 on that day, while a time of "9:30" is ignored and the value parses as
            // midnight.
            string workTime = workData.ContainsKey("WorkTime") ? workData["WorkTime"] : "";
            if (!string.IsNullOrEmpty(workDate))
            {
                string timeSrt = workDate;
                if(!string.IsNullOrEmpty(workTime) && workTime.Length == 5)
                {
                    timeSrt = timeSrt + " " + workTime;
                }
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read.
                DateTime workDateTime = Convert.ToDateTime(timeSrt);
                this.dtWorkDay.EmptyValue = false;
                this.dtWorkDay.Value = workDateTime;
                this.ucDtView.dtViewSelect.Value = workDateTime;
                // The drop-down view is kept in step with the picker so that reopening it shows
                // the stored hour and minute.
                this.ucDtView.UpdateDateTime(workDateTime.Hour, workDateTime.Minute);
            }
            else
            {
                // With no date, the picker still gets a real value, now, but EmptyValue is set
                // last so that the empty text is what shows.
                this.dtWorkDay.Value = DateTime.Now;
                this.ucDtView.dtViewSelect.Value = DateTime.Now;
                this.ucDtView.UpdateDateTime(0, 0);
                this.dtWorkDay.EmptyValue = true;
            }
            //设置工作优先级
            this.dplistWorkListImport.SelectedValueSet = workData["Important"];
            //显示工作内容
            this.txtWorkListTitle.Text = workData["WorkContent"];
            //显示子任务
            LoadWorkChildList(workData["GUID"]);
            //显示标签
            LoadWorkTagList(workData["GUID"]);
            //显示附件
            LoadWorkAttachList(workData["GUID"]);
            //显示评论
            LoadWorkCommentList(workData["GUID"]);

            //菜单隐藏
            foreach(ToolStripItem t in this.contextMenuWork.Items)
            {
                // Every menu entry is hidden first, and only the ones set visible below are shown
                // again. The attachment, type and tag entries and the first separator are not
                // re-shown here.
                t.Visible = false;
            }
            if ((workData["IsDelete"]) == "1") //删除之后无法操作
            {
                // A deleted task disables the whole info panel (children, tags, attachments and
                // comments), leaving only restore and permanent delete in the menu.
                this.panelWorkInfo.Enabled = false;
                this.恢复ToolStripMenuItem.Visible = true;
                this.彻底删除ToolStripMenuItem.Visible = true;
            }
            else
            {
                this.toolStripSeparator02.Visible = true;
                this.删除ToolStripMenuItem.Visible = true;
                this.流转信息ToolStripMenuItem.Visible = true;
                string fromID = workData.ContainsKey("FromID") ? workData["FromID"] : "";
                string toID = workData.ContainsKey("ToID") ? workData["ToID"] : "";
                // ReceiveState is read only when toID is non-empty, thanks to short-circuit
                // evaluation. Withdraw is offered only for a task already handed to someone and
                // still in the "下发" state; every other case offers send instead.
                if(!string.IsNullOrEmpty(toID) && workData["ReceiveState"] == "下发")
                {
                    this.撤回ToolStripMenuItem.Visible = true;
                }
                else
                {
                    this.发送ToolStripMenuItem.Visible = true;
                }
            }
        }
        //获取状态的图片的index
        private int GetStateImageIndex(string workState)
        {
            // The indexes follow the key order of imageList2: 0 is 未开始, 1 完成, 2 进行中, 3 延迟, 4 暂停
            // and 5 取消. Any other text, null included, falls to 0.
            int imageIndex = 0;                                //图片id
            switch (workState)
            {
                case "完成":
                    imageIndex = 1;
                    break;
                case "未开始":
                    imageIndex = 0;
                    break;
                case "进行中":
                    imageIndex = 2;
                    break;
                case "延迟":
                    imageIndex = 3;
                    break;
                case "暂停":
                    imageIndex = 4;
                    break;
                case "取消":
                    imageIndex = 5;
                    break;
                default:
                    imageIndex = 0;
                    break;
            }
            return imageIndex;
        }
        //显示子任务列表
        private void LoadWorkChildList(string workGUID)
        {
            // Child rows come from the work data service, and TreeShowObject builds nodes keyed by
            // GUID, nested by FatherGUID, with WorkContent as the displayed column.
            List<Dictionary<string, string>> workChildList = this.caldebexDataService.GetWorkChild(sqliteDBService, workGUID);
            Dictionary<string, TreeListNode> nodeDic = CListHelper.TreeShowObject(this.lstViewChildWorkList, workChildList, new List<string>() { "WorkContent" }, "GUID", "FatherGUID", 0);
            foreach (string guid in nodeDic.Keys)
            {
                TreeListNode node = nodeDic[guid];
                Dictionary<string, string> info = node.Info as Dictionary<string, string>;
                // Each node's Info holds its source dictionary, which the edit and click handlers
                // later read and change.
                node.ImageIndex = node.SelectedImageIndex = GetStateImageIndex(info["WorkState"]); 
                // Adds the second column's image, index 10 of imageList2 (close.png), which
                // ImageMouseClick treats as the delete button when it is clicked as column 1.
                node.SubItems.Add("", 10);
            }
            this.lstViewChildWorkList.SelectedNode = null;
            this.lstViewChildWorkList.Invalidate();
            // The height grows with the node count at 36 pixels per row from the designer, plus
            // 50. Three children give 3*36+50 = 158, and none gives 50.
            this.panelWorkChildList.Height = nodeDic.Count*this.lstViewChildWorkList.ItemHeight + 50;
        }
        //显示标签列表
        private void LoadWorkTagList(string workGUID)
        {
            // The old buttons are cleared before the query, so an empty result leaves the list
            // blank as well as hidden.
            this.tagWorkList.Tags.TagButtons.Clear();
            List<Dictionary<string, string>> workTagList = CaldebexWorkService.GetWorkTag(this.sqliteDBService, CaldebexWorkService.WorkTagTable, workGUID);
            if (workTagList.Count < 1)
            {
                // With no tags, the panel collapses to zero height; otherwise it uses the fixed
                // 86-pixel height set below, whatever the tag count.
                panelWorkTagList.Height = 0;
                panelWorkTagList.Visible = false;
                return;
            }
            //编写分类标签
            foreach (Dictionary<string, string> workDicTag in workTagList)
            {
                TagButton bt = new TagButton(workDicTag["TagName"], workDicTag["GUID"], null);
                this.tagWorkList.Tags.TagButtons.Add(bt);
            }
            this.tagWorkList.Invalidate();
            panelWorkTagList.Height = 86;
            panelWorkTagList.Visible = true;
        }
        //显示附件列表
        private void LoadWorkAttachList(string workGUID)
        {
            // Old attachment controls are removed first so that reloading after an upload does not
            // duplicate entries.
            this.panelAttachList.Controls.Clear();
            List<Dictionary<string, string>> workAttachList = this.sqliteDBService.GetDataInfo("UserWorkAttachment", "UserWorkListID", workGUID);
            if (workAttachList.Count < 1)
            {
                panelWorkAttachList.Height = 0;
                panelWorkAttachList.Visible = false;
                return;
            }
            int attachHeight = 0;
            foreach (Dictionary<string, string> attachData in workAttachList)
            {
                UcAttach ucAttach = new UcAttach();
                // The whole row is kept on the control, so DownLoadAttach and DeleteAttach can
                // read FileServerUrl, FileName and GUID from it.
                ucAttach.Tag = attachData;
                ucAttach.FileName = attachData["FileName"];
                ucAttach.FileSize = attachData["FileSize"];
                this.panelAttachList.Controls.Add(ucAttach);
                ucAttach.Dock = DockStyle.Top;
                ucAttach.DownLoadAttach = DownLoadAttach;
                ucAttach.DeleteAttach = DeleteAttach;
                // The 1 is added per row on top of each control's height. With two rows of height
                // 30, the panel becomes 33 (header) + 62 = 95.
                attachHeight += ucAttach.Height + 1;
            }
            panelWorkAttachList.Height = this.panelAttachHead.Height + attachHeight;
            panelWorkAttachList.Visible = true;
        }
        //显示评论列表
        private void LoadWorkCommentList(string workGUID)
        {
            // Comments are rebuilt from the UserWorkComment rows linked through UserWorkListID,
            // after the old controls are cleared.
            this.panelCommentList.Controls.Clear();
            List<Dictionary<string, string>> workCommentList = this.sqliteDBService.GetDataInfo("UserWorkComment", "UserWorkListID", workGUID);
            if (workCommentList.Count < 1)
            {
                panelWorkCommentList.Height = 0;
                panelWorkCommentList.Visible = false;
                return;
            }
            int commentHeight = 0;
            foreach (Dictionary<string, string> commentData in workCommentList)
            {
                UcComment ucComment = new UcComment();
                // Only the GUID string is stored as the Tag here, unlike attachments;
                // DeleteComment reads it back with ToString.
                ucComment.Tag = commentData["GUID"];
                ucComment.RecordUserName = commentData["UserName"];
                ucComment.RecordContent = commentData["CommentContent"];
                // CreatedAt must be text that Convert.ToDateTime can parse, or building the list
                // throws.
                ucComment.RecordTime = Convert.ToDateTime(commentData["CreatedAt"]);
                ucComment.RecordImage = SyncManage.GetUserImageIndex(commentData["UserID"]);
                this.panelCommentList.Controls.Add(ucComment);
                ucComment.Dock = DockStyle.Top;
                ucComment.DeleteComment = DeleteComment;
                commentHeight += ucComment.Height + 1;
            }
            // The height is worked out as for attachments: header height plus each comment's
            // height plus 1.
            panelWorkCommentList.Height = this.panelCommentHead.Height + commentHeight;
            panelWorkCommentList.Visible = true;
        }

        //删除工作
        public void DeleteWork()
        {
            // The host learns of the change only through the "Delete" event; the control itself
            // does not reload or disable anything here.
            CaldebexWorkService.DelWork(this.sqliteDBService, workData["GUID"]);
            if (this.workEdited != null)
            {
                workEdited("Delete", workData);
            }
        }

        //恢复工作
        public void RecoverWork()
        {
            // Restoring reports the same "Delete" type as deleting, so the host cannot tell the
            // two apart by the type string alone.
            CaldebexWorkService.RecoverWork(this.sqliteDBService, workData["GUID"]);
            if (this.workEdited != null)
            {
                workEdited("Delete", workData);
            }
        }
        //清除工作
        public void ClearWork()
        {
            // Permanent removal also raises "Delete", with the same workData payload.
            CaldebexWorkService.ClearWork(this.sqliteDBService, workData["GUID"]);
            if (this.workEdited != null)
            {
                workEdited("Delete", workData);
            }
        }

        //打开分类列表
        public void OpenType(List<string> lstWorkGUID=null)
        {
            // lstWorkGUID is handed to the dialog unchanged, null by default. The control does not
            // redraw anything after OK; it only raises "UpdateType" for the host.
            FrmEditType frm = new FrmEditType(workData["GUID"], workData["WorkContent"]);
            frm.LstWorkGUID = lstWorkGUID;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //重新显示分类列表
                if (this.workEdited != null)
                {
                    workEdited("UpdateType", workData);
                }
            }
        }
        //打开标签
        public void OpenTag(List<string> lstWorkGUID=null)
        {
            // Unlike OpenType, a confirmed tag dialog reloads the local tag list before raising
            // "UpdateTag".
            FrmEditTag frm = new FrmEditTag(CaldebexWorkService.WorkTagTable, workData["GUID"], workData["WorkContent"]);
            frm.LstWorkGUID = lstWorkGUID;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //重新显示标签列表
                LoadWorkTagList(workData["GUID"]);
                if (this.workEdited != null)
                {
                    workEdited("UpdateTag", workData);
                }
            }
        }
        /// <summary>
        /// Sets the priority, value "0" to "3" per the drop-down items, and writes it to the
        /// database.
        /// </summary>
        public void SetImportant(string important)
        {
            // The equality guard makes repeating the current value a no-op, with no database write
            // and no event. The drop-down change handler relies on this when LoadWorkInfo sets the
            // same value.
            if (important == this.workData["Important"]) return;
            // The drop-down is updated first, then workData, then the database, so a caller other
            // than the drop-down still sees the icon change.
            dplistWorkListImport.SelectedValue = important;
            this.workData["Important"] = important;
            CaldebexWorkService.SetWorkImportant(this.sqliteDBService, workData["GUID"], this.workData["Important"]);
            if (this.workEdited != null)
            {
                workEdited("UpdateImportant", this.workData);
            }
        }
        //更新完成状态
        public void SetFinishState(string workState)
        {
            // The guard compares against workData, so a selection equal to the loaded state writes
            // nothing. The status drop-down is not changed here, because its own handler is the
            // caller.
            if (workState == this.workData["WorkState"]) return;
            this.workData["WorkState"] = workState;
            CaldebexWorkService.SetWorkState(this.sqliteDBService, workData["GUID"], this.workData["WorkState"]);
            if (this.workEdited != null)
            {
                workEdited("UpdateWorkState", this.workData);
            }
        }
        
        //设置工作日期
        public void SetWorkDate(string workDate, string workTime)
        {
            // Only the picker is updated in the dated branch; ucDtView keeps whatever the user
            // chose, which is where this value came from in btnOKWorkDate_Click.
            if (workDate != "")
            {
                string workEndDate = workDate;
                if(workTime != "")
                    workEndDate=workEndDate + " " + workTime; 
                this.dtWorkDay.EmptyValue = false;
                this.dtWorkDay.Value = DateTime.Parse(workEndDate);
            }
            else
            {
                this.dtWorkDay.Value = DateTime.Now;
                this.ucDtView.dtViewSelect.Value = DateTime.Now;
                this.ucDtView.UpdateDateTime(0, 0);
                this.dtWorkDay.EmptyValue = true;
            }
            // Lets pending window messages, such as the closing drop-down's repaint, run before
            // the database writes.
            Application.DoEvents();
            // Date and time are stored as two separate strings, and a cleared date stores "" for
            // both.
            this.workData["WorkDate"] = workDate;
            this.workData["WorkTime"] = workTime;
            CaldebexWorkService.SetWorkDate(this.sqliteDBService, this.workData["GUID"], this.workData["WorkDate"]);
            CaldebexWorkService.SetWorkTime(this.sqliteDBService, this.workData["GUID"], this.workData["WorkTime"]);
            if (this.workEdited != null)
            {
                // The host receives "UpdateInfo" for date changes, with workData already holding
                // the new strings.
                workEdited("UpdateInfo", this.workData);
            }
        }

        #region 菜单

        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteWork();
        }

        private void 恢复ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RecoverWork();
        }

        private void 彻底删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearWork();
        }

        private void 发送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The permission check runs only when a project GUID is set, and it fetches a fresh
            // database service for it rather than reusing sqliteDBService.
            if (this.projectGUID != ""
                && (!RightManage.CheckRight(CaldebexProjectData.GetSqlliteDBService(projectGUID),
                RightManage.Right_ReleaseWork, projectGUID, SyncManage.userID)))
            {
                MessageBox.Show("没有权限在该项目下【下达事务】");
                return;
            }
            // The dialog works on the same database handle and task GUID; this control does not
            // update workData after it closes.
            FrmRelaseProjectWork frm = new FrmRelaseProjectWork(this.sqliteDBService, workData["GUID"]);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //获取发送的数据
                List<Dictionary<string, string>> workList = this.sqliteDBService.GetDataInfo("UserWorkList", "GUID", workData["GUID"]);
                if (workList.Count > 0)
                {
                    if (this.workEdited != null)
                    {
                        workEdited("Release", workList[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Pulls back a task that was sent, unless the receiver has already answered.
        /// </summary>
        private void 撤回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //获取发送的数据
            List<Dictionary<string, string>> workList = this.sqliteDBService.GetDataInfo("UserWorkList", "GUID", workData["GUID"]);
            if (workList.Count > 0)
            {
                Dictionary<string, string> workState = workList[0];
                // A rejected task, an accepted task, or one with a non-empty IsToWork all stop the
                // withdrawal with a message, before anything is written.
                if (workState["ReceiveState"] == "拒收")
                {
                    MessageBox.Show("任务已经被拒收");
                    return;
                }
                else if (workState["ReceiveState"] == "接收" || (workState.ContainsKey("IsToWork")&& !string.IsNullOrEmpty(workState["IsToWork"])))
                {
                    MessageBox.Show("任务已经被接收");
                    return;
                }
                // ToID must be present in workData here; it is passed along with the GUID.
                CaldebexWorkService.RebackWork(this.sqliteDBService, workData["GUID"], workData["ToID"]);
            }
            // This second read runs even when the first found no row, so "Release" is raised
            // whenever the task row exists afterwards.
            workList = this.sqliteDBService.GetDataInfo("UserWorkList", "GUID", workData["GUID"]);
            if (workList.Count > 0)
            {
                if (this.workEdited != null)
                {
                    workEdited("Release", workList[0]);
                }
            }
        }

        private void 分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenType();
        }

        private void 标签ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenTag();
        }
        
        private void 附件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog op = new OpenFileDialog())
            {
                // Several files can be chosen at once, and each one is uploaded and recorded in
                // turn.
                op.Multiselect = true;
                if (op.ShowDialog() == DialogResult.OK)
                {
                    APICloudHelper serverHelper = new APICloudHelper();
                    string[] files = op.FileNames;
                    // Returning here also skips the attachment reload at the end.
                    if (files.Length == 0) return;
                    foreach (string localAddress in op.FileNames)
                    {
                        //上传文件
                        string serverPath = serverHelper.Upload("file", localAddress);
                        System.IO.FileInfo info = new FileInfo(localAddress);
                        CaldebexWorkService.AddWorkAttach(this.sqliteDBService, workData["GUID"],
                        SyncManage.userID, info.FullName, info.Name, info.Extension, info.Length.ToString(),
                        serverPath);
                    }
                }

                // The reload sits outside the OK branch, so it also runs when the dialog is
                // cancelled.
                LoadWorkAttachList(workData["GUID"]);
            }
        }

        private void 流转信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmWorkStateLog frm = new FrmWorkStateLog(this.sqliteDBService, workData["GUID"], workData["WorkContent"]);
            // The dialog receives the current title and top-level child titles as the JSON built
            // by GetVerInfo.
            frm.NowCotentInfo = GetVerInfo();
            frm.ShowDialog();
        }

        private void 接收ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 拒收ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 结束

        /// <summary>
        /// Builds a JSON snapshot of the title and the top-level child node texts. Title "A" with
        /// children "B" and "C" gives {"Content":"A","ChildContent":["B","C"]}, formatted with
        /// indentation by JObject.ToString.
        /// </summary>
        private string GetVerInfo()
        {
            JObject json = new JObject();
            JArray arrChildContent = new JArray();

            // Only the list's top-level Nodes collection is walked, so nested child nodes are not
            // included.
            foreach (TreeListNode node in this.lstViewChildWorkList.Nodes)
            {
                arrChildContent.Add(node.Text);
            }
            json["Content"] = this.workData["WorkContent"];
            json["ChildContent"] = arrChildContent;
            return json.ToString();
        }

        #endregion

        #region 设置项

        private void dplistWorkListImport_SelectedValueChanged(object sender, EventArgs e)
        {

            //设置重要性
            if (dplistWorkListImport.SelectedValue == "") return;
            string important = dplistWorkListImport.SelectedValue;
            this.SetImportant(important);
        }

        private void dpListFinishState_SelectedValueChanged(object sender, EventArgs e)
        {
            //设置工作状态
            if (dpListFinishState.SelectedValue == "") return;
            string workState = dpListFinishState.SelectedValue;
            this.SetFinishState(workState);
        }
        #endregion

        #region 时间选择项

        private void btnClearWorkDate_Click(object sender, EventArgs e)
        {
            // The picker shows its empty text, and SetWorkDate("", "") below resets its value and
            // the view and clears both stored fields.
            if (!dtWorkDay.EmptyValue) dtWorkDay.EmptyValue = true;
            dtWorkDay.AutoDropDown();
            this.SetWorkDate("","");
        }

        private void btnOKWorkDate_Click(object sender, EventArgs e)
        {
            if (dtWorkDay.EmptyValue) dtWorkDay.EmptyValue = false;
            dtWorkDay.AutoDropDown();
            // The date is always stored as "yyyy-MM-dd", which Convert.ToDateTime in LoadWorkInfo
            // and DateTime.Parse in SetWorkDate read back.
            string workDate = ucDtView.dtViewSelect.Value.ToString("yyyy-MM-dd");
            string workTime = "";
            // A time is kept only when hour setting is enabled and the value is not midnight.
            // 14:05 gives "14:05", but 00:00 is stored as no time, so a task due exactly at
            // midnight reloads as date only.
            if(ucDtView.dtViewSelect.EnableHourSet && (ucDtView.dtViewSelect.Value.Hour!=0 || ucDtView.dtViewSelect.Value.Minute != 0))
            {
                workTime = ucDtView.dtViewSelect.Value.ToString("HH:mm");
            }
            this.SetWorkDate(workDate,workTime);
        }

        private void dtViewSelectWorkDate_DateValueChanged(object sender, DateTime oldValue)
        {

        }
        #endregion

        #region 事情设置内容
        //设置工作内容 判断是否已经开始
        //如果已经开始就上传
        //如果没有开始则不管
        private void txtWorkListTitle_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key commits the title; other keys leave workData and the database
            // untouched.
            if (e.KeyCode == Keys.Return)
            {
                string newText = this.txtWorkListTitle.Text;
                // Pressing Return without changing the text writes nothing and raises no event.
                if (this.workData["WorkContent"] == newText) return;
                //子任务已经改变
                this.workData["WorkContent"] = newText;
                // This builds the same JSON shape as GetVerInfo, but with newText, because it runs
                // alongside the workData update.
                JObject json = new JObject();
                JArray arrChildContent = new JArray();
                foreach (TreeListNode node in this.lstViewChildWorkList.Nodes)
                {
                    arrChildContent.Add(node.Text);
                }
                json["Content"] = newText;
                json["ChildContent"] = arrChildContent;
                //修改任务内容
                string verInfo = json.ToString();
                CaldebexWorkService.SetReqBugContent(sqliteDBService, this.workData["GUID"], newText, verInfo);
                if (this.workEdited != null)
                {
                    this.workEdited("UpdateContent", this.workData);
                }
            }
        }
        #endregion

        #region 子任务中设置

        //自动增加新需求
        private void btnAddChildWork_Click(object sender, EventArgs e)
        {
            // The panel is made one row (36 + 2 pixels) taller before the node is added, since
            // LoadWorkChildList only sets the height on a full load.
            this.panelWorkChildList.Height += lstViewChildWorkList.ItemHeight + 2;
            string workContent = "新建子任务";
            // A child takes the bug type when the parent's IsComment is "3", and the request type
            // otherwise.
            string type = this.workData["IsComment"] == "3" ? "bug" : "request"; 
            // The new child is created with placeholder text, the parent's WorkDate, and the
            // parent's GUID as its father, so it reloads under this task.
            Dictionary<string, string> newWork = CaldebexWorkService.AddRequestBug(this.sqliteDBService,
                SyncManage.userID, workContent, this.workData["WorkDate"], this.workData["GUID"],
                type, "0", "");
            TreeListNode node = CListHelper.TreeAddObject(lstViewChildWorkList, newWork, new List<string>() { "WorkContent" }, "GUID", "FatherGUID", 0);
            node.SubItems.Add("", 10);
            lstViewChildWorkList.SelectedNode = node;
            node.Selected = true;
            this.lstViewChildWorkList.Invalidate();
            // The node is selected and put into edit mode at once; the text the user types is
            // saved through lstViewChildWorkList_NodeEdited.
            lstViewChildWorkList.EditNode(node, true);
            if (this.workEdited != null)
            {
                this.workEdited("AddChildWork", newWork);
            }
            return;
        }
        //内容变动 这个需要往上层传
        private void lstViewChildWorkList_NodeEdited(object sender, TreeListNode e)
        {
            // The selected node is used rather than the event's node, so an edit only counts while
            // its node is still selected and sits in the top-level Nodes collection.
            TreeListNode selNode = this.lstViewChildWorkList.SelectedNode;
            if (selNode == null || selNode.Info == null) return;
            if (this.lstViewChildWorkList.Nodes.IndexOf(selNode) < 0) return;
            // This local workData is the child's dictionary from the node's Info and hides the
            // field of the same name.
            Dictionary<string, string> workData = selNode.Info as Dictionary<string, string>;

            if (workData["WorkContent"] == e.Text) return;
            workData["WorkContent"] = e.Text;

            JObject json1 = new JObject();
            JArray arrChildContent1 = new JArray();
            json1["Content"] = e.Text;
            // A child's version JSON always has an empty ChildContent array, because its own
            // children are not collected here.
            json1["ChildContent"] = arrChildContent1;
            //修改任务内容
            string verInfo1 =json1.ToString();
            CaldebexWorkService.SetReqBugContent(sqliteDBService, workData["GUID"], e.Text, verInfo1);
            if (this.workEdited != null)
            {
                this.workEdited("UpdateChildWork", workData);
            }
        }
        //鼠标 点击事件
        private void lstViewChildWorkList_ImageMouseClick(object sender, JsmTreeList.ExtendedTreeList.Core.TreeListNode e, int columnIndex)
        {
            // As in the edit handler, the selected node is acted on, not the node passed in.
            TreeListNode selNode = this.lstViewChildWorkList.SelectedNode;
            if (selNode == null || selNode.Info == null) return;
            Dictionary<string, string> workData = selNode.Info as Dictionary<string, string>;
               //球状颜色标注完成
                if (columnIndex == 0)
                {
                    //修改需求颜色
                    string workState = workData["WorkState"];
                    FrmSelectState frmSelState = new FrmSelectState();
                    frmSelState.StartPosition = FormStartPosition.Manual;
                    // The state picker is placed 60 pixels right of and 50 pixels below the list's
                    // offset summed up to its top-level parent.
                    Point controlPoint = LocationOnClient(this.lstViewChildWorkList);
                    frmSelState.Location = new Point(controlPoint.X+60,controlPoint.Y+50);
                    frmSelState.WorkState = workState;
                    if (frmSelState.ShowDialog() == DialogResult.OK)
                    {
                        // Nothing is written when the dialog returns OK with the state unchanged.
                        if (frmSelState.WorkState != workState)
                        {
                            //修改完成状态
                            workData["WorkState"] = frmSelState.WorkState;
                            CaldebexWorkService.SetWorkState(this.sqliteDBService, workData["GUID"], workData["WorkState"]);
                         
                            // Only ImageIndex is refreshed here, while LoadWorkChildList sets both
                            // ImageIndex and SelectedImageIndex.
                            selNode.ImageIndex = GetStateImageIndex(workData["WorkState"]);
                            this.lstViewChildWorkList.Invalidate();
                            //通知上级菜单，任务状态
                            if (this.workEdited != null)
                            {
                                this.workEdited("UpdateChildWork", workData);
                            }
                        }
                    }
                }
                else if (columnIndex == 1)//子任务设置完成删除
                {
                    // Clicking the second column removes the child from the database and the tree,
                    // and the host gets "DeleteChildWork" with the removed child's dictionary.
                    CaldebexWorkService.ClearWork(this.sqliteDBService, workData["GUID"]);
                    CListHelper.TreeNodeDelete(lstViewChildWorkList, selNode);
                    this.lstViewChildWorkList.SelectedNode = null;
                    if (this.workEdited != null)
                    {
                        this.workEdited("DeleteChildWork", workData);
                    }
                }
        }

        private void lstViewChildWorkList_NodeMouseClick(object sender, JsmTreeList.ExtendedTreeList.Core.TreeListNode e)
        {
        }
        #endregion
 
        #region 标签操作
        //删除标签
        private void tagWorkList_TagDeleteClick(object sender, EventArgs e)
        {
            TagButton bt = sender as TagButton;
            // The button's Tip is passed as the tag text to remove, and an empty Tip is ignored.
            if (bt != null && bt.Tip != "")
            {
                string tagText = bt.Tip;
                CaldebexWorkService.DelWorkInTag(sqliteDBService, CaldebexWorkService.WorkTagTable, workData["GUID"], tagText);
                this.tagWorkList.RemoveTagButton(bt);
            }
        }


        private void tagWorkList_TagAddClick(object sender, EventArgs e)
        {
            // Adding a tag from the tag list takes the same path as the menu entry, opening the
            // tag dialog for this task only.
            标签ToolStripMenuItem_Click(null, null);
        }

        #endregion

        #region 说明操

 
        /// <summary>
        /// Puts the grey hint text back into the box; it runs whenever the typing line loses focus.
        /// </summary>
        private void UpdateCommentInsert()
        {
            this.txtComment.Text = "添加评论,按Enter发布";
            this.txtComment.TxtLineText.ForeColor = System.Drawing.Color.LightGray;
        }
        private void txtComment_Leave(object sender, EventArgs e)
        {
            UpdateCommentInsert();
        }
        private void txtComment_Enter(object sender, EventArgs e)
        {
            // Entering the box wipes the hint so that it is never posted as a comment.
            this.txtComment.Text = "";
            this.txtComment.TxtLineText.ForeColor = System.Drawing.Color.Black;
        }

        private void txtComment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Empty text is ignored; the hint is only set on Leave, so while typing, Text
                // holds only what the user entered.
                if (string.IsNullOrEmpty(this.txtComment.Text)) return;
                // The comment is stored under the current user's ID and name, then the list is
                // rebuilt from the database so that the new row appears with its stored time.
                CaldebexWorkService.AddWorkComment(this.sqliteDBService,SyncManage.userID,SyncManage.userName,this.txtComment.Text,workData["GUID"]);
                LoadWorkCommentList(workData["GUID"]);
                this.txtComment.Text = "";
                // Calls Focus on the comment list panel after posting.
                this.panelCommentList.Focus();
            }
        }

        #endregion
        #region  附件操作
        //下载附件
        private void DownLoadAttach(UcAttach ucAttach)
        {
            Dictionary<string, string> attachData = ucAttach.Tag as Dictionary<string, string>;
            // Attachments with no FileServerUrl, or an empty one, do nothing when download is
            // clicked.
            if (attachData.ContainsKey("FileServerUrl") && !string.IsNullOrEmpty(attachData["FileServerUrl"]))
            {
                string serverPath = attachData["FileServerUrl"];
                using (FolderBrowserDialog fd = new FolderBrowserDialog())
                {
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        string path = fd.SelectedPath;
                        string fileName = attachData["FileName"];
                        // The file goes into the chosen folder under its stored FileName; the
                        // message appears after the download call returns.
                        string localAddress = Path.Combine(path, fileName);
                        HttpFileManage.DeownloadFile(localAddress, serverPath);
                        MessageBox.Show("下载完成");
                    }
                }
            }
        }

        //删除附件
        private void DeleteAttach(UcAttach ucAttach)
        {
            Dictionary<string, string> attachData = ucAttach.Tag as Dictionary<string, string>;
            // The row is deleted by the attachment's GUID first, and the control is removed only
            // if it is still in the list panel.
            CaldebexWorkService.DeleteWorkAttach(sqliteDBService, attachData["GUID"]);
            if (this.panelAttachList.Controls.Contains(ucAttach))
            {
                this.panelAttachList.Controls.Remove(ucAttach);
                // The panel shrinks by the control's height alone, without the extra pixel added
                // per row during loading.
                panelWorkAttachList.Height -= ucAttach.Height;
            }

        }
        #endregion
        #region 评论操作
        //删除评论
        private void DeleteComment(UcComment ucComment)
        {
            // The Tag holds the comment GUID set in LoadWorkCommentList.
            string recoredGUID = ucComment.Tag.ToString();
            CaldebexWorkService.DeleteWorkComment(sqliteDBService, recoredGUID);
            if (this.panelCommentList.Controls.Contains(ucComment))
            {
                this.panelCommentList.Controls.Remove(ucComment);
                // As with attachments, the panel shrinks by the control's height without the
                // per-row extra pixel.
                panelWorkCommentList.Height -= ucComment.Height;
            }
        }
        #endregion

        private void btnWorkContext_Click(object sender, EventArgs e)
        {
            // The menu opens 2 pixels below the left edge of the button, with its entries already
            // chosen by LoadWorkInfo.
            this.contextMenuWork.Show(this.btnWorkContext, 0, btnWorkContext.Height + 2);
        }

        //分析控件的坐标

        private Point LocationOnClient(Control c)
        {
            // Adds the Location of the control and of each parent up the chain, stopping before
            // the one with no parent. The result is the control's offset inside its top-level
            // container; a list at (0,0) inside a panel at (0,111) gives at least (0,111).
            Point p = new Point(0, 0);
            while (c.Parent != null)
            {
                p.Offset(c.Location);
                c = c.Parent;
            }
            return p;
        }

        private void txtComment_Click(object sender, EventArgs e)
        {
            // The comment box starts with its text box hidden (ShowTextBox is false in the
            // designer) and shows it on the first click.
            if (!this.txtComment.ShowTextBox)
            {
                this.txtComment.ShowTextBox = true;
            }
        }

        #region 自动生成
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, and docked into
        /// panelWorkTagList.
        /// </summary>
        private TagListView tagWorkList;
        private Panel panel3;
        private Panel panelWorkInfo;
        private Panel panelWorkCommentList;
        private Panel panelCommentList;
        private Panel panelCommentHead;
        private Label label2;
        private Panel panelWorkAttachList;
        private Panel panelAttachList;
        private Panel panelAttachHead;
        private Label label3;
        private Panel panelWorkTagList;
        private Panel panelWorkChildList;
        private ListContentView lstViewChildWorkList;
        private Panel panelWorkBottom;
        private Panel panelCommentText;
        private JsmTextBox txtComment;
        private Panel panel26;
        private Panel panel19;
        private JsmButton btnComment;
        private Panel panel18;
        private TextBox txtWorkListTitle;
        private Panel panel24;
        private Panel panel21;
        private JsmButton btnAddChildWork;
        private Panel panel20;
        private SeparateBox separateBox2;
        private SeparateBox separateBox1;
        private Panel panel17;
        private JsmButton btnWorkContext;
        private JsmDatePicker dtWorkDay;
        private DropDownListView dplistWorkListImport;
        private DropDownListView dpListFinishState;
        private ContextMenuStrip contextMenuWork;
        private ToolStripMenuItem 附件ToolStripMenuItem;
        private ToolStripMenuItem 标签ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator01;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 流转信息ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator02;
        private ToolStripMenuItem 发送ToolStripMenuItem;
        private ToolStripMenuItem 撤回ToolStripMenuItem;
        private ToolStripMenuItem 接收ToolStripMenuItem;
        private ToolStripMenuItem 拒收ToolStripMenuItem;
        /// <summary>
        /// Indexes 0 to 5 are the state images matched by GetStateImageIndex, and 10 is the close
        /// image used by the child rows' delete column.
        /// </summary>
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList3;
        private ToolStripMenuItem 恢复ToolStripMenuItem;
        private ToolStripMenuItem 彻底删除ToolStripMenuItem;
        /// <summary>
        /// Holds the image lists and the context menu, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolStripMenuItem 分类ToolStripMenuItem;
        private ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the layout from top to bottom: the status, date, priority and menu bar; the title
        /// row with the add-child button; the scrolling panel of child tasks, tags, attachments and
        /// comments; and the comment entry at the bottom. It also wires the designer event
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader1 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader2 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcProjectWorkEdit));
            JsmPublicControl.DropDownListItem dropDownListItem1 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem2 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem3 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem4 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem5 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem6 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem7 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem8 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem9 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem10 = new JsmPublicControl.DropDownListItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelWorkInfo = new System.Windows.Forms.Panel();
            this.panelWorkCommentList = new System.Windows.Forms.Panel();
            this.panelCommentList = new System.Windows.Forms.Panel();
            this.panelCommentHead = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelWorkAttachList = new System.Windows.Forms.Panel();
            this.panelAttachList = new System.Windows.Forms.Panel();
            this.panelAttachHead = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelWorkTagList = new System.Windows.Forms.Panel();
            this.panelWorkChildList = new System.Windows.Forms.Panel();
            this.lstViewChildWorkList = new JsmTreeList.ListContentView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panelWorkBottom = new System.Windows.Forms.Panel();
            this.panelCommentText = new System.Windows.Forms.Panel();
            this.txtComment = new JsmPublicControl.JsmTextBox();
            this.panel26 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnComment = new JsmPublicControl.JsmButton();
            this.panel18 = new System.Windows.Forms.Panel();
            this.txtWorkListTitle = new System.Windows.Forms.TextBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.btnAddChildWork = new JsmPublicControl.JsmButton();
            this.panel20 = new System.Windows.Forms.Panel();
            this.separateBox2 = new JsmPublicControl.SeparateBox();
            this.separateBox1 = new JsmPublicControl.SeparateBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnWorkContext = new JsmPublicControl.JsmButton();
            this.dtWorkDay = new JsmPublicControl.JsmDatePicker();
            this.dplistWorkListImport = new JsmPublicControl.DropDownListView();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.dpListFinishState = new JsmPublicControl.DropDownListView();
            this.contextMenuWork = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.附件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.发送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.流转信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator02 = new System.Windows.Forms.ToolStripSeparator();
            this.撤回ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接收ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拒收ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.彻底删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel3.SuspendLayout();
            this.panelWorkInfo.SuspendLayout();
            this.panelWorkCommentList.SuspendLayout();
            this.panelCommentHead.SuspendLayout();
            this.panelWorkAttachList.SuspendLayout();
            this.panelAttachHead.SuspendLayout();
            this.panelWorkChildList.SuspendLayout();
            this.panelWorkBottom.SuspendLayout();
            this.panelCommentText.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel17.SuspendLayout();
            this.contextMenuWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panelWorkInfo);
            this.panel3.Controls.Add(this.panelWorkBottom);
            this.panel3.Controls.Add(this.panel18);
            this.panel3.Controls.Add(this.panel17);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(404, 636);
            this.panel3.TabIndex = 2;
            // 
            // panelWorkInfo
            // 
            this.panelWorkInfo.AutoScroll = true;
            this.panelWorkInfo.AutoSize = true;
            this.panelWorkInfo.Controls.Add(this.panelWorkCommentList);
            this.panelWorkInfo.Controls.Add(this.panelWorkAttachList);
            this.panelWorkInfo.Controls.Add(this.panelWorkTagList);
            this.panelWorkInfo.Controls.Add(this.panelWorkChildList);
            this.panelWorkInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkInfo.Location = new System.Drawing.Point(0, 111);
            this.panelWorkInfo.Name = "panelWorkInfo";
            this.panelWorkInfo.Size = new System.Drawing.Size(404, 476);
            this.panelWorkInfo.TabIndex = 10;
            // 
            // panelWorkCommentList
            // 
            this.panelWorkCommentList.Controls.Add(this.panelCommentList);
            this.panelWorkCommentList.Controls.Add(this.panelCommentHead);
            this.panelWorkCommentList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWorkCommentList.Location = new System.Drawing.Point(0, 380);
            this.panelWorkCommentList.Name = "panelWorkCommentList";
            this.panelWorkCommentList.Size = new System.Drawing.Size(404, 96);
            this.panelWorkCommentList.TabIndex = 3;
            // 
            // panelCommentList
            // 
            this.panelCommentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommentList.Location = new System.Drawing.Point(0, 33);
            this.panelCommentList.Name = "panelCommentList";
            this.panelCommentList.Size = new System.Drawing.Size(404, 63);
            this.panelCommentList.TabIndex = 6;
            // 
            // panelCommentHead
            // 
            this.panelCommentHead.Controls.Add(this.label2);
            this.panelCommentHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCommentHead.Location = new System.Drawing.Point(0, 0);
            this.panelCommentHead.Name = "panelCommentHead";
            this.panelCommentHead.Size = new System.Drawing.Size(404, 33);
            this.panelCommentHead.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "评论";
            // 
            // panelWorkAttachList
            // 
            this.panelWorkAttachList.Controls.Add(this.panelAttachList);
            this.panelWorkAttachList.Controls.Add(this.panelAttachHead);
            this.panelWorkAttachList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWorkAttachList.Location = new System.Drawing.Point(0, 186);
            this.panelWorkAttachList.Name = "panelWorkAttachList";
            this.panelWorkAttachList.Size = new System.Drawing.Size(404, 108);
            this.panelWorkAttachList.TabIndex = 2;
            // 
            // panelAttachList
            // 
            this.panelAttachList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAttachList.Location = new System.Drawing.Point(0, 33);
            this.panelAttachList.Name = "panelAttachList";
            this.panelAttachList.Size = new System.Drawing.Size(404, 75);
            this.panelAttachList.TabIndex = 5;
            // 
            // panelAttachHead
            // 
            this.panelAttachHead.Controls.Add(this.label3);
            this.panelAttachHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAttachHead.Location = new System.Drawing.Point(0, 0);
            this.panelAttachHead.Name = "panelAttachHead";
            this.panelAttachHead.Size = new System.Drawing.Size(404, 33);
            this.panelAttachHead.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(10, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "附件";
            // 
            // panelWorkTagList
            // 
            this.panelWorkTagList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWorkTagList.Location = new System.Drawing.Point(0, 100);
            this.panelWorkTagList.Name = "panelWorkTagList";
            this.panelWorkTagList.Size = new System.Drawing.Size(404, 86);
            this.panelWorkTagList.TabIndex = 1;
            // 
            // panelWorkChildList
            // 
            this.panelWorkChildList.Controls.Add(this.lstViewChildWorkList);
            this.panelWorkChildList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWorkChildList.Location = new System.Drawing.Point(0, 0);
            this.panelWorkChildList.Name = "panelWorkChildList";
            this.panelWorkChildList.Size = new System.Drawing.Size(404, 100);
            this.panelWorkChildList.TabIndex = 0;
            // 
            // lstViewChildWorkList
            // 
            this.lstViewChildWorkList.ActiveShowColumn = true;
            this.lstViewChildWorkList.BackColor = System.Drawing.Color.White;
            this.lstViewChildWorkList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewChildWorkList.ColumnAutoSize = true;
            toggleColumnHeader1.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader1.Hovered = false;
            toggleColumnHeader1.Image = null;
            toggleColumnHeader1.Index = 0;
            toggleColumnHeader1.Pressed = false;
            toggleColumnHeader1.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Percentage;
            toggleColumnHeader1.Selected = false;
            toggleColumnHeader1.ShowProgress = false;
            toggleColumnHeader1.Text = "文本";
            toggleColumnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader1.Visible = true;
            toggleColumnHeader1.Width = 359;
            toggleColumnHeader2.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader2.Hovered = false;
            toggleColumnHeader2.Image = null;
            toggleColumnHeader2.Index = 0;
            toggleColumnHeader2.Pressed = false;
            toggleColumnHeader2.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Percentage;
            toggleColumnHeader2.Selected = false;
            toggleColumnHeader2.ShowProgress = false;
            toggleColumnHeader2.Text = "删除";
            toggleColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toggleColumnHeader2.Visible = true;
            toggleColumnHeader2.Width = 45;
            this.lstViewChildWorkList.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
            toggleColumnHeader1,
            toggleColumnHeader2});
            this.lstViewChildWorkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewChildWorkList.DropNode = null;
            this.lstViewChildWorkList.EditContent = true;
            this.lstViewChildWorkList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstViewChildWorkList.ForeColor = System.Drawing.Color.DimGray;
            this.lstViewChildWorkList.HeaderColor = System.Drawing.Color.White;
            this.lstViewChildWorkList.HeaderMenu = null;
            this.lstViewChildWorkList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewChildWorkList.ItemHeight = 36;
            this.lstViewChildWorkList.ItemMenu = null;
            this.lstViewChildWorkList.Location = new System.Drawing.Point(0, 0);
            this.lstViewChildWorkList.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.None;
            this.lstViewChildWorkList.Name = "lstViewChildWorkList";
            this.lstViewChildWorkList.RowExpandColor = System.Drawing.Color.LightGray;
            this.lstViewChildWorkList.RowSelectColor = System.Drawing.Color.White;
            this.lstViewChildWorkList.RowSelectForeColor = System.Drawing.Color.DimGray;
            this.lstViewChildWorkList.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewChildWorkList.RowTrackColor = System.Drawing.Color.White;
            this.lstViewChildWorkList.SelectedNode = null;
            this.lstViewChildWorkList.SeparateLine = true;
            this.lstViewChildWorkList.Size = new System.Drawing.Size(404, 100);
            this.lstViewChildWorkList.SmallImageList = this.imageList2;
            this.lstViewChildWorkList.StateImageList = null;
            this.lstViewChildWorkList.TabIndex = 4;
            this.lstViewChildWorkList.Text = "listContentView1";
            this.lstViewChildWorkList.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewChildWorkList_NodeMouseClick);
            this.lstViewChildWorkList.ImageMouseClick += new JsmTreeList.ListColumnImageEventHandler(this.lstViewChildWorkList_ImageMouseClick);
            this.lstViewChildWorkList.NodeEdited += new JsmTreeList.ListContentViewEventHandler(this.lstViewChildWorkList_NodeEdited);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "未开始.png");
            this.imageList2.Images.SetKeyName(1, "完成.png");
            this.imageList2.Images.SetKeyName(2, "进行中.png");
            this.imageList2.Images.SetKeyName(3, "延迟.png");
            this.imageList2.Images.SetKeyName(4, "暂停.png");
            this.imageList2.Images.SetKeyName(5, "取消.png");
            this.imageList2.Images.SetKeyName(6, "优先级4.png");
            this.imageList2.Images.SetKeyName(7, "优先级3.png");
            this.imageList2.Images.SetKeyName(8, "优先级2.png");
            this.imageList2.Images.SetKeyName(9, "优先级1.png");
            this.imageList2.Images.SetKeyName(10, "close.png");
            // 
            // panelWorkBottom
            // 
            this.panelWorkBottom.Controls.Add(this.panelCommentText);
            this.panelWorkBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWorkBottom.Location = new System.Drawing.Point(0, 587);
            this.panelWorkBottom.Name = "panelWorkBottom";
            this.panelWorkBottom.Size = new System.Drawing.Size(404, 49);
            this.panelWorkBottom.TabIndex = 9;
            // 
            // panelCommentText
            // 
            this.panelCommentText.Controls.Add(this.txtComment);
            this.panelCommentText.Controls.Add(this.panel26);
            this.panelCommentText.Controls.Add(this.panel19);
            this.panelCommentText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommentText.Location = new System.Drawing.Point(0, 0);
            this.panelCommentText.Name = "panelCommentText";
            this.panelCommentText.Size = new System.Drawing.Size(404, 49);
            this.panelCommentText.TabIndex = 6;
            // 
            // txtComment
            // 
            this.txtComment.ActiveBorderColor = System.Drawing.Color.RoyalBlue;
            this.txtComment.AddButtonActiveImage = null;
            this.txtComment.AddButtonImage = null;
            this.txtComment.BackColor = System.Drawing.Color.White;
            this.txtComment.BorderColor = System.Drawing.Color.LightGray;
            this.txtComment.DateValue = new System.DateTime(2017, 2, 17, 14, 15, 11, 705);
            this.txtComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtComment.EmptyDateValue = true;
            this.txtComment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtComment.LeftMargin = 0;
            this.txtComment.Location = new System.Drawing.Point(37, 0);
            this.txtComment.Name = "txtComment";
            this.txtComment.RightMargin = 0;
            this.txtComment.ShowAddButton = false;
            this.txtComment.ShowDateButton = false;
            this.txtComment.ShowTextBox = false;
            this.txtComment.Size = new System.Drawing.Size(340, 34);
            this.txtComment.TabIndex = 5;
            this.txtComment.TextBorderStyle = JsmPublicControl.JsmTextBox.TextBoxBorderStyle.Normal;
            this.txtComment.Click += new System.EventHandler(this.txtComment_Click);
            // 
            // panel26
            // 
            this.panel26.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel26.Location = new System.Drawing.Point(377, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(27, 49);
            this.panel26.TabIndex = 4;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.btnComment);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(37, 49);
            this.panel19.TabIndex = 3;
            // 
            // btnComment
            // 
            this.btnComment.BackColor = System.Drawing.Color.White;
            this.btnComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnComment.ButtonColor = System.Drawing.Color.White;
            this.btnComment.Colorbutton = false;
            this.btnComment.HoverBorder = true;
            this.btnComment.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnComment.Image = ((System.Drawing.Image)(resources.GetObject("btnComment.Image")));
            this.btnComment.ImageButton = true;
            this.btnComment.Location = new System.Drawing.Point(5, 6);
            this.btnComment.Name = "btnComment";
            this.btnComment.Selected = false;
            this.btnComment.SelectedImage = null;
            this.btnComment.Size = new System.Drawing.Size(28, 28);
            this.btnComment.StrechImage = false;
            this.btnComment.TabIndex = 4;
            this.btnComment.Text = "jsm button";
            this.btnComment.Tip = "删除任务";
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.White;
            this.panel18.Controls.Add(this.txtWorkListTitle);
            this.panel18.Controls.Add(this.panel24);
            this.panel18.Controls.Add(this.panel21);
            this.panel18.Controls.Add(this.panel20);
            this.panel18.Controls.Add(this.separateBox2);
            this.panel18.Controls.Add(this.separateBox1);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(0, 54);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(404, 57);
            this.panel18.TabIndex = 8;
            // 
            // txtWorkListTitle
            // 
            this.txtWorkListTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWorkListTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWorkListTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWorkListTitle.Location = new System.Drawing.Point(15, 16);
            this.txtWorkListTitle.Name = "txtWorkListTitle";
            this.txtWorkListTitle.Size = new System.Drawing.Size(342, 22);
            this.txtWorkListTitle.TabIndex = 7;
            this.txtWorkListTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWorkListTitle_KeyDown);
            // 
            // panel24
            // 
            this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel24.Location = new System.Drawing.Point(15, 10);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(342, 6);
            this.panel24.TabIndex = 6;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.btnAddChildWork);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel21.Location = new System.Drawing.Point(357, 10);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(47, 37);
            this.panel21.TabIndex = 5;
            // 
            // btnAddChildWork
            // 
            this.btnAddChildWork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddChildWork.BackColor = System.Drawing.Color.White;
            this.btnAddChildWork.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnAddChildWork.ButtonColor = System.Drawing.Color.White;
            this.btnAddChildWork.Colorbutton = false;
            this.btnAddChildWork.HoverBorder = true;
            this.btnAddChildWork.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnAddChildWork.Image = ((System.Drawing.Image)(resources.GetObject("btnAddChildWork.Image")));
            this.btnAddChildWork.ImageButton = true;
            this.btnAddChildWork.Location = new System.Drawing.Point(10, 3);
            this.btnAddChildWork.Name = "btnAddChildWork";
            this.btnAddChildWork.Selected = false;
            this.btnAddChildWork.SelectedImage = null;
            this.btnAddChildWork.Size = new System.Drawing.Size(25, 25);
            this.btnAddChildWork.StrechImage = false;
            this.btnAddChildWork.TabIndex = 2;
            this.btnAddChildWork.Text = "jsm button";
            this.btnAddChildWork.Tip = "";
            this.btnAddChildWork.Click += new System.EventHandler(this.btnAddChildWork_Click);
            // 
            // panel20
            // 
            this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel20.Location = new System.Drawing.Point(0, 10);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(15, 37);
            this.panel20.TabIndex = 4;
            // 
            // separateBox2
            // 
            this.separateBox2.BackColor = System.Drawing.Color.White;
            this.separateBox2.BorderColor = System.Drawing.Color.LightGray;
            this.separateBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separateBox2.Location = new System.Drawing.Point(0, 0);
            this.separateBox2.Name = "separateBox2";
            this.separateBox2.Size = new System.Drawing.Size(404, 10);
            this.separateBox2.TabIndex = 3;
            this.separateBox2.Text = "separateBox2";
            // 
            // separateBox1
            // 
            this.separateBox1.BackColor = System.Drawing.Color.White;
            this.separateBox1.BorderColor = System.Drawing.Color.LightGray;
            this.separateBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separateBox1.Location = new System.Drawing.Point(0, 47);
            this.separateBox1.Name = "separateBox1";
            this.separateBox1.Size = new System.Drawing.Size(404, 10);
            this.separateBox1.TabIndex = 2;
            this.separateBox1.Text = "separateBox1";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel17.Controls.Add(this.btnWorkContext);
            this.panel17.Controls.Add(this.dtWorkDay);
            this.panel17.Controls.Add(this.dplistWorkListImport);
            this.panel17.Controls.Add(this.dpListFinishState);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(404, 54);
            this.panel17.TabIndex = 7;
            // 
            // btnWorkContext
            // 
            this.btnWorkContext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWorkContext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnWorkContext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnWorkContext.ButtonColor = System.Drawing.Color.White;
            this.btnWorkContext.Colorbutton = false;
            this.btnWorkContext.HoverBorder = true;
            this.btnWorkContext.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnWorkContext.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkContext.Image")));
            this.btnWorkContext.ImageButton = true;
            this.btnWorkContext.Location = new System.Drawing.Point(343, 19);
            this.btnWorkContext.Name = "btnWorkContext";
            this.btnWorkContext.Selected = false;
            this.btnWorkContext.SelectedImage = null;
            this.btnWorkContext.Size = new System.Drawing.Size(52, 21);
            this.btnWorkContext.StrechImage = false;
            this.btnWorkContext.TabIndex = 3;
            this.btnWorkContext.Text = "jsm button";
            this.btnWorkContext.Tip = "";
            this.btnWorkContext.Click += new System.EventHandler(this.btnWorkContext_Click);
            // 
            // dtWorkDay
            // 
            this.dtWorkDay.AllowResizeDropDown = false;
            this.dtWorkDay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtWorkDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtWorkDay.ControlSize = new System.Drawing.Size(1, 1);
            this.dtWorkDay.DropDownControl = null;
            this.dtWorkDay.DropDownSizeMode = JsmPublicControl.SizeMode.ResizeSelf;
            this.dtWorkDay.DropSize = new System.Drawing.Size(120, 60);
            this.dtWorkDay.EmptyText = "设置开始日期";
            this.dtWorkDay.EmptyValue = false;
            this.dtWorkDay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtWorkDay.ForeColor = System.Drawing.Color.DimGray;
            this.dtWorkDay.HeaderColor = System.Drawing.Color.White;
            this.dtWorkDay.HeaderMenu = null;
            this.dtWorkDay.ItemMenu = null;
            this.dtWorkDay.Location = new System.Drawing.Point(50, 13);
            this.dtWorkDay.MultiSelectMode = JsmPublicControl.Base.MultiSelectMode.None;
            this.dtWorkDay.Name = "dtWorkDay";
            this.dtWorkDay.RowSelectColor = System.Drawing.SystemColors.Highlight;
            this.dtWorkDay.RowTrackColor = System.Drawing.Color.WhiteSmoke;
            this.dtWorkDay.ShowDistance = true;
            this.dtWorkDay.ShowHour = true;
            this.dtWorkDay.ShowImage = true;
            this.dtWorkDay.ShowMonthAndDay = true;
            this.dtWorkDay.ShowYear = false;
            this.dtWorkDay.Size = new System.Drawing.Size(191, 32);
            this.dtWorkDay.SmallImageList = null;
            this.dtWorkDay.StateImageList = null;
            this.dtWorkDay.TabIndex = 3;
            this.dtWorkDay.Text = "jsmDatePicker1";
            this.dtWorkDay.Value = new System.DateTime(2016, 5, 5, 15, 4, 37, 290);
            // 
            // dplistWorkListImport
            // 
            this.dplistWorkListImport.AllowResizeDropDown = false;
            this.dplistWorkListImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dplistWorkListImport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dplistWorkListImport.ControlSize = new System.Drawing.Size(0, 0);
            this.dplistWorkListImport.DropDownborderStyle = JsmPublicControl.DropDownBorderStyle.None;
            this.dplistWorkListImport.DropDownStyle = JsmPublicControl.DropDownBoxStyle.DropDownList;
            this.dplistWorkListImport.DropSize = new System.Drawing.Size(110, 100);
            this.dplistWorkListImport.Image = ((System.Drawing.Image)(resources.GetObject("dplistWorkListImport.Image")));
            dropDownListItem1.Hovered = false;
            dropDownListItem1.Image = null;
            dropDownListItem1.ImageIndex = 3;
            dropDownListItem1.Index = 0;
            dropDownListItem1.Pressed = false;
            dropDownListItem1.Selected = false;
            dropDownListItem1.Text = "高优先级";
            dropDownListItem1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem1.Value = "3";
            dropDownListItem1.Visible = true;
            dropDownListItem2.Hovered = false;
            dropDownListItem2.Image = null;
            dropDownListItem2.ImageIndex = 2;
            dropDownListItem2.Index = 1;
            dropDownListItem2.Pressed = false;
            dropDownListItem2.Selected = false;
            dropDownListItem2.Text = "中优先级";
            dropDownListItem2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem2.Value = "2";
            dropDownListItem2.Visible = true;
            dropDownListItem3.Hovered = false;
            dropDownListItem3.Image = null;
            dropDownListItem3.ImageIndex = 1;
            dropDownListItem3.Index = 2;
            dropDownListItem3.Pressed = false;
            dropDownListItem3.Selected = false;
            dropDownListItem3.Text = "低优先级";
            dropDownListItem3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem3.Value = "1";
            dropDownListItem3.Visible = true;
            dropDownListItem4.Hovered = false;
            dropDownListItem4.Image = null;
            dropDownListItem4.ImageIndex = 0;
            dropDownListItem4.Index = 3;
            dropDownListItem4.Pressed = false;
            dropDownListItem4.Selected = false;
            dropDownListItem4.Text = "无优先级";
            dropDownListItem4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem4.Value = "0";
            dropDownListItem4.Visible = true;
            this.dplistWorkListImport.Items.AddRange(new JsmPublicControl.DropDownListItem[] {
            dropDownListItem1,
            dropDownListItem2,
            dropDownListItem3,
            dropDownListItem4});
            this.dplistWorkListImport.ItemWidth = 68;
            this.dplistWorkListImport.Location = new System.Drawing.Point(304, 15);
            this.dplistWorkListImport.Name = "dplistWorkListImport";
            this.dplistWorkListImport.SelectedIndex = -1;
            this.dplistWorkListImport.SelectedItem = null;
            this.dplistWorkListImport.SelectedValue = "";
            this.dplistWorkListImport.SelectedValueSet = "";
            this.dplistWorkListImport.ShowDropDownMarker = false;
            this.dplistWorkListImport.Size = new System.Drawing.Size(30, 30);
            this.dplistWorkListImport.SmallImageList = this.imageList3;
            this.dplistWorkListImport.StateImageList = null;
            this.dplistWorkListImport.TabIndex = 4;
            this.dplistWorkListImport.Text = "dropDownListView1";
            this.dplistWorkListImport.SelectedValueChanged += new System.EventHandler(this.dplistWorkListImport_SelectedValueChanged);
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "优先级4.png");
            this.imageList3.Images.SetKeyName(1, "优先级3.png");
            this.imageList3.Images.SetKeyName(2, "优先级2.png");
            this.imageList3.Images.SetKeyName(3, "优先级1.png");
            // 
            // dpListFinishState
            // 
            this.dpListFinishState.AllowResizeDropDown = false;
            this.dpListFinishState.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dpListFinishState.ControlSize = new System.Drawing.Size(0, 0);
            this.dpListFinishState.DropDownborderStyle = JsmPublicControl.DropDownBorderStyle.None;
            this.dpListFinishState.DropDownStyle = JsmPublicControl.DropDownBoxStyle.DropDownList;
            this.dpListFinishState.DropSize = new System.Drawing.Size(110, 100);
            this.dpListFinishState.Image = ((System.Drawing.Image)(resources.GetObject("dpListFinishState.Image")));
            dropDownListItem5.Hovered = false;
            dropDownListItem5.Image = null;
            dropDownListItem5.ImageIndex = 1;
            dropDownListItem5.Index = 0;
            dropDownListItem5.Pressed = false;
            dropDownListItem5.Selected = false;
            dropDownListItem5.Text = "完成";
            dropDownListItem5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem5.Value = "完成";
            dropDownListItem5.Visible = true;
            dropDownListItem6.Hovered = false;
            dropDownListItem6.Image = null;
            dropDownListItem6.ImageIndex = 0;
            dropDownListItem6.Index = 1;
            dropDownListItem6.Pressed = false;
            dropDownListItem6.Selected = false;
            dropDownListItem6.Text = "未开始";
            dropDownListItem6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem6.Value = "未开始";
            dropDownListItem6.Visible = true;
            dropDownListItem7.Hovered = false;
            dropDownListItem7.Image = null;
            dropDownListItem7.ImageIndex = 2;
            dropDownListItem7.Index = 2;
            dropDownListItem7.Pressed = false;
            dropDownListItem7.Selected = false;
            dropDownListItem7.Text = "进行中";
            dropDownListItem7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem7.Value = "进行中";
            dropDownListItem7.Visible = true;
            dropDownListItem8.Hovered = false;
            dropDownListItem8.Image = null;
            dropDownListItem8.ImageIndex = 3;
            dropDownListItem8.Index = 3;
            dropDownListItem8.Pressed = false;
            dropDownListItem8.Selected = false;
            dropDownListItem8.Text = "延迟";
            dropDownListItem8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem8.Value = "延迟";
            dropDownListItem8.Visible = true;
            dropDownListItem9.Hovered = false;
            dropDownListItem9.Image = null;
            dropDownListItem9.ImageIndex = 4;
            dropDownListItem9.Index = 4;
            dropDownListItem9.Pressed = false;
            dropDownListItem9.Selected = false;
            dropDownListItem9.Text = "暂停";
            dropDownListItem9.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem9.Value = "暂停";
            dropDownListItem9.Visible = true;
            dropDownListItem10.Hovered = false;
            dropDownListItem10.Image = null;
            dropDownListItem10.ImageIndex = 5;
            dropDownListItem10.Index = 5;
            dropDownListItem10.Pressed = false;
            dropDownListItem10.Selected = false;
            dropDownListItem10.Text = "取消";
            dropDownListItem10.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem10.Value = "取消";
            dropDownListItem10.Visible = true;
            this.dpListFinishState.Items.AddRange(new JsmPublicControl.DropDownListItem[] {
            dropDownListItem5,
            dropDownListItem6,
            dropDownListItem7,
            dropDownListItem8,
            dropDownListItem9,
            dropDownListItem10});
            this.dpListFinishState.ItemWidth = 68;
            this.dpListFinishState.Location = new System.Drawing.Point(13, 16);
            this.dpListFinishState.Name = "dpListFinishState";
            this.dpListFinishState.SelectedIndex = -1;
            this.dpListFinishState.SelectedItem = null;
            this.dpListFinishState.SelectedValue = "";
            this.dpListFinishState.SelectedValueSet = "";
            this.dpListFinishState.ShowDropDownMarker = false;
            this.dpListFinishState.Size = new System.Drawing.Size(30, 30);
            this.dpListFinishState.SmallImageList = this.imageList2;
            this.dpListFinishState.StateImageList = null;
            this.dpListFinishState.TabIndex = 5;
            this.dpListFinishState.Text = "dropDownListView1";
            this.dpListFinishState.SelectedValueChanged += new System.EventHandler(this.dpListFinishState_SelectedValueChanged);
            // 
            // contextMenuWork
            // 
            this.contextMenuWork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.附件ToolStripMenuItem,
            this.分类ToolStripMenuItem,
            this.标签ToolStripMenuItem,
            this.toolStripSeparator01,
            this.发送ToolStripMenuItem,
            this.流转信息ToolStripMenuItem,
            this.toolStripSeparator02,
            this.撤回ToolStripMenuItem,
            this.接收ToolStripMenuItem,
            this.拒收ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.恢复ToolStripMenuItem,
            this.彻底删除ToolStripMenuItem});
            this.contextMenuWork.Name = "contextMenuWork";
            this.contextMenuWork.Size = new System.Drawing.Size(125, 258);
            // 
            // 附件ToolStripMenuItem
            // 
            this.附件ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("附件ToolStripMenuItem.Image")));
            this.附件ToolStripMenuItem.Name = "附件ToolStripMenuItem";
            this.附件ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.附件ToolStripMenuItem.Text = "附件";
            this.附件ToolStripMenuItem.Click += new System.EventHandler(this.附件ToolStripMenuItem_Click);
            // 
            // 分类ToolStripMenuItem
            // 
            this.分类ToolStripMenuItem.Name = "分类ToolStripMenuItem";
            this.分类ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.分类ToolStripMenuItem.Text = "分类";
            this.分类ToolStripMenuItem.Click += new System.EventHandler(this.分类ToolStripMenuItem_Click);
            // 
            // 标签ToolStripMenuItem
            // 
            this.标签ToolStripMenuItem.Name = "标签ToolStripMenuItem";
            this.标签ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.标签ToolStripMenuItem.Text = "标签";
            this.标签ToolStripMenuItem.Click += new System.EventHandler(this.标签ToolStripMenuItem_Click);
            // 
            // toolStripSeparator01
            // 
            this.toolStripSeparator01.Name = "toolStripSeparator01";
            this.toolStripSeparator01.Size = new System.Drawing.Size(121, 6);
            // 
            // 发送ToolStripMenuItem
            // 
            this.发送ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("发送ToolStripMenuItem.Image")));
            this.发送ToolStripMenuItem.Name = "发送ToolStripMenuItem";
            this.发送ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.发送ToolStripMenuItem.Text = "发送";
            this.发送ToolStripMenuItem.Click += new System.EventHandler(this.发送ToolStripMenuItem_Click);
            // 
            // 流转信息ToolStripMenuItem
            // 
            this.流转信息ToolStripMenuItem.Name = "流转信息ToolStripMenuItem";
            this.流转信息ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.流转信息ToolStripMenuItem.Text = "流转信息";
            this.流转信息ToolStripMenuItem.Click += new System.EventHandler(this.流转信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator02
            // 
            this.toolStripSeparator02.Name = "toolStripSeparator02";
            this.toolStripSeparator02.Size = new System.Drawing.Size(121, 6);
            // 
            // 撤回ToolStripMenuItem
            // 
            this.撤回ToolStripMenuItem.Name = "撤回ToolStripMenuItem";
            this.撤回ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.撤回ToolStripMenuItem.Text = "撤回";
            this.撤回ToolStripMenuItem.Visible = false;
            this.撤回ToolStripMenuItem.Click += new System.EventHandler(this.撤回ToolStripMenuItem_Click);
            // 
            // 接收ToolStripMenuItem
            // 
            this.接收ToolStripMenuItem.Name = "接收ToolStripMenuItem";
            this.接收ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.接收ToolStripMenuItem.Text = "接收";
            this.接收ToolStripMenuItem.Visible = false;
            this.接收ToolStripMenuItem.Click += new System.EventHandler(this.接收ToolStripMenuItem_Click);
            // 
            // 拒收ToolStripMenuItem
            // 
            this.拒收ToolStripMenuItem.Name = "拒收ToolStripMenuItem";
            this.拒收ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.拒收ToolStripMenuItem.Text = "拒收";
            this.拒收ToolStripMenuItem.Visible = false;
            this.拒收ToolStripMenuItem.Click += new System.EventHandler(this.拒收ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除ToolStripMenuItem.Image")));
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 恢复ToolStripMenuItem
            // 
            this.恢复ToolStripMenuItem.Name = "恢复ToolStripMenuItem";
            this.恢复ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.恢复ToolStripMenuItem.Text = "恢复";
            this.恢复ToolStripMenuItem.Visible = false;
            this.恢复ToolStripMenuItem.Click += new System.EventHandler(this.恢复ToolStripMenuItem_Click);
            // 
            // 彻底删除ToolStripMenuItem
            // 
            this.彻底删除ToolStripMenuItem.Name = "彻底删除ToolStripMenuItem";
            this.彻底删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.彻底删除ToolStripMenuItem.Text = "彻底删除";
            this.彻底删除ToolStripMenuItem.Visible = false;
            this.彻底删除ToolStripMenuItem.Click += new System.EventHandler(this.彻底删除ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "close.png");
            // 
            // UcProjectWorkEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Name = "UcProjectWorkEdit";
            this.Size = new System.Drawing.Size(404, 636);
            this.Load += new System.EventHandler(this.UcWorkEdit_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelWorkInfo.ResumeLayout(false);
            this.panelWorkCommentList.ResumeLayout(false);
            this.panelCommentHead.ResumeLayout(false);
            this.panelCommentHead.PerformLayout();
            this.panelWorkAttachList.ResumeLayout(false);
            this.panelAttachHead.ResumeLayout(false);
            this.panelAttachHead.PerformLayout();
            this.panelWorkChildList.ResumeLayout(false);
            this.panelWorkBottom.ResumeLayout(false);
            this.panelCommentText.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.contextMenuWork.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
