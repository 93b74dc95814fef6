/*
 * Shows the user's projects in three columns: a left sidebar of fixed views, user categories and
 * tags; a middle tree of projects with their requirement and bug items beneath them; and a right
 * panel that hosts either a project editor or a work editor. Every sidebar choice goes through
 * LoadDataWithType, which stores the current view type, name and value and rebuilds the middle
 * tree from CaldebexProjectData. The counts on sidebar entries come from the same data service and
 * are refreshed by UpdateRelateNum after any change that can move them. Across the whole control,
 * a tree node with ImageIndex 10 or more is a project and anything lower is a work item. The
 * right-panel editors report changes back through the ChildProjectEdit and WorkEdit callbacks,
 * which patch the selected tree node in place rather than reloading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Base;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.TreeListHelper;


using SolraTro.DB;
using SolraTro.Service;

using JsmPublicControl;


using System.Drawing;
using System.Drawing.Imaging;

namespace SolraTro
{   
    public partial class UcCaldebexProject : UserControl
    {
        #region 变量初始化
        /// <summary>
        /// Built in the Load handler for the current user. It supplies the per-view counts and the
        /// list of followed project GUIDs, so every method that reads counts must run after Load.
        /// </summary>
        CaldebexProjectData caldebexDataService = null;
        /// <summary>
        /// Created in code rather than by the designer and placed inside panelWorkTag. Each
        /// button's Tip carries the tag GUID.
        /// </summary>
        TagListView tagListWorkTag;
        /// <summary>
        /// The shared user database taken from SyncManage in Load. Categories, tags and attention
        /// records are read and written through it.
        /// </summary>
        SqliteDBService sqliteDBService;

        /// <summary>
        /// These three values always hold the arguments of the last LoadDataWithType call, so
        /// adding a project, syncing or unfollowing can reload exactly the same view.
        /// </summary>
        string currentUIName = "所有项目";//界面名称
        string currentUIType = CaldebexProjectData.UI_Type_Project_All;//界面类型
        /// <summary>
        /// For fixed views the value equals the view type. For a category it is the category node's
        /// Tag, and for a tag it is the tag's GUID.
        /// </summary>
        string currentUIValue = CaldebexProjectData.UI_Type_Project_All;//界面值

        #region 项目右侧界面
        /// <summary>
        /// Both editors are created once in Load and reused. Only one of them, or the placeholder
        /// label, sits in panelWorkInfo at a time.
        /// </summary>
        UcProjectEdit ucProjectEdit = null;
        UcProjectWorkEdit ucProjectWorkEdit = null;
        #endregion
        
        // 拖动开始节点
        TreeListNode dragTypeNode = null;

        #endregion

        public UcCaldebexProject()
        {
            InitializeComponent();
            // Built after InitializeComponent, because panelWorkTag must already exist to host it.
            tagListWorkTag = new TagListView();
            panelWorkTag.Controls.Add(tagListWorkTag);
            tagListWorkTag.Dock = DockStyle.Fill;
            tagListWorkTag.BorderStyle = BorderStyle.None;
            tagListWorkTag.BackColor = SystemColors.ButtonFace;

            // Adding, deleting and clicking a tag all arrive as events from the tag list, with the
            // clicked TagButton as sender.
            tagListWorkTag.TagAddClick += new EventHandler(tagListWorkTag_TagAddClick);
            tagListWorkTag.TagDeleteClick += new EventHandler(tagListWorkTag_TagDeleteClick);
            tagListWorkTag.TagButtonClick += new EventHandler(tagListWorkTag_TagButtonClick);
            // KeyDown and Enter are hooked on the inner text line, while Leave is hooked on the
            // outer control, so the prompt returns only when focus leaves the whole search box.
            txtSearch.TxtLineText.KeyDown += new KeyEventHandler(TxtLineText_KeyDown);
            txtSearch.TxtLineText.Enter += new EventHandler(TxtLineText_Enter);
            txtSearch.Leave += new EventHandler(TxtLineText_Leave);
            // Replaces the fixed dates stored by the designer with the current time.
            dtDateType.Value = dtWeekWorkType.Value = DateTime.Now;
        }

        #region 数据显示
        void UcCaldebexProject_Load(object sender, EventArgs e)
        {
            // The order below matters: the data service must load its counts before the sidebar
            // lists are built, because each list reads those counts while filling its number
            // column.
            sqliteDBService = SyncManage.sqliteDBService;
            caldebexDataService = new CaldebexProjectData(SyncManage.userID);
            caldebexDataService.LoadRelateNum(sqliteDBService);

            #region 右侧
            // The editors exist before any tree click can ask to show them, and their callbacks
            // are wired to this control's node-patching methods.
            ucProjectEdit = new UcProjectEdit();
            ucProjectEdit.childProjectEdited = new UcProjectEdit.ChildProjectEditDelegate(this.ChildProjectEdit);

            ucProjectWorkEdit = new UcProjectWorkEdit();
            ucProjectWorkEdit.workEdited = new UcProjectWorkEdit.WorkEditDelegate(this.WorkEdit);
            #endregion

            //侧边栏
            btnSwitchType_Click(null, null);
            lstViewWorkMenu.Focus();
            // The user name and picture are filled once. Nothing else in this control refreshes
            // them.
            this.LoadUserInfo();
            this.LoadLstMenu();
            this.LoadLstType();
            this.LoadLstTag();

            // Opens the all-projects view with an empty value, while a click on the same menu
            // entry later passes the type string as the value.
            this.LoadDataWithType(CaldebexProjectData.UI_Type_Project_All, "所有项目", "");

            // Index 0 is the requirement entry, whose value "request" is what AddTextContent sends
            // as IsComment for new items.
            dplistRequestBugType.SelectedIndex = 0;
            // The text line is shown only now, after the first view is loaded and UpdateTxtInsert
            // has set its prompt.
            txtSearch.ShowTextBox = true;

        }

        /// <summary>
        /// 加载当前用户信息
        /// </summary>
        void LoadUserInfo()
        {
            lblName.Text = SyncManage.userName;
            // The picture is looked for at
            // <startup>/CALDEBEXFile/UserPicture/<userID>/headImg.jpg. If it is missing, the
            // designer's image stays.
            string headImgFile = Path.Combine(Application.StartupPath, "CALDEBEXFile", "UserPicture", SyncManage.userID, "headImg.jpg");
            if (File.Exists(headImgFile))
            {
                // Image.FromFile keeps the file open for as long as the image is in use.
                btnUserInfo.Image = Image.FromFile(headImgFile);
            }
        }

        /// <summary>
        /// 加载菜单类型
        /// </summary>
        void LoadLstMenu()
        {
            // Rebuilds the five fixed views. Their image indexes point into imageList1, and index
            // 4 is not used here.
            lstViewWorkMenu.Nodes.Clear();
            TreeListNode nodeAllWork = new TreeListNode("所有项目", 0);
            TreeListNode nodeAllRequestionBug = new TreeListNode("我参与的项目", 1);
            TreeListNode nodeAllAttention = new TreeListNode("我关注的项目", 2);
            TreeListNode nodeAllResponsibility = new TreeListNode("我负责的项目", 3);
            TreeListNode nodeAllClear = new TreeListNode("回收站", 5);
            // The Tag is the view type that a click passes to LoadDataWithType and that
            // GetRelateNum uses as a count key.
            nodeAllWork.Tag = CaldebexProjectData.UI_Type_Project_All;
            nodeAllRequestionBug.Tag = CaldebexProjectData.UI_Type_Project_Participant;
            nodeAllAttention.Tag = CaldebexProjectData.UI_Type_Project_Attention;
            nodeAllResponsibility.Tag = CaldebexProjectData.UI_Type_Project_Responsibly;
            nodeAllClear.Tag = CaldebexProjectData.UI_Type_Project_Recycle;

            lstViewWorkMenu.Nodes.Add(nodeAllWork);
            lstViewWorkMenu.Nodes.Add(nodeAllRequestionBug);
            lstViewWorkMenu.Nodes.Add(nodeAllAttention);
            lstViewWorkMenu.Nodes.Add(nodeAllResponsibility);
            lstViewWorkMenu.Nodes.Add(nodeAllClear);


            // Each node gets exactly one sub item, either the count or an empty string.
            // UpdateRelateNum relies on this, because it later writes SubItems[0] without adding
            // one.
            foreach (TreeListNode node in lstViewWorkMenu.Nodes)
            {
                if(node.Tag == null)
                    continue;

                string uiType = node.Tag.ToString();
                int count = caldebexDataService.GetRelateNum(uiType);
                if (count > 0)
                {
                    node.SubItems.Add(count.ToString());
                }
                else
                {
                    node.SubItems.Add("");
                }
            }

            // Selecting the all-projects node keeps the menu in step with the initial view loaded
            // in Load.
            lstViewWorkMenu.SelectedNode = nodeAllWork;
            nodeAllWork.Selected = true;
        }

        /// <summary>
        /// 加载项目分类
        /// </summary>
        void LoadLstType()
        {
            // The category rows come back already sorted. CListHelper builds the tree from the
            // TypeName text, GUID key and FatherID parent columns with image 7, and returns the
            // nodes keyed by ID.
            List<Dictionary<string, string>> allType = CaldebexWorkService.GetSortType(sqliteDBService, CaldebexWorkService.ProjectTypeTable);

            Dictionary<string, TreeListNode> dpTypeNode = CListHelper.TreeShowObject(
                lstViewWorkType, allType, new List<string>() { "TypeName" }, "GUID", "FatherID", 7);

            // The "添加分类" entry always sits last among the top-level nodes. Its Info is null, so
            // move, edit, delete and drop all ignore it, and moves and drops are written to keep
            // other nodes above it.
            TreeListNode nodeCreate = new TreeListNode("添加分类", 6); nodeCreate.Tag = "Create";
            lstViewWorkType.Nodes.Add(nodeCreate);//添加按钮

            // Nodes without a Tag are skipped. Every other category gets one sub item, either its
            // count or an empty string.
            foreach (string typeID in dpTypeNode.Keys)
            {
                TreeListNode typeNode = dpTypeNode[typeID];
                if (typeNode.Tag == null)
                    continue;

                int count = caldebexDataService.GetRelateNum(typeNode.Tag.ToString());
                if (count > 0)
                {
                    typeNode.SubItems.Add(count.ToString());
                }
                else
                {
                    typeNode.SubItems.Add("");
                }
            }

        }

        /// <summary>
        /// 加载标签
        /// </summary>
        void LoadLstTag()
        {
            // Reads every row of UserProjectTag, and the buttons are rebuilt from scratch.
            string sql = @"select * from UserProjectTag";
            List<Dictionary<string, string>> lstTag = sqliteDBService.GetDataInfo(sql);
            tagListWorkTag.Tags.TagButtons.Clear();
            foreach (Dictionary<string, string> tagData in lstTag)
            {
                // The second argument is the tag GUID, which the rest of this control reads back
                // through Tip as both the count key and the view value.
                TagButton tagButton = new TagButton(tagData["TagName"], tagData["GUID"], null);

                int count = caldebexDataService.GetRelateNum(tagButton.Tip.ToString());
                if (count > 0)
                {
                    tagButton.Num = count.ToString();
                }
                else
                {
                    tagButton.Num = "";
                }

                tagListWorkTag.Tags.TagButtons.Add(tagButton);
            }
            // Changing the button collection does not repaint the tag list by itself, so it is
            // invalidated explicitly.
            tagListWorkTag.Invalidate();
        }

        /// <summary>
        /// 更新节点信息
        /// </summary>
        /// <param name="node"></param>
        /// <param name="data"></param>
        void UpdateNodeInfo(TreeListNode node, Dictionary<string, string> data)
        {
            // Stores the whole project row as the node's Tag, so later handlers can read GUID and
            // ProjectName straight from the node.
            node.Tag = data;
            node.Text = data["ProjectName"];
            // A missing or empty SoftProperty, or a value that does not parse, leaves softProperty
            // at 0, because int.TryParse outputs 0 on failure.
            string softPropertyStr = data.ContainsKey("SoftProperty") ? data["SoftProperty"] : "0";
            int softProperty = 0;
            if(softPropertyStr != "")
                int.TryParse(softPropertyStr, out softProperty);

            // Project images start at index 10 of imageList2, which is what marks a node as a
            // project. For example, SoftProperty "3" gives 13 (pc3.png), and an absent value gives
            // 10 (p0.png).
            node.ImageIndex = (node.SelectedImageIndex = 10 + softProperty);
        }

        /// <summary>
        /// 更新需求节点的信息
        /// </summary>
        /// <param name="node"></param>
        /// <param name="workData"></param>
        void UpdateReqBugNodeInfo(TreeListNode node, Dictionary<string, string> workData)
        {
            // The row is kept as the Tag. Only IsComment "3" shows as BUG, and any other value
            // shows as 需求.
            node.Tag = workData;

            string typeName = (workData["IsComment"] == "3") ? "BUG" : "需求";
            node.Text = workData["WorkContent"];
            // The state icon always falls in the range 0–5, below 10, so a work item is never
            // taken for a project.
            node.ImageIndex = node.SelectedImageIndex = GetStateImageIndex(workData["WorkState"]);
            string workInfo = "";
            // The secondary line starts as "<type> <creator name> <WorkDate>". Assignment details
            // are appended after " · " when present.
            string subInfo = typeName + " " + SyncManage.GetUserName(workData["UserID"]) + " " + workData["WorkDate"];

            //派发信息
            string fromID = workData.ContainsKey("FromID") ? workData["FromID"] : "";
            string toID = workData.ContainsKey("ToID") ? workData["ToID"] : "";

            // When FromID or ToID is non-empty, the row must also carry the matching FromName or
            // ToName and, for ToID, ReceiveState.
            if (fromID != "" || toID != "")
            {
                if (fromID != "")
                {
                    // A person ID missing from SyncManage.dcPerson shows as "（）" instead of a
                    // name.
                    string fromPersonName = SyncManage.dcPerson.ContainsKey(fromID) ? SyncManage.dcPerson[fromID] : "（）";
                    workInfo = workData["FromName"] + "·From " + fromPersonName + " ";
                    if (workData.ContainsKey("FromTime") && workData["FromTime"] != "")
                    {
                        // A non-empty FromTime adds a relative time from
                        // SyncManage.GetDateDistance.
                        workInfo = workInfo + @"·" + SyncManage.GetDateDistance(workData["FromTime"]);
                    }

                }
                if (toID != "")
                {
                    // ToID holds "receiver[,notify]"; the receiver is shown.
                    string toPersonID = toID.Split(',')[0];
                    string toPersonName = SyncManage.dcPerson.ContainsKey(toPersonID) ? SyncManage.dcPerson[toPersonID] : "（）";
                    workInfo = workInfo + workData["ToName"] + "·To " + toPersonName;
                    if (workData.ContainsKey("ToTime") && workData["ToTime"] != "")
                    {
                        workInfo = workInfo + @"·" + SyncManage.GetDateDistance(workData["ToTime"]);
                    }
                    // The receive state is shown wrapped as "(已<state>)".
                    workInfo = workInfo + "(已" + workData["ReceiveState"] + ")";
                }

            }

            if (workInfo != "")
            {
                subInfo = subInfo + " · " + workInfo;
            }

            // This method is also called on nodes that are already filled (the Release and
            // UpdateChildWork callbacks), so the first sub item is overwritten instead of
            // duplicated.
            if (node.SubItems.Count > 0)
            {
                node.SubItems[0].Text = subInfo;
            }
            else
            {
                node.SubItems.Add(subInfo);
            }
        }

        /// <summary>
        /// 根据状态返回图标
        /// </summary>
        /// <param name="workState"></param>
        /// <returns></returns>
        int GetStateImageIndex(string workState)
        {
            // Maps the state names to the first six images of imageList2. Any unknown or empty
            // state falls back to 0, the same as 未开始.
            int imageIndex = 0;
            switch (workState)
            {
                case "未开始": imageIndex = 0; break;
                case "完成": imageIndex = 1; break;
                case "进行中": imageIndex = 2; break;
                case "延迟": imageIndex = 3; break;
                case "暂停": imageIndex = 4; break;
                case "取消": imageIndex = 5; break;
                default:
                    imageIndex = 0;
                    break;
            }

            return imageIndex;
        }

        /// <summary>
        /// 加载项目列表
        /// </summary>
        void LoadLstProjectList()
        {

            // The tree is rebuilt from scratch for the current view each time.
            lstViewWorkList.Nodes.Clear();

            // The list is read for the stored view type and value, through the same database that
            // Load copied into sqliteDBService.
            List<Dictionary<string, string>> lstProject = caldebexDataService.GetProjectList(SyncManage.sqliteDBService, currentUIType, currentUIValue);
            Dictionary<string, TreeListNode> dpNode = new Dictionary<string, TreeListNode>();

            foreach (Dictionary<string, string> workData in lstProject)
            {
                TreeListNode node = new TreeListNode(workData["ProjectName"]);
                UpdateNodeInfo(node, workData);
                // Dictionary.Add throws on a repeated key, so each project GUID may appear only
                // once in the list.
                dpNode.Add(workData["GUID"], node);
            }

            // The nodes returned for FatherGUID become the top level. Sub-projects end up inside
            // their parents, which is why the loop below walks dpNode rather than the roots.
            List<TreeListNode> nodeRoot = CListHelper.LoadRootNode("FatherGUID", dpNode);
            foreach (TreeListNode node in nodeRoot)
            {
                lstViewWorkList.Nodes.Add(node);
            }
            // Every project, nested or not, gets its own query for its requirement and bug items.
            foreach (string proGUID in dpNode.Keys)
            {
                TreeListNode nodeProject = dpNode[proGUID];

                Dictionary<string, TreeListNode> dpNodeReqBug = new Dictionary<string, TreeListNode>();
                AttachProjectReqBug(dpNodeReqBug, proGUID);
                // Items are nested among themselves by their FatherGUID, and the resulting roots
                // hang directly under their project.
                List<TreeListNode> nodes = CListHelper.LoadRootNode("FatherGUID", dpNodeReqBug);//用父GUID

                foreach (TreeListNode node in nodes)
                {
                    nodeProject.Nodes.Add(node);
                }

            }

            // Clearing the selection, scrolling to the top and expanding all nodes show the new
            // list from its start. With no selection, UpdateTxtInsert then disables the input box.
            lstViewWorkList.SelectedNode = null;
            lstViewWorkList.vscrollBar.Value = 0;
            lstViewWorkList.ExpandAll();
            lstViewWorkList.Invalidate();
        }

        /// <summary>
        /// 构建所在项目的需求和bug节点
        /// </summary>
        /// <param name="dpNodeReqBug"></param>
        /// <param name="projectGUID"></param>
        void AttachProjectReqBug(Dictionary<string, TreeListNode> dpNodeReqBug, string projectGUID)
        {
            // Deleted items are requested only in the recycle view.
            List<Dictionary<string, string>> lstReqBug = caldebexDataService.GetReqBug(projectGUID, currentUIType == CaldebexProjectData.UI_Type_Project_Recycle);
            foreach (Dictionary<string, string> workData in lstReqBug)
            {
                string id = workData["GUID"];
                TreeListNode node = new TreeListNode(workData["WorkContent"]);//key使用文本
                UpdateReqBugNodeInfo(node, workData);
                // A GUID seen twice keeps its first node and drops the later one, unlike the
                // project loop, which would throw.
                if (!dpNodeReqBug.ContainsKey(id))
                {
                    dpNodeReqBug.Add(id, node);
                }
            }
        }
        /// <summary>
        /// 显示控件为空
        /// </summary>
        private void LoadControlEmpty()
        {
            // Acts only when the placeholder is absent, to avoid clearing and re-adding it on
            // every empty click. Controls.Clear detaches the editors without disposing them, so
            // they can be reused.
            if (!panelWorkInfo.Controls.Contains(lblEmptyHolder))
            {
                panelWorkInfo.Controls.Clear();
                panelWorkInfo.Controls.Add(lblEmptyHolder);
            }
        }

        /// <summary>
        /// 加载子项目
        /// </summary>
        /// <param name="workData"></param>
        void LoadChildProject(Dictionary<string, string> workData)
        {
            // The data is loaded before the editor is docked, and the panel is only swapped when a
            // different control is currently shown.
            ucProjectEdit.LoadChildProject(workData);
            if (!panelWorkInfo.Controls.Contains(ucProjectEdit))
            {
                panelWorkInfo.Controls.Clear();
                panelWorkInfo.Controls.Add(ucProjectEdit);
                ucProjectEdit.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// 加载需求bug
        /// </summary>
        /// <param name="workData"></param>
        /// <param name="projectGUID"></param>
        void LoadReqBug(Dictionary<string, string> workData, string projectGUID)
        {
            // The work editor needs the owning project GUID along with the item row.
            ucProjectWorkEdit.LoadWorkInfo(projectGUID, workData);
            if (!panelWorkInfo.Controls.Contains(ucProjectWorkEdit))
            {
                panelWorkInfo.Controls.Clear();
                panelWorkInfo.Controls.Add(ucProjectWorkEdit);
                ucProjectWorkEdit.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// 根据分类加载数据
        /// </summary>
        void LoadDataWithType(string uiType, string uiName, string uiValue)
        {
            // Stores the view first, because LoadLstProjectList reads currentUIType and
            // currentUIValue.
            currentUIType = uiType;
            currentUIName = uiName;
            currentUIValue = uiValue;
            lblTypeName.Text = uiName;
            LoadLstProjectList();
            // The drop-down's item values are the same strings as the menu node texts, so the
            // menu's selected text selects the matching drop-down entry.
            if (lstViewWorkMenu.SelectedNode != null) dpListUIType.SelectedValueSet = lstViewWorkMenu.SelectedNode.Text.ToString();

            // Right after a rebuild nothing is selected, so this always resets the box to the
            // disabled "添加任务到项目" prompt.
            UpdateTxtInsert();
        }

        void lstViewWorkMenu_NodeMouseClick(object sender, TreeListNode e)
        {
            // Reads SelectedNode rather than the argument, so the drop-down handler can call it
            // with nulls.
            TreeListNode node = lstViewWorkMenu.SelectedNode;
            if (node == null || node.Tag == null) return;
            string uiType = node.Tag.ToString();
            string uiValue = uiType;
            this.LoadDataWithType(uiType, node.Text, uiValue);
        }

        void dpListUIType_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selected value is a menu text such as 我关注的项目, and the loop finds the menu node
            // with that text. If no node matches, nothing changes.
            string uiName = dpListUIType.SelectedValue;

            
            //根据分类名称选择节点
            TreeListNode foundNode = null;
            foreach (TreeListNode node in lstViewWorkMenu.Nodes)
            {
                if (node.Text == uiName)
                {
                    foundNode = node;
                    break;
                }
            }

            if (foundNode != null)
            {
                lstViewWorkMenu.SelectedNode = foundNode;
                foundNode.Selected = true;
                // Reusing the menu click handler keeps one path for switching views.
                this.lstViewWorkMenu_NodeMouseClick(null, null);
            }
        }


        //项目类型
        void lstViewWorkType_NodeMouseClick(object sender, TreeListNode e)
        {
            // The guard checks the selected node, while the create check uses the clicked node e.
            TreeListNode node = lstViewWorkType.SelectedNode;
            if (node == null || node.Tag == null) return;


            //新增
            if (e != null && e.Tag != null)
            {
                if (e.Tag.ToString() == "Create")
                {
                    FrmAddType frm = new FrmAddType();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The new category is stored first, and AddType returns its row, which is
                        // used to fill the node.
                        Dictionary<string, string> dicData = CaldebexWorkService.AddType(sqliteDBService, CaldebexWorkService.ProjectTypeTable, SyncManage.userID, frm.Title, "");
                        TreeListNode newNode = new TreeListNode(frm.Title, 7);

                        // Inserting at the create entry's own index places the new category just
                        // before it, so "添加分类" stays last.
                        lstViewWorkType.Nodes.Insert(e.Index, newNode);
                        CListHelper.NodeRefreshObject(lstViewWorkType, dicData, newNode, new List<string>() { "TypeName" }, "GUID", "FatherID", 7);

                    }
                    // Returning here keeps the current project view unchanged after adding a
                    // category.
                    return;
                }
            }


            string uiType = CaldebexProjectData.UI_Type_Project_Type;

            string uiValue = node.Tag.ToString();
            // Categories open the category view, with the node's Tag as the value.
            LoadDataWithType(uiType, node.Text, uiValue);

            if (node.Info != null)//说明是自定义分类
            {
                if (lstViewWorkType.AllowDrop == true)
                {
                    // The list view itself is the drag data, not text, so DragEnter takes its
                    // non-text branch and records the selected category as dragTypeNode.
                    // DoDragDrop returns only when the drag ends.
                    lstViewWorkType.DoDragDrop(sender, DragDropEffects.Move);
                }

            }
        }

        void lstViewWorkType_NodeEdited(object sender, TreeListNode e)
        {
            TreeListNode node = e;
            if (node == null) return;
            //自定义分类
            if (node.Info != null)
            {
                // Only user categories are renamed in the database. Their Tag holds the category
                // GUID, and e.Text is the edited name.
                string GUID = node.Tag.ToString();
                CaldebexWorkService.SetTypeName(sqliteDBService, CaldebexWorkService.ProjectTypeTable, GUID, e.Text);
            }
        }

        /// <summary>
        /// Saves the display order of one sibling group by passing its category GUIDs in tree order
        /// to UpdateTypeSerNum. For example, siblings A, B, C with C moved up are saved as [A, C,
        /// B].
        /// </summary>
        void MoveTypeNode(TreeListNode selectNode)
        {
            List<string> lstTypeGUID = new List<string>();

            // A parent whose Text is null counts as the list's top level, the same test used in
            // GetNodeProject and in the drag handlers.
            if (selectNode.Parent != null && selectNode.Parent.Text != null)
            {
                foreach (object obj in selectNode.Parent.Nodes)
                {
                    TreeListNode node = (TreeListNode)obj;
                    // Nodes without Info, such as the create entry, are left out of the saved
                    // order.
                    if (node == null || node.Info == null)
                        continue;
                    lstTypeGUID.Add(node.Tag.ToString());
                }
            }
            else
            {
                foreach (object obj in lstViewWorkType.Nodes)
                {
                    TreeListNode node = (TreeListNode)obj;
                    if (node == null || node.Info == null)
                        continue;
                    lstTypeGUID.Add(node.Tag.ToString());
                }
            }


            CaldebexWorkService.UpdateTypeSerNum(sqliteDBService, CaldebexWorkService.ProjectTypeTable, lstTypeGUID.ToArray());
        }

      
        /// <summary>
        /// 移动分类节点
        /// </summary>
        void 上移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode selectNode = lstViewWorkType.SelectedNode;
            if (selectNode == null) return;

            // Fixed entries have no Info and cannot be moved.
            if (selectNode.Info == null)
                return;

            CListHelper.TreeNodeMoveUp(lstViewWorkType, selectNode);

            // The move is saved only after the tree order has changed, because MoveTypeNode reads
            // the order from the tree.
            MoveTypeNode(selectNode);

        }
        
        /// <summary>
        /// 移动分类节点
        /// </summary>
        void 下移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode selectNode = lstViewWorkType.SelectedNode;
            if (selectNode == null) return;

            if (selectNode.Info == null)
                return;

            // At the top level, index Count-2 is the last category just above the create entry.
            // For example, with 4 categories and the create entry (5 nodes), the category at index
            // 3 stays put.
            if (selectNode.Parent == null || selectNode.Parent.Text == null)
            {
                if(selectNode.Index == lstViewWorkType.Nodes.Count-2)
                {
                    return;
                }
            }

            CListHelper.TreeNodeMoveDown(lstViewWorkType, selectNode);

            MoveTypeNode(selectNode);
        }

        /// <summary>
        /// 编辑分类节点
        /// </summary>
        void 编辑分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode selectNode = lstViewWorkType.SelectedNode;
            if (selectNode == null) return;

            if (selectNode.Info == null)//说明是自定义分类
                return;

            // Starts in-place editing. Committing the edit raises NodeEdited, which saves the new
            // name.
            lstViewWorkType.EditNode(selectNode, false);

        }

        /// <summary>
        /// 删除分类节点
        /// </summary>
        void 删除分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode selectNode = lstViewWorkType.SelectedNode;
            if (selectNode == null) return;

            if (selectNode.Info == null)
                return;

            // The row is removed from the database before the node is removed from the tree, and
            // there is no confirmation.
            string tagGUID = selectNode.Tag.ToString();
            CaldebexWorkService.DelType(sqliteDBService, CaldebexWorkService.ProjectTypeTable, tagGUID);
            CListHelper.TreeNodeDelete(lstViewWorkType, selectNode);

            lstViewWorkType.SelectedNode = null;
        }
        #endregion

        #region 拖动
        void lstViewWorkType_DragDrop(object sender, DragEventArgs e)
        {
            #region 拖动节点
            ListContentView typeList = lstViewWorkType;
            // DragOver keeps SelectedNode on the category under the cursor, or null over empty
            // space, so this is the drop target.
            TreeListNode otherNode = typeList.SelectedNode;
            if(dragTypeNode == null)
                return;

            if (dragTypeNode.Info != null)
            {
                Dictionary<string, string> dicDrag = dragTypeNode.Info as Dictionary<string, string>;
                string oldFatherID = dicDrag["FatherID"];
                string newFatherID = oldFatherID;


                // Dropping on empty space moves the category to the top level, which has an empty
                // FatherID.
                if(otherNode == null)
                {
                    newFatherID = "";
                }
                else
                {
                    //空节点
                    if (otherNode.Info == null)
                        return;

                    //前提1：拖动节点不能是被拖动节点，或被拖动节点的子节点
                    TreeListNode compNode = otherNode;
                    // Walks up from the target. If the dragged node is the target or one of its
                    // ancestors, the drop is cancelled. For example, dragging A onto its child A1
                    // meets A at the second step and returns.
                    while (compNode != null && compNode.Text != null)
                    {
                        if (compNode == dragTypeNode)
                        {
                            dragTypeNode = null;
                            return;
                        }
                        compNode = compNode.Parent;
                    }

                    //前提2：拖动的节点必须存在~~无需判断，在进入对象时已经判断


                    Dictionary<string, string> dicData = otherNode.Info as Dictionary<string, string>;
                    newFatherID = dicData["GUID"];
                }

                // Nothing is written when the parent stays the same.
                if (newFatherID != oldFatherID)
                {
                    //动作1：数据库位置更新
                    dicDrag["FatherID"] = newFatherID;
                    // dicDrag is updated above, before the database write, so a later drag of the
                    // same node reads its new parent from Info.
                    CaldebexWorkService.SetTypeFatherGUID(sqliteDBService, CaldebexWorkService.ProjectTypeTable, dicDrag["GUID"], newFatherID);

                    //动作2：节点位置更新
                    if (dragTypeNode.Parent == null || dragTypeNode.Parent.Text == null)
                    {
                        // A node directly under the list is removed from the list's own
                        // collection. Otherwise it is removed from its parent's collection.
                        typeList.Nodes.Remove(dragTypeNode);
                    }
                    else
                    {
                        dragTypeNode.Parent.Nodes.Remove(dragTypeNode);
                    }


                    if (otherNode != null)
                    {
                        // The target is expanded so the moved category stays visible.
                        otherNode.Nodes.Add(dragTypeNode);
                        if (!otherNode.IsExpanded)
                        {
                            otherNode.Expand();
                        }
                    }
                    else
                    {
                        // Inserting at Count-1 keeps the create entry last.
                        typeList.Nodes.Insert(typeList.Nodes.Count - 1, dragTypeNode);
                    }

                    typeList.SelectedNode = dragTypeNode;//拖和点击是一个方法，需要重新触发标签选择
                    typeList.SelectedNode.Selected = true;

                    typeList.Invalidate();
                }
            }
            #endregion

        }

        void lstViewWorkType_DragEnter(object sender, DragEventArgs e)
        {

            // Both branches allow a move. Only the non-text branch, which a drag started by the
            // category click reaches, records the dragged node.
            string dataType = DataFormats.Text;
          
            //获取从DrageSource得到的DataObject
            System.Windows.Forms.IDataObject dt = e.Data;
            //判断数据是text数据吗？
            bool isText = dt.GetDataPresent(dataType);
            if (isText)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                //允许移动节点
                e.Effect = DragDropEffects.Move;

                // dragTypeNode is only set for user categories, and it stays set until a later
                // drag replaces it or a cancelled drop clears it.
                if (lstViewWorkType.SelectedNode != null)
                {
                    if (lstViewWorkType.SelectedNode.Info != null)
                    {
                        dragTypeNode = lstViewWorkType.SelectedNode;
                    }
                }
            }
        }

        void lstViewWorkType_DragLeave(object sender, EventArgs e)
        {
        }

        void lstViewWorkType_DragOver(object sender, DragEventArgs e)
        {
            ListContentView typeList = lstViewWorkType;
            // The drag coordinates are in screen space and must be converted before hit-testing.
            Point pt = typeList.PointToClient(new Point(e.X, e.Y));
            TreeListNode node = typeList.GetNodeAt(pt);
            // Over empty space the selection is cleared, which DragDrop reads as a move to the top
            // level.
            if (node == null)
            {
                if (typeList.SelectedNode != null)
                {
                    typeList.SelectedNode.Selected = false;
                    typeList.SelectedNode = null;
                }
                
            }
            else
            {
                // Only user categories become the highlighted target. Over a fixed entry the
                // selection is left as it was.
                if(!node.Selected && node.Info != null)
                {
                    node.Selected = true;
                    typeList.SelectedNode = node;
                }
            }
        }
        #endregion



        /// <summary>
        /// 点击标签按钮
        /// </summary>
        void tagListWorkTag_TagButtonClick(object sender, EventArgs e)
        {
            // An empty Tip carries no GUID, so such a button opens no view.
            TagButton tagButton = sender as TagButton;
            if (tagButton != null && tagButton.Tip != "")
            {
                string uiType = CaldebexProjectData.UI_Type_Project_Tag;
                string uiValue = tagButton.Tip;
                this.LoadDataWithType(uiType, tagButton.Text, uiValue);
            }
        }

        /// <summary>
        /// 添加标签事件，并添加到数据库中
        /// </summary>
        void tagListWorkTag_TagAddClick(object sender, EventArgs e)
        {
            FrmAddTag frm = new FrmAddTag();
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string newName = frm.Title;
                // Names are compared exactly with ==, so names differing only in case count as
                // different.
                foreach (TagButton tmpTagButton in tagListWorkTag.Tags.TagButtons)
                {
                    if (tmpTagButton.Text == newName)
                    {
                        MessageBox.Show("标签名称已存在");
                        return;
                    }
                }

                // AddTag returns the stored row. The button is built from its name and GUID and
                // starts without a count until UpdateRelateNum runs.
                Dictionary<string, string> dicData = CaldebexWorkService.AddTag(sqliteDBService, CaldebexWorkService.ProjectTagTable, SyncManage.userID, newName);

                TagButton tagButton = new TagButton(dicData["TagName"], dicData["GUID"], null);
                tagListWorkTag.AddTagButton(tagButton);

            }
        }

        /// <summary>
        /// 删除标签事件，并从数据库中删除
        /// </summary>
        void tagListWorkTag_TagDeleteClick(object sender, EventArgs e)
        {
            TagButton tagButton = sender as TagButton;
            if (tagButton != null && tagButton.Tip != "")
            {
                // The tag is removed from the database and the list only after the user answers
                // Yes.
                if (MessageBox.Show("确认删除标签：" + tagButton.Text, "提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    CaldebexWorkService.DelTag(sqliteDBService, CaldebexWorkService.ProjectTagTable, tagButton.Tip);
                    tagListWorkTag.RemoveTagButton(tagButton);
                }
            }
        }

        /// <summary>
        /// 更新活动事务改变时更新文本提示
        /// </summary>
        void UpdateTxtInsert()
        {
            // The input box doubles as its own prompt. LightGray text marks the prompt, which
            // AddTextContent refuses and TxtLineText_Enter clears.
            TreeListNode selectNode = lstViewWorkList.SelectedNode;
            // The prompt names the project that contains the current selection, found by walking
            // up the tree.
            TreeListNode projectNode = GetNodeProject(selectNode);
            if (projectNode != null)
            {
                Dictionary<string, string> workData = projectNode.Tag as Dictionary<string, string>;
                txtSearch.Text = "添加任务至:" + workData["ProjectName"];
                txtSearch.Enabled = true;
            }
            else
            {
                txtSearch.Text = "添加任务到项目";
                txtSearch.Enabled = false;
            }
            txtSearch.TxtLineText.ForeColor = Color.LightGray;
        }
        void AddTextContent()
        {
            string content = txtSearch.Text;
            // Prompt text or an empty box adds nothing.
            if (content == "" || txtSearch.TxtLineText.ForeColor == Color.LightGray) return;

            TreeListNode selectNode = lstViewWorkList.SelectedNode;
            if (selectNode == null) return;
            string pGUID = "";
            string fGUID = "";
            Dictionary<string, string> workData = selectNode.Tag as Dictionary<string, string>;

            // A selected project gives a top-level item with no father. A selected work item gives
            // a child of that item inside its enclosing project.
            if (selectNode.ImageIndex >= 10)//项目
            {
                pGUID = workData["GUID"];
            }
            else
            {
                //查找所在项目
                TreeListNode nodeProj = GetNodeProject(selectNode);
                if (nodeProj != null)
                {
                    Dictionary<string, string> projectData = nodeProj.Tag as Dictionary<string, string>;
                    pGUID = projectData["GUID"];
                }

                fGUID = workData["GUID"];
            }
            // The right check runs only when an enclosing project was found.
            if (pGUID != "")
            {
                if (! RightManage.CheckRight(CaldebexProjectData.GetSqlliteDBService(pGUID), RightManage.Right_AddWork, pGUID, SyncManage.userID))
                {
                    MessageBox.Show("没有权限在该项目下【创建事务】");
                    return;
                }
            }


            string title = content;
            string workDate = DateTime.Now.ToString("yyyy-MM-dd");
            // The value comes from the drop-down, "request" or "bug".
            string isComment = dplistRequestBugType.SelectedValue;

            // The item is written to the database of its own project, chosen by pGUID.
            Dictionary<string, string> dicData = CaldebexWorkService.AddRequestBug(CaldebexProjectData.GetSqlliteDBService(pGUID), SyncManage.userID, title, workDate, fGUID, isComment, "0", "");

            TreeListNode nodeChild = new TreeListNode();
            UpdateReqBugNodeInfo(nodeChild, dicData);
            // The new node is added under the selection directly, without reloading the tree.
            selectNode.Nodes.Add(nodeChild);
            lstViewWorkList.Invalidate();

            // When the parent is a work item, which fGUID equal to its GUID shows, the editor is
            // reloaded so it lists the new child. For a selected project fGUID is "", so the
            // editor is untouched.
            if (workData.ContainsKey("GUID") && fGUID == workData["GUID"])
            {
                LoadReqBug(workData, pGUID);
            }

            // The text colour stays black, so the next entry can be typed and added straight away.
            txtSearch.Text = "";
        }
        void TxtLineText_Leave(object sender, EventArgs e)
        {
            // Leaving the box puts the grey prompt back and discards any typed text.
            UpdateTxtInsert();
        }
        void TxtLineText_Enter(object sender, EventArgs e)
        {
            // Only the grey prompt is cleared, so text the user typed earlier is kept.
            if (txtSearch.TxtLineText.ForeColor == Color.LightGray)
            {
                txtSearch.Text = "";
                txtSearch.TxtLineText.ForeColor = Color.Black;
            }
        }
        void TxtLineText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and the add button both go through AddTextContent.
            if (e.KeyCode == Keys.Return)
            {
                AddTextContent();
            }
        }
        void txtSearch_AddButtonClick(object sender, EventArgs e)
        {
            AddTextContent();
        }
        void txtSearch_DateButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 返回当前选择项目
        /// </summary>
        /// <returns></returns>
        TreeListNode GetNodeProject(TreeListNode selectNode)
        {
            // Walks up from the node, itself included, until it reaches one with ImageIndex 10 or
            // more. It stops at null or at the Text-null top holder. For example, an item under an
            // item under project P returns P, and a node with no project above it returns null.
            TreeListNode nodeProject = null;
            TreeListNode curNode = selectNode;
            while (curNode != null && curNode.Text != null)
            {
                if (curNode.ImageIndex >= 10)
                {
                    nodeProject = curNode;
                    break;
                }
                curNode = curNode.Parent;
            }
            return nodeProject;
        }

        void lstViewWorkList_NodeMouseClick(object sender, TreeListNode e)
        {
            // Reads SelectedNode rather than the argument, so the context-menu opener can call it
            // with nulls to load the right-clicked item.
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null || node.Tag == null)
            {
                LoadControlEmpty();
                return;
            }

            Dictionary<string, string> workData = node.Tag as Dictionary<string, string>;

            // Here a project is recognised by its ProjectName key rather than by its image index.
            if (workData.ContainsKey("ProjectName"))
            {
                LoadChildProject(workData);
            }
            else
            {
                string projectGUID = "";

                // The search starts at the parent, and the first project found above the item owns
                // it.
                TreeListNode nodeProject = GetNodeProject(node.Parent);
                if (nodeProject != null)
                {
                    Dictionary<string, string> projectData = nodeProject.Tag as Dictionary<string, string>;
                    projectGUID = projectData["GUID"];
                }

                // An item with no project above it cannot be edited and shows the placeholder.
                if (projectGUID != "")
                {
                    LoadReqBug(workData, projectGUID);
                }
                else
                {
                    LoadControlEmpty();
                }
            }
            UpdateTxtInsert();

        }

        public void ChildProjectEdit(string type, Dictionary<string, string> data)
        {
            // Callback from the project editor. It assumes the edited project is still the
            // selected node, and the type argument is not read.
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null)
                return;

            UpdateNodeInfo(node, data);
            lstViewWorkList.Invalidate();
            MessageBox.Show("保存成功");
        }
        public void WorkEdit(string type, Dictionary<string, string> workData)
        {
            // Callback from the work editor. The type string decides how the selected node is
            // patched, and any unrecognised type just refreshes the node's text and icon.
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null || node.Tag == null)
                return;

            if (type == "Delete")
            {
                // Removes the node from the tree, and the right panel falls back to the
                // placeholder.
                CListHelper.TreeNodeDelete(lstViewWorkList, node);
                LoadControlEmpty();
            }
            else if (type == "Release")
            {
                UpdateReqBugNodeInfo(node, workData);
                lstViewWorkList.Invalidate();
            }
            else if (type == "AddChildWork")
            {
                TreeListNode nodeChild = new TreeListNode();
                UpdateReqBugNodeInfo(nodeChild, workData);
                node.Nodes.Add(nodeChild);
                lstViewWorkList.Invalidate();
            }
            else if (type == "UpdateChildWork")
            {
                // Only direct children of the selected node are searched, and the first one with
                // the matching GUID is updated.
                foreach (object obj in node.Nodes)
                {
                    TreeListNode nodeChild = (TreeListNode)obj;
                    Dictionary<string, string> dicChild = nodeChild.Tag as Dictionary<string, string>;

                    if (dicChild["GUID"] == workData["GUID"])
                    {
                        UpdateReqBugNodeInfo(nodeChild, workData);
                        lstViewWorkList.Invalidate();
                        break;
                    }
                }
            }
            else if (type == "DeleteChildWork")
            {
                foreach (object obj in node.Nodes)
                {
                    TreeListNode nodeChild = (TreeListNode)obj;
                    Dictionary<string, string> dicChild = nodeChild.Tag as Dictionary<string, string>;

                    if (dicChild["GUID"] == workData["GUID"])
                    {
                        // The loop stops right after the delete, so the collection is not
                        // enumerated again after it has changed.
                        CListHelper.TreeNodeDelete(lstViewWorkList, nodeChild);
                        break;
                    }
                }
            }
            else
            {
                UpdateReqBugNodeInfo(node, workData);
                lstViewWorkList.Invalidate();
            }
        }

        #region 项目左侧
        void btnAddProject_Click(object sender, EventArgs e)
        {
            // An empty parent GUID creates a top-level project. Otherwise the new project goes
            // under the project that contains the selection.
            string parentProjectGUID = "";
            #region 选中节点是当前项目
            TreeListNode curNode = lstViewWorkList.SelectedNode;
            if (curNode != null)
            {
                TreeListNode nodeproject = GetNodeProject(curNode);
                if (nodeproject != null)
                {
                    Dictionary<string, string> projectData = nodeproject.Tag as Dictionary<string, string>;
                    parentProjectGUID = projectData["GUID"];
                }
            }
            #endregion

            // The right check applies only to child projects, and top-level creation is not
            // checked here.
            if (parentProjectGUID != "" && ! RightManage.CheckRight(CaldebexProjectData.GetSqlliteDBService(parentProjectGUID), RightManage.Right_AddChildProject, parentProjectGUID, SyncManage.userID) )
            {
                MessageBox.Show("没有权限在该项目下【添加子项目】");
            }
            else
            {
                FrmAddChildProject frm = new FrmAddChildProject();
                frm.ParentProjectGUID = parentProjectGUID;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // After a successful add, the counts are refreshed and the same view is
                    // reloaded so the new project appears.
                    this.UpdateRelateNum();
                    this.LoadDataWithType(this.currentUIType, this.currentUIName, this.currentUIValue);
                }
            }

        }
        #endregion

        void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu is disabled when the selection has no data. Every item is then hidden and
            // only those that fit the node kind are shown again.
            TreeListNode node = lstViewWorkList.SelectedNode;

            if (node == null || node.Tag == null)
            {
                contextMenuStrip2.Enabled = false;
            }
            else
            {
                contextMenuStrip2.Enabled = true;
            }

            foreach (ToolStripItem item in contextMenuStrip2.Items)
            {
                item.Visible = false;
            }

            if(node == null)
                return;

            // Projects and work items show different sets of entries, with the separator shared by
            // both.
            toolStripSeparator4.Visible = true;
            if (node.ImageIndex >= 10)
            {
                设置分类ToolStripMenuItem.Visible = true;
                设置标签ToolStripMenuItem.Visible = true;
                关注项目ToolStripMenuItem.Visible = true;
                删除项目toolStripMenuItem1.Visible = true;

                Dictionary<string, string> workData = node.Tag as Dictionary<string, string>;

                // The entry's text records whether the project is followed, and the click handler
                // reads that text to choose between follow and unfollow.
                if (caldebexDataService.lstAttenionGUID.Contains(workData["GUID"]))
                {
                    关注项目ToolStripMenuItem.Text = "取消关注";
                }
                else
                {
                    关注项目ToolStripMenuItem.Text = "关注项目";
                }
            }
            else
            {
                // The editor takes the right-clicked item, as the items below act through it.
                lstViewWorkList_NodeMouseClick(null, null);
                // IsDelete "1" marks an item in the recycle bin, which offers restore and
                // permanent delete. Other items offer start time, priority and delete.
                bool isDelete = (node.Tag as Dictionary<string, string>)["IsDelete"] == "1";
                设置开始时间ToolStripMenuItem.Visible = !isDelete;
                设置优先级ToolStripMenuItem.Visible = !isDelete;
                删除事务ToolStripMenuItem.Visible = !isDelete;
                恢复事务ToolStripMenuItem.Visible = isDelete;
                彻底删除事务ToolStripMenuItem.Visible = isDelete;
            }
        }

        //事务开始时间
        void 设置开始时间ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            // Projects are ignored. The dialog starts from the item's current date and time, or
            // empty strings when the row has none.
            if (node == null || node.ImageIndex >= 10) return;
            Dictionary<string, string> workData = node.Tag as Dictionary<string, string>;
            FrmSelectWorkDate frmSelect = new FrmSelectWorkDate();
            frmSelect.SetWorkDate(workData.ContainsKey("WorkDate") ? workData["WorkDate"] : "", workData.ContainsKey("WorkTime") ? workData["WorkTime"] : "");
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                // The change is applied through the work editor, which the menu opener has already
                // loaded with this item.
                ucProjectWorkEdit.SetWorkDate(frmSelect.WorkDate, frmSelect.WorkTime);
            }
        }

        //事务优先级
        void 设置优先级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null || node.ImageIndex >= 10) return;
            FrmSelectImportant frmSelect = new FrmSelectImportant();
            // The dialog starts from the item's current Important value.
            frmSelect.Important = (node.Tag as Dictionary<string, string>)["Important"];
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                ucProjectWorkEdit.SetImportant(frmSelect.Important);
            }
        }

        //事务移动到回收站
        void 删除事务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This and the next two entries act on whatever item the work editor currently holds.
            ucProjectWorkEdit.DeleteWork();
        }

        //从回收站恢复事务
        void 恢复事务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ucProjectWorkEdit.RecoverWork();
        }

        //从回收站永久删除
        void 彻底删除事务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ucProjectWorkEdit.ClearWork();
        }

        //关注项目
        void 关注项目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null) return;
            if (node.ImageIndex >= 10)
            {
                Dictionary<string, string> workData = node.Tag as Dictionary<string, string>;
                string projectGUID = workData["GUID"];

                // The menu text set when the menu opened decides whether to remove or add the
                // attention record.
                if (关注项目ToolStripMenuItem.Text == "取消关注")
                {
                    CaldebexWorkService.DeleteProjectAttention(SyncManage.sqliteDBService, projectGUID);
                    // In the followed-projects view, the list is reloaded so the unfollowed
                    // project disappears.
                    if (this.currentUIType == CaldebexProjectData.UI_Type_Project_Attention)
                    {
                        this.LoadDataWithType(this.currentUIType, this.currentUIName, this.currentUIValue);
                    }
                }
                else
                {
                    CaldebexWorkService.AddProjectInAttention(SyncManage.sqliteDBService, projectGUID);
                }

                // Counts are refreshed in both cases, since the followed-projects count changes
                // either way.
                this.UpdateRelateNum();
            }
        }

        //设置分类
        void 设置分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null) return;
            if (node.ImageIndex >= 10)
            {
                Dictionary<string, string> workData = node.Tag as Dictionary<string, string>;
                FrmEditProjectType frm = new FrmEditProjectType(workData["GUID"], workData["ProjectName"]);

                // Only counts are refreshed after the dialog. The tree is not reloaded.
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.UpdateRelateNum();
                }
            }
        }

        //设置标签
        void 设置标签ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null) return;
            if (node.ImageIndex >= 10)
            {
                Dictionary<string, string> workData = node.Tag as Dictionary<string, string>;
                FrmEditTag frm = new FrmEditTag(CaldebexWorkService.ProjectTagTable, workData["GUID"], workData["ProjectName"]);

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.UpdateRelateNum();
                }
            }
        }

        /// <summary>
        /// 显示菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnUserInfo_Click(object sender, EventArgs e)
        {
            // Opens the account menu just below the button.
            contextMenuSet.Show(btnUserInfo, 0, btnUserInfo.Height);
        }

        /// <summary>
        /// 同步事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void 同步ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sync runs on the UI thread. Each Application.DoEvents lets the label and bar repaint
            // before the next blocking call.
            lblProcess.Text = "1/3. 检查同步数据...";
            progressBarSync.Visible = true;
            progressBarSync.Value = 20;
            Application.DoEvents();

            SyncManage.UpdateFromServer(sqliteDBService);

            #region 同步过程

            lblProcess.Text = "2/3. 同步数据中...";
            progressBarSync.Value = 50;
            Application.DoEvents();
            // The user database is synced first, with an update and then a commit, before the
            // project databases.
            SyncManage.CommitServer(sqliteDBService);

            //项目数据
            List<string> lstLocalProject = CaldebexProjectData.GetLocalProjectList();

            for (int i = 0; i < lstLocalProject.Count; i++)
            {
                string projectGUID = lstLocalProject[i];

                // Each local project is synced through its own database, committing local changes
                // before fetching remote ones.
                ProjectService projectService = new ProjectService(projectGUID, CaldebexProjectData.GetSqlliteDBService(projectGUID),
                    SyncManage.deviceID);
                //同步项目数据
                projectService.CommitServer(SyncManage.userID);
                projectService.UpdateFromServer(SyncManage.userID);

                // The bar moves from 50 to 100 across the projects. With 4 projects it reads 62,
                // 75, 88 and 100, because Math.Round rounds 12.5 to 12 and 37.5 to 38 (ties go to
                // the even number). With no projects the loop is skipped.
                progressBarSync.Value = 50 + (int)Math.Round(50 * ((i + 1) / (lstLocalProject.Count * 1.0f)));
                Application.DoEvents();
            }

            #endregion
            progressBarSync.Visible = false;
            lblProcess.Text = "同步完成";

            // After sync, the current view and all counts are rebuilt from the updated data.
            this.LoadDataWithType(currentUIType, currentUIName, currentUIValue);
            UpdateRelateNum();

            MessageBox.Show("同步完成");
            lblProcess.Text = "";
        }

        /// <summary>
        /// 注销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void 注销ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.sqliteDBService != null)
            {
                // The connection is closed before the database file is deleted.
                this.sqliteDBService.CloseConn();
            }

            string dbpath = SyncManage.GetDBPath();
            // The application exits only when the file was found and deleted.
            if (File.Exists(dbpath))
            { 
                File.Delete(dbpath);

                MessageBox.Show("注销成功");
                Application.Exit();
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// 更新数量值
        /// </summary>
        public void UpdateRelateNum()
        {
            // The counts are reloaded first, and the menu, categories and tags then read them in
            // turn.
            caldebexDataService.LoadRelateNum(sqliteDBService);

            foreach (TreeListNode node in lstViewWorkMenu.Nodes)
            {
                if (node.Tag == null)
                    continue;

                string uiType = node.Tag.ToString();
                int count = caldebexDataService.GetRelateNum(uiType);
                // This writes SubItems[0] directly, relying on LoadLstMenu having given each menu
                // node one sub item.
                if (count > 0) { node.SubItems[0].Text = count.ToString(); }
                else { node.SubItems[0].Text = ""; }
            }
            lstViewWorkMenu.Invalidate();

            foreach (TreeListNode node in lstViewWorkType.Nodes)
            {
                // Each top-level category is updated with all of its descendants.
                this.UpdateWorkTypeNum(node);
            }

            foreach (TagButton tagButton in tagListWorkTag.Tags.TagButtons)
            {
                int count = caldebexDataService.GetRelateNum(tagButton.Tip.ToString());
                if (count > 0)
                {
                    tagButton.Num = count.ToString();
                }
                else
                {
                    tagButton.Num = "";
                }
            }
            tagListWorkTag.Invalidate();
            lstViewWorkType.Invalidate();

            UpdateWorkDate();

        }

        /// <summary>
        /// 更新类型节点的值
        /// </summary>
        /// <param name="node"></param>
        public void UpdateWorkTypeNum(TreeListNode node)
        {
            // Only user categories carry counts, and fixed entries are skipped but still recursed
            // into.
            if (node.Tag != null && node.Info != null)
            {
                int count = caldebexDataService.GetRelateNum(node.Tag.ToString());
                // Categories added after LoadLstType, such as those created through the create
                // entry, may have no sub item yet, so one is added before writing.
                if (node.SubItems.Count < 1)
                {
                    node.SubItems.Add("", -1);
                }
                if (count > 0)
                {
                    node.SubItems[0].Text = count.ToString();
                }
                else
                {
                    node.SubItems[0].Text = "";
                }
            }
            foreach (TreeListNode childNode in node.Nodes)
            {
                this.UpdateWorkTypeNum(childNode);
            }
        }


        public void UpdateWorkDate()
        {
        }

        void btnSwitchType_Click(object sender, EventArgs e)
        {
            // The highlighted button marks the visible list. The category panel was docked Left by
            // the designer and is switched to Fill when shown.
            btnSwitchType.ForeColor = Color.CornflowerBlue;
            btnSwitchTag.ForeColor = Color.DimGray;

            this.panelType.Visible = true;
            this.panelTag.Visible = false;
            panelType.Dock = DockStyle.Fill;
        }

        void btnSwitchTag_Click(object sender, EventArgs e)
        {
            btnSwitchTag.ForeColor = Color.CornflowerBlue;
            btnSwitchType.ForeColor = Color.DimGray;

            this.panelType.Visible = false;
            this.panelTag.Visible = true;
            panelTag.Dock = DockStyle.Fill;
        }

        void btnSwitchScreenFull_Click(object sender, EventArgs e)
        {
            // The arrow text is the only record of the state, and each click flips both the arrow
            // and the menu panel's visibility.
            if (btnSwitchScreenFull.Text == "▲")
            {
                btnSwitchScreenFull.Text = "▼";
            }
            else
            {
                btnSwitchScreenFull.Text = "▲";
            }
            this.panelMenu.Visible = !this.panelMenu.Visible;
        }

    }
}
