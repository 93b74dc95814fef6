/*
 * Hosts a work-item browser that swaps one of three sub-views (work list, type tree, tag list)
 * into panelList, all built over one shared SqliteDBService and one CaldebexWorkData instance so
 * that relation counts and sort rules stay consistent between them. Navigation clicks first record
 * a UIThingTypeAction with undoRedoManage and then load the view, which is what gives the back and
 * forward buttons something to step through. Item edits come back from the modal FrmWorkEdit
 * through WorkEdit, which patches the selected list node and refreshes the counts shown on types
 * and tags. The header strip keeps its designer layout through recorded positions, and
 * btnSync_Click runs a blocking pull, commit and reload cycle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JsmPublicControl;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.Action;
using SolraTro.DB;
using SolraTro.Service;
using SolraTro.TreeListHelper;

namespace SolraTro.Phone
{
    public partial class UcPhoneThing : UserControl
    {
        /// <summary>
        /// Raised after a type change from the edit dialog and after a sync that reported server
        /// changes; it is a public field, so callers assign it directly and it stays null until
        /// they do.
        /// </summary>
        public delegate void SyncDataChange();
        public SyncDataChange SyncChange;

        private SqliteDBService sqliteDBService;

        /// <summary>
        /// Shared with all three sub-views, which are constructed with this same instance.
        /// </summary>
        private CaldebexWorkData caldebexDataService = null;
        public UcWorkList ucWorkList = null;
        public UcWorkType ucWorkType = null;
        public UcWorkTag ucWorkTag = null;
        /// <summary>
        /// Drop-down body of dpListSort; its delegates route each sort or filter choice to the
        /// Select* methods below.
        /// </summary>
        UcSort ucSort = null;

        private UcDateTimeView ucDtSelectDateType = null;

        /// <summary>
        /// Records each navigation so the back and forward buttons can step through visited views;
        /// its refresh event drives their enabled state.
        /// </summary>
        private UndoRedoManage undoRedoManage = new UndoRedoManage();

        /// <summary>
        /// Designer-time locations and sizes of the non-Fill controls under panel2, captured once
        /// and reapplied whenever panel2 resizes.
        /// </summary>
        private Dictionary<Control, Point> dcLocation = new Dictionary<Control, Point>();
        private Dictionary<Control, Size> dcSize = new Dictionary<Control, Size>();

        public UcPhoneThing()
        {
            InitializeComponent();

            this.panel2.SizeChanged += new EventHandler(panel2_SizeChanged);
            this.panel3.Height = 0;
            InitControlPosition(this.panel2);
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
 
            // The data service loads relation counts and child relations before the three
            // sub-views are created, since they read this shared instance.
            sqliteDBService = SyncManage.sqliteDBService;
            caldebexDataService = new CaldebexWorkData(SyncManage.userID);
            caldebexDataService.LoadRelateNum(sqliteDBService);
            caldebexDataService.LoadWorkChildRelate(sqliteDBService);
            ucWorkList = new UcWorkList(sqliteDBService, caldebexDataService);
            ucWorkType = new UcWorkType(sqliteDBService, caldebexDataService);
            ucWorkTag= new UcWorkTag(sqliteDBService, caldebexDataService);

            ucWorkType.lstViewWorkType.ImageMouseClick += new JsmTreeList.ListColumnImageEventHandler(lstViewWorkType_ImageMouseClick);
            ucWorkTag.tagListWorkTag.TagButtonClick += new EventHandler(tagListWorkTag_TagButtonClick);
            ucWorkType.lstViewWorkType.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(lstViewWorkType_NodeMouseClick);

            this.ucWorkList.lstViewWorkList.MouseDown += new MouseEventHandler(lstViewWorkList_MouseDown);
            this.ucWorkList.lstViewWorkList.MouseMove += new MouseEventHandler(lstViewWorkList_MouseMove);
            this.ucWorkList.lstViewWorkList.MouseUp += new MouseEventHandler(lstViewWorkList_MouseUp);
            
            this.ucWorkList.lstViewWorkList.MouseDoubleClick += new MouseEventHandler(lstViewWorkList_MouseDoubleClick);
            // Right-click and double-click on a list row both reach the same edit handler.
            this.ucWorkList.lstViewWorkList.ContextMenuStrip = this.contextMenuStrip1;

            // Keys are the sort identifiers handed to UcSort; values are the captions it shows.
            Dictionary<string, string> sortParas = new Dictionary<string, string>();
            sortParas.Add("sortCreate", "录入时间");
            sortParas.Add("sortWorkDate", "计划开始时间");
            sortParas.Add("sortFinishDate", "实际完成时间");
            sortParas.Add("sortTitle", "标题名称");
            sortParas.Add("sortImportant", "优先级");
            this.ucSort = new UcSort(sortParas, true, true, true);
            this.dpListSort.DropDownControl = this.ucSort;
            this.dpListSort.DropDownSizeMode = SizeMode.Control;
            this.ucSort.SelectSortType = new UcSort.SortSelectDelegate(SelectSortType);
            this.ucSort.SelectSortDesc = new UcSort.SortSelectDelegate(SelectSortDesc);
            this.ucSort.SelectFilterType = new UcSort.SortSelectDelegate(SelectFilterType);
            this.ucSort.SelectFilterDone = new UcSort.SortSelectDelegate(SelectFilterDone);
            this.ucSort.SelectFilterKey = new UcSort.SortSelectDelegate(SelectFilterKey);
            this.ucSort.SelectAdvanceBack = new UcSort.SortSelectDelegate(SelectAdvanceBack);
            this.ucSort.SelectBack = new UcSort.SortSelectDelegate(SelectBack);

            Color pColor = Color.FromArgb(0x51, 0x6B, 0xc1);
            dtDateType.ForeColor = pColor;
            dtDateType.Cursor = Cursors.Hand;
            // Hour setting is turned off because only a whole day is picked for the date view.
            ucDtSelectDateType = new UcDateTimeView();
            ucDtSelectDateType.EnableHourSet = false;
            ucDtSelectDateType.HiddenBottomButton();
            dtDateType.InitTimeControl(ucDtSelectDateType);
            dtDateType.Value = DateTime.Now;
            ucDtSelectDateType.dtViewSelect.DateValueChanged += new JsmDateTimeView.DateTimeChangeEventHandler(dtViewDateTypeSelect_DateValueChanged);

            this.btnType.Click += new EventHandler(btnType_Click);
            this.btnTag.Click += new EventHandler(btnTag_Click);
            this.btnCollection.Click += new EventHandler(btnCollection_Click);
            this.btnForgion.Click += new EventHandler(btnForgion_Click);
            this.btnToday.Click += new EventHandler(btnToday_Click);
            this.btnAssign.Click += new EventHandler(btnAssign_Click);
            this.btnRecycle.Click += new EventHandler(btnRecycle_Click);

            // The first list is loaded on Load rather than here, so it fills once the control is
            // being shown.
            this.Load += new EventHandler(UcPhoneThing_Load);

            this.undoRedoManage.EnableUndoRedoRefreshed += new EventHandler(undoRedoManage_EnableUndoRedoRefreshed);
            // Called once with nulls to set the initial button state before any navigation has
            // been recorded.
            undoRedoManage_EnableUndoRedoRefreshed(null, null);
        }
        void undoRedoManage_EnableUndoRedoRefreshed(object sender, EventArgs e)
        {
            // A disabled button is also painted LightGray, so an empty undo or redo history is
            // visible at a glance.
            this.btnActionBack.Enabled = undoRedoManage.CanUndo();
            this.btnActionForward.Enabled = undoRedoManage.CanRedo();
            this.btnActionBack.BackColor = this.btnActionBack.Enabled ? System.Drawing.SystemColors.Control : Color.LightGray;
            this.btnActionForward.BackColor = this.btnActionForward.Enabled ? System.Drawing.SystemColors.Control : Color.LightGray;
        }
        void UcPhoneThing_Load(object sender, EventArgs e)
        {
            // Startup view is the collector box; it is loaded without recording an undo step.
            LoadWorkList(CaldebexWorkData.UI_Type_Thing_Collector, "收集箱", "");
        }

        public void SetTypeName(string guid, string text)
        {
            // The database is written first; the on-screen node is only touched when the type tree
            // has already built a node for this guid.
            CaldebexWorkService.SetTypeName(sqliteDBService, CaldebexWorkService.WorkTypeTable, guid, text);
            if(this.ucWorkType.dcNode != null && this.ucWorkType.dcNode.ContainsKey(guid))
            {
                this.ucWorkType.dcNode[guid].Text = text;
                this.ucWorkType.lstViewWorkType.Invalidate();
            }
        }

        /// <summary>
        /// Persists new item content and, if the list currently shows that item, patches its Info
        /// dictionary in place and redraws the row. Info is expected to be a Dictionary&lt;string,
        /// string&gt;, as every other handler here assumes.
        /// </summary>
        public void SetThingName(string guid, string text)
        {
            CaldebexWorkService.SetWorkContent(sqliteDBService, guid, text);

            if (this.ucWorkList.dcNode != null && this.ucWorkList.dcNode.ContainsKey(guid))
            {
                TreeListNode tnode = this.ucWorkList.dcNode[guid];
                Dictionary<string, string> tdc = tnode.Info as Dictionary <string, string>;
                tdc["WorkContent"] = text;
                this.ucWorkList.UpdateNodeInfo(tnode); 
            }
        }

        /// <summary>
        /// Walks the control tree recursively and stores each non-Fill control's location and size;
        /// ContainsKey keeps the first recorded value when a control is met again. Fill controls
        /// are skipped because docking sets their bounds entirely.
        /// </summary>
        void InitControlPosition(Control control)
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
            foreach (Control cTemp in control.Controls)
            {
                InitControlPosition(cTemp);
            }
        }

        /// <summary>
        /// Reapplies the stored values: every recorded control gets its location back, undocked
        /// ones get full size, and docked non-Fill ones get only their height because the dock sets
        /// their width.
        /// </summary>
        void AdjustControlPostion()
        {
            Control cTemp;
            foreach (Control key in this.dcLocation.Keys)
            {
                cTemp = key;
                cTemp.Location = this.dcLocation[cTemp];
            }
            foreach (Control key in this.dcSize.Keys)
            {
                cTemp = key;
                if (cTemp.Dock == DockStyle.None)
                {
                    cTemp.Size = this.dcSize[cTemp];
                }
                else if (cTemp.Dock != DockStyle.Fill)
                {
                    cTemp.Height = this.dcSize[cTemp].Height;
                }
            }
        }

        void panel2_SizeChanged(object sender, EventArgs e)
        {
            // Order matters: the restore moves btnAfterDay1 back to its recorded X, so
            // AdjustDateButtonPosition must run afterwards to place it after the label again.
            AdjustControlPostion();
            AdjustDateButtonPosition();
        }

        /// <summary>
        /// (0,0) means no press is armed; MouseUp resets to it and MouseMove ignores that value.
        /// </summary>
        Point ptDragStart = new Point(0, 0);
        int mouseToDrag = 0;
        /// <summary>
        /// Arms a drag when the press is below the column header and a list node with Info is
        /// selected; mouseToDrag is 1 when armed, else 0.
        /// </summary>
        void lstViewWorkList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Y < ucWorkList.lstViewWorkList.Headerheight) return;

            mouseToDrag = 0;
            if (this.ucWorkList.lstViewWorkList.SelectedNode != null && this.ucWorkList.lstViewWorkList.SelectedNode.Info != null)
            {
                mouseToDrag = 1;
            }
            ptDragStart.X = e.X;
            ptDragStart.Y = e.Y;
        }

        void lstViewWorkList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && mouseToDrag > 0)
            {
                if (ptDragStart.X == 0 && ptDragStart.Y == 0) return;

                // A press still counts as a click unless the pointer has moved at least 3 pixels
                // on either axis. For example, from (10,10) to (11,12) no drag starts.
                if (Math.Abs(e.X - this.ptDragStart.X) < 3 && Math.Abs(e.Y - this.ptDragStart.Y) < 3) return;

                // The drag starts only while the type tree accepts drops, and the list control
                // itself is passed as the drag data.
                if (this.ucWorkType.lstViewWorkType.AllowDrop)
                {
                    this.ucWorkType.lstViewWorkType.DoDragDrop(sender, DragDropEffects.Move);
                }
            }
        }
        void lstViewWorkList_MouseUp(object sender, MouseEventArgs e)
        {
            mouseToDrag = 0;
            ptDragStart = new Point(0, 0);
        }
        /// <summary>
        /// Places the next-day button 4 pixels past the end of the auto-sized label; for a label at
        /// X 194 that is 58 wide, the button goes to 194 + 58 + 4 = 256.
        /// </summary>
        void AdjustDateButtonPosition()
        {
            this.btnAfterDay1.Location = new System.Drawing.Point(lblTypeName.Location.X + lblTypeName.Width + 4, btnAfterDay1.Location.Y);
        }

        /// <summary>
        /// Shows the work list, replacing whichever view is in panelList, then loads it for the
        /// given kind, caption and value (a GUID, a yyyy-MM-dd day, or empty). Clear only removes
        /// the other views, which stay referenced in the fields and can be added back later.
        /// </summary>
        public void LoadWorkList(string uiType, string uiName, string uiValue)
        {
            if (!this.panelList.Controls.Contains(ucWorkList))
            {
                this.panelList.Controls.Clear();
                this.panelList.Controls.Add(ucWorkList);
                ucWorkList.Dock = DockStyle.Fill;
            }
            ucWorkList.LoadDataWithType(uiType, uiName, uiValue);

            this.lblTypeName.Text = uiName;
            // Date views hide the sort drop-down, show the day-step buttons and may replace the
            // caption: when uiValue equals yesterday formatted as yyyy-MM-dd the label reads 昨天,
            // and a day outside today plus or minus two keeps uiName.
            if (uiType == CaldebexWorkData.UI_Type_Thing_Date)
            {
                this.dpListSort.Visible = false;
                if (uiValue == DateTime.Now.ToString("yyyy-MM-dd"))
                {
                    this.lblTypeName.Text = "今天";
                }else if (uiValue == DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"))
                {
                    this.lblTypeName.Text = "昨天";
                }else if (uiValue == DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"))
                {
                    this.lblTypeName.Text = "前天";
                }
                else if (uiValue == DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"))
                {
                    this.lblTypeName.Text = "明天";
                }
                else if (uiValue == DateTime.Now.AddDays(2).ToString("yyyy-MM-dd"))
                {
                    this.lblTypeName.Text = "后天";
                }
                this.btnAfterDay1.Visible = true;
                this.btnPreDay1.Visible = true;
                // The caption width may have changed, so the next-day button is moved to follow
                // it.
                AdjustDateButtonPosition();
            }
            else
            {
                this.dpListSort.Visible = true;
                this.btnAfterDay1.Visible = false;
                this.btnPreDay1.Visible = false;
            }
        }

        /// <summary>
        /// Like LoadWorkList, the control is inserted only when absent, so repeated clicks keep the
        /// current instance and its state without reloading data.
        /// </summary>
        public void LoadWorkType()
        {
            if (!this.panelList.Controls.Contains(ucWorkType))
            {
                this.panelList.Controls.Clear();
                this.panelList.Controls.Add(ucWorkType);
                ucWorkType.Dock = DockStyle.Fill;
            }
        }
        public void LoadWorkTag()
        {
            if (!this.panelList.Controls.Contains(ucWorkTag))
            {
                this.panelList.Controls.Clear();
                this.panelList.Controls.Add(ucWorkTag);
                ucWorkTag.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// A tag button carries its tag GUID in Tip; a button whose Tip is empty opens nothing and
        /// records no step.
        /// </summary>
        void tagListWorkTag_TagButtonClick(object sender, EventArgs e)
        {
            TagButton btnTemp = sender as TagButton;
            if (btnTemp != null && btnTemp.Tip != "")
            {
                string tagGUID = btnTemp.Tip;

                UIThingTypeAction pra = new UIThingTypeAction(this, "List", CaldebexWorkData.UI_Type_Thing_Tag, btnTemp.Text, tagGUID);
                undoRedoManage.AddPra(pra);

                LoadWorkList(CaldebexWorkData.UI_Type_Thing_Tag, btnTemp.Text, tagGUID);
            }
        }

        /// <summary>
        /// A click on a type node with Info starts a move drag from the type tree when it accepts
        /// drops, passing the sending control as data.
        /// </summary>
        void lstViewWorkType_NodeMouseClick(object sender, TreeListNode e)
        {
            TreeListNode node = e;
            if (node.Info != null)
            {
                if (this.ucWorkType.lstViewWorkType.AllowDrop)
                {
                    this.ucWorkType.lstViewWorkType.DoDragDrop(sender, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Only an image click in column 1 opens the list for that type, whose GUID is read from
        /// node.Tag; nodes without a Tag are ignored.
        /// </summary>
        void lstViewWorkType_ImageMouseClick(object sender, TreeListNode e, int columnIndex)
        {
            if (columnIndex == 1)
            {
                TreeListNode node = e;
                if (node == null || node.Tag == null) return;

                string typeGUID = node.Tag.ToString();

                UIThingTypeAction pra = new UIThingTypeAction(this, "List", CaldebexWorkData.UI_Type_Thing_Type, node.Text, typeGUID);
                undoRedoManage.AddPra(pra);

                LoadWorkList(CaldebexWorkData.UI_Type_Thing_Type, node.Text, typeGUID);
            }
        }

        /// <summary>
        /// Each navigation handler follows the same pattern: record the view with undoRedoManage,
        /// then load it with the same kind, caption and value.
        /// </summary>
        private void btnRecycle_Click(object sender, EventArgs e)
        {
            UIThingTypeAction pra = new UIThingTypeAction(this, "List", CaldebexWorkData.UI_Type_Thing_Recycle, "回收站", "");
            undoRedoManage.AddPra(pra);

            LoadWorkList(CaldebexWorkData.UI_Type_Thing_Recycle, "回收站", "");
        }

        private void btnSort_Click(object sender, EventArgs e)
        {

        }

        private void btnAssign_Click(object sender, EventArgs e)
        {
            UIThingTypeAction pra = new UIThingTypeAction(this, "List", CaldebexWorkData.UI_Type_Thing_Assign, "外派事务", "");
            undoRedoManage.AddPra(pra);

            LoadWorkList(CaldebexWorkData.UI_Type_Thing_Assign, "外派事务", "");
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            // The day is formatted twice, once for the record and once for the load, in the same
            // yyyy-MM-dd form that LoadWorkList compares against.
            UIThingTypeAction pra = new UIThingTypeAction(this, "List", CaldebexWorkData.UI_Type_Thing_Date, "今天", DateTime.Now.ToString("yyyy-MM-dd"));
            undoRedoManage.AddPra(pra);

            LoadWorkList(CaldebexWorkData.UI_Type_Thing_Date, "今天", DateTime.Now.ToString("yyyy-MM-dd"));
        }

        private void btnForgion_Click(object sender, EventArgs e)
        {
            UIThingTypeAction pra = new UIThingTypeAction(this, "List", CaldebexWorkData.UI_Type_Thing_Foreign, "外来事务", "");
            undoRedoManage.AddPra(pra);

            LoadWorkList(CaldebexWorkData.UI_Type_Thing_Foreign, "外来事务", "");
        }

        private void btnCollection_Click(object sender, EventArgs e)
        {
            UIThingTypeAction pra = new UIThingTypeAction(this, "List", CaldebexWorkData.UI_Type_Thing_Collector, "收集箱", "");
            undoRedoManage.AddPra(pra);

            LoadWorkList(CaldebexWorkData.UI_Type_Thing_Collector, "收集箱", "");
        }

        private void btnTag_Click(object sender, EventArgs e)
        {
            // Tag and type views are recorded with empty kind, caption and value, since those
            // views take no parameters.
            UIThingTypeAction pra = new UIThingTypeAction(this, "Tag", "", "", "");
            undoRedoManage.AddPra(pra);

            LoadWorkTag();
        }

        private void btnType_Click(object sender, EventArgs e)
        {
            UIThingTypeAction pra = new UIThingTypeAction(this, "Type", "", "", "");
            undoRedoManage.AddPra(pra);

            LoadWorkType();
        }

        /// <summary>
        /// Refreshes the cached counts only; nothing on screen is updated, unlike UpdateRelateNum.
        /// </summary>
        public void ReLoadRelateNum()
        {
            caldebexDataService.LoadRelateNum(sqliteDBService);
        }
        /// <summary>
        /// Reloads counts from the database, then pushes them into every type node (recursively)
        /// and every tag button; a count of 0 shows as blank, so 3 shows "3" and 0 shows "".
        /// </summary>
        public void UpdateRelateNum()
        {
            caldebexDataService.LoadRelateNum(sqliteDBService);
            foreach (TreeListNode node in this.ucWorkType.lstViewWorkType.Nodes)
            {
                UpdateWorkTypeNum(node);
            }

            foreach (TagButton btn in ucWorkTag.tagListWorkTag.Tags.TagButtons)
            {
                int num = caldebexDataService.GetRelateNum(btn.Tip.ToString());
                if (num > 0)
                {
                    btn.Num = num.ToString();
                }
                else
                {
                    btn.Num = "";
                }
            }
            ucWorkTag.tagListWorkTag.Invalidate();
            
            this.ucWorkType.lstViewWorkType.Invalidate();
        }

        /// <summary>
        /// Writes the count for one type node into its first sub-item, creating that sub-item when
        /// missing, then recurses into children. Children are visited even when the node itself
        /// lacks a Tag or Info.
        /// </summary>
        public void UpdateWorkTypeNum(TreeListNode node)
        {
            if (node.Tag != null && node.Info != null)
            {
                int num = caldebexDataService.GetRelateNum(node.Tag.ToString());
                if (node.SubItems.Count < 1)
                {
                    node.SubItems.Add("", -1);
                }
                if (num > 0)
                {
                    node.SubItems[0].Text = num.ToString();
                }
                else
                {
                    node.SubItems[0].Text = "";
                }
            }

            foreach (TreeListNode node1 in node.Nodes)
            {
                UpdateWorkTypeNum(node1);
            }
        }

        /// <summary>
        /// Double-click reuses the context-menu handler, so both open the editor for the selected
        /// row.
        /// </summary>
        void lstViewWorkList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            编辑事务ToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Kept in a field so WorkEdit can close the dialog after a delete.
        /// </summary>
        FrmWorkEdit frmWorkEdit = null;
        /// <summary>
        /// Opens the modal editor on the selected row's Info dictionary; the editor reports changes
        /// back through WorkEdit while it is open. Nothing happens when no row is selected.
        /// </summary>
        private void 编辑事务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = this.ucWorkList.lstViewWorkList.SelectedNode;
            if (node == null) return;

            Dictionary<string, string> dc = node.Info as Dictionary<string, string>;
            frmWorkEdit = new FrmWorkEdit(dc);
            frmWorkEdit.ucWorkEdit.workEdited = new UcWorkEdit.WorkEditDelegate(WorkEdit);
            frmWorkEdit.StartPosition = FormStartPosition.CenterParent;
            frmWorkEdit.ShowDialog();
        }

        /// <summary>
        /// Applies one kind of change reported by the editor to the list's currently selected node,
        /// re-read on each call; with no selected node or no Info the call does nothing. Unknown
        /// type strings fall through all branches and change nothing.
        /// </summary>
        public void WorkEdit(string type, Dictionary<string, string> workData)
        {
            TreeListNode node = this.ucWorkList.lstViewWorkList.SelectedNode;
            if (node == null || node.Info == null) return;

            if (type == "Delete")
            {
                // A delete removes the node, refreshes counts, and then closes the editor, since
                // the item it was editing no longer exists.
                CListHelper.TreeNodeDelete(this.ucWorkList.lstViewWorkList, node);
                UpdateRelateNum(); 

                frmWorkEdit.Close();
            }else if (type == "Release")
            {
                // Rebuilds the node from workData, matching nodes by the GUID and FatherGUID keys
                // and using WorkContent as the text column.
                CListHelper.NodeRefreshObject(this.ucWorkList.lstViewWorkList, workData, node,
                    new List<string>() { "WorkContent" }, "GUID", "FatherGUID", 0);
                ucWorkList.UpdateNodeInfo(node);
                UpdateRelateNum();
            }else if (type == "UpdateInfo")
            {
                CListHelper.NodeRefreshObject(this.ucWorkList.lstViewWorkList, workData, node,
                    new List<string>() { "WorkContent" }, "GUID", "FatherGUID", 0);
                ucWorkList.UpdateNodeInfo(node);
                UpdateRelateNum();
            }
            else if (type == "UpdateContent")
            {
                // Row text is the 1-based position plus the content: a node at Index 2 with
                // content "Buy milk" becomes "3. Buy milk".
                node.Text = node.Index + 1 + ". " + workData["WorkContent"];
                node.Info = workData;
                this.ucWorkList.lstViewWorkList.Invalidate();
            }
            else if (type == "UpdateImportant")
            {
                // The priority image index is 6 plus the Important value, so Important "2" gives
                // image 8; Important must parse as an integer.
                node.SubItems[1].ImageIndex = 6 + Convert.ToInt32(workData["Important"]);
                node.Info = workData;
                this.ucWorkList.lstViewWorkList.Invalidate();
            }
            else if (type == "UpdateWorkState")
            {
                node.ImageIndex = ucWorkList.GetStateImageIndex(workData["WorkState"]);
                node.Info = workData;
                this.ucWorkList.lstViewWorkList.Invalidate();
            }
            else if (type == "UpdateType")
            {
                UpdateRelateNum();
                if (SyncChange != null)
                {
                    SyncChange();
                }
            }
            else if (type == "UpdateTag")
            {
                // Tags are reloaded before counts so UpdateRelateNum writes numbers onto the
                // freshly built tag buttons.
                ucWorkTag.LoadLstTag();
                UpdateRelateNum();
            }
            else if (type == "UpdateChildWork")
            {
                caldebexDataService.AddWorkChildRelate(workData);
                ucWorkList.UpdateNodeInfo(node);
                this.ucWorkList.lstViewWorkList.Invalidate();
            }
            else if (type == "AddChildWork")
            {
                caldebexDataService.AddWorkChildRelate(workData);
                ucWorkList.UpdateNodeInfo(node);
                this.ucWorkList.lstViewWorkList.Invalidate();
            }
            else if (type == "DeleteChildWork")
            {
                caldebexDataService.RemoveWorkChildRelate(workData);
                ucWorkList.UpdateNodeInfo(node);
                this.ucWorkList.lstViewWorkList.Invalidate();
            }
        }

        /// <summary>
        /// When the drop-down opens, the stored sort rule is read, shown in ucSort, and copied into
        /// tempSortRule; that copy holds the values from opening time for SelectBack.
        /// </summary>
        void dpListSort_ShowDropDwonChanged(object sender, EventArgs e)
        {
            ucWorkList.currentSortRule = caldebexDataService.GetSortRule(sqliteDBService);
            ucSort.SetSortType(ucWorkList.currentSortRule, ucWorkList.currentUIName);

            ucWorkList.tempSortRule = new Dictionary<string, string>();
            foreach (string sortName in ucWorkList.currentSortRule.Keys)
            {
                ucWorkList.tempSortRule.Add(sortName, ucWorkList.currentSortRule[sortName]);
            }
        }
        /// <summary>
        /// Writes every entry of the opening-time copy back as the current rule, closes the
        /// drop-down and reloads, discarding the choices made while it was open.
        /// </summary>
        void SelectBack(string type, string value)
        {
            foreach (string sortName in ucWorkList.tempSortRule.Keys)
            {
                caldebexDataService.SetSortRule(sortName, ucWorkList.tempSortRule[sortName]);
            }
            dpListSort.HideDropDown();
            ucWorkList.LoadDataWithType();
        }

        /// <summary>
        /// An empty type just closes the drop-down; any other value is stored as the sortRule entry
        /// and the list reloads at once.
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
        /// Each of these handlers stores one rule entry (sortDesc, filterType, filterFinish or
        /// filterKey) and reloads with the no-argument LoadDataWithType, so the list stays on its
        /// current view.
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
        void SelectFilterDone(string type, string value)
        {
            caldebexDataService.SetSortRule("filterFinish", value);
            ucWorkList.LoadDataWithType();
        }
        void SelectFilterKey(string type, string value)
        {
            caldebexDataService.SetSortRule("filterKey", value);
            ucWorkList.LoadDataWithType();
        }
        void SelectAdvanceBack(string type, string value)
        {
            ucWorkList.LoadDataWithType();
        }

        /// <summary>
        /// Copies the picked day into dtDateType and uses its yyyy-MM-dd text as both caption and
        /// value, so LoadWorkList can still swap in a relative word such as 今天. EmptyValue is
        /// cleared first so the picker holds a real value.
        /// </summary>
        void dtViewDateTypeSelect_DateValueChanged(object sender, DateTime oldValue)
        {
            if (dtDateType.EmptyValue) dtDateType.EmptyValue = false;

            dtDateType.Value = ucDtSelectDateType.dtViewSelect.Value;

            string typeValue = dtDateType.Value.ToString("yyyy-MM-dd");

            UIThingTypeAction pra = new UIThingTypeAction(this, "List", CaldebexWorkData.UI_Type_Thing_Date, typeValue, typeValue);
            undoRedoManage.AddPra(pra);

            LoadWorkList(CaldebexWorkData.UI_Type_Thing_Date, typeValue, typeValue);
        }
        /// <summary>
        /// Runs entirely on the UI thread; DoEvents after each label and progress change lets them
        /// paint before the next blocking server call.
        /// </summary>
        void btnSync_Click(object sender, EventArgs e)
        {
            this.lblProcess.Text = "1/3. 检查同步数据...";
            this.progressBarSync.Visible = true;
            this.progressBarSync.Value = 20;
            Application.DoEvents();
            // The returned flag reports whether the pull changed anything; it later decides
            // whether contacts are reloaded and whether SyncChange fires.
            bool syncChange = SyncManage.UpdateFromServer(sqliteDBService);

            this.lblProcess.Text = "2/3. 同步数据中...";
            this.progressBarSync.Value = 50;
            Application.DoEvents();

            SyncManage.CommitServer(sqliteDBService);
            if (syncChange)
            {
                SyncManage.LoadContactPerson(sqliteDBService);
            }
            // Local changes are committed before the list, types, tags and counts are reloaded, so
            // the views reflect both directions of the sync.
            ucWorkList.LoadDataWithType();
            ucWorkType.LoadLstType();
            ucWorkTag.LoadLstTag();
            UpdateRelateNum();

            this.progressBarSync.Visible = false;
            this.lblProcess.Text = "同步完成";
            // The message box blocks until dismissed; the status label is cleared only afterwards.
            MessageBox.Show("同步完成","提示");
            this.lblProcess.Text = "";
            if(syncChange && SyncChange != null)
            {
                SyncChange();
            }
        }

        /// <summary>
        /// The caption opens the date picker only while a date view is shown; other views ignore
        /// the click.
        /// </summary>
        private void lblTypeName_Click(object sender, EventArgs e)
        {
            if (ucWorkList.currentUIType == CaldebexWorkData.UI_Type_Thing_Date)
            {
                dtDateType.ShowDropDown();
            }
        }

        /// <summary>
        /// Only the picker view's value moves by one day here; the list load, caption and undo
        /// record come from dtViewDateTypeSelect_DateValueChanged, the handler wired to that view's
        /// DateValueChanged event.
        /// </summary>
        private void btnPreDay1_Click(object sender, EventArgs e)
        {
            ucDtSelectDateType.dtViewSelect.Value = dtDateType.Value.AddDays(-1);
        }

        private void btnAfterDay1_Click(object sender, EventArgs e)
        {
            ucDtSelectDateType.dtViewSelect.Value = dtDateType.Value.AddDays(1);
        }

        /// <summary>
        /// Steps are replayed by undoRedoManage; the button states follow through its
        /// EnableUndoRedoRefreshed event.
        /// </summary>
        private void btnActionBack_Click(object sender, EventArgs e)
        {
            this.undoRedoManage.Undo();
        }

        private void btnActionForward_Click(object sender, EventArgs e)
        {
            this.undoRedoManage.Redo();
        }
    }
}
