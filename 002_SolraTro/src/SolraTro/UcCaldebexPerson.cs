/*
 * Implements the contacts screen as one user control. The left column has fixed menu nodes, a
 * category tree and a tag list, the middle list shows the people for the current selection, and
 * the right panel shows the clicked person's details. On Load it takes the shared SQLite service
 * and user id from SyncManage, builds a CaldebexPersonData that caches the related counts, and
 * then fills the menu, categories, tags and the first list. Menu, category and tag clicks all go
 * through LoadDataWithType, which stores the current type, name and value and reloads the list;
 * the sort callbacks and sync reuse those stored fields. Category and tag edits write through
 * CaldebexWorkService first and then patch the visible tree or tag list in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JsmPublicControl;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.TreeListHelper;
using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 物习云人员模块主界面
    /// </summary>
    public class UcCaldebexPerson : System.Windows.Forms.UserControl
    {
        #region 数据库声明
        /// <summary>
        /// 数据库数据服务
        /// </summary>
        private SqliteDBService sqliteDBService;

        /// <summary>
        /// 物习人员数据服务
        /// </summary>
        private CaldebexPersonData caldebexDataService = null;

        #endregion

        #region 界面更新 声明
        /// <summary>
        /// 标签控件
        /// </summary>
        private TagListView tagListWorkTag;

        #endregion

        #region 界面控件声明

        private Panel panel1;
        private Panel panel2;
        private Panel panel6;
        private ListContentView lstViewWorkType;
        private Panel panelWorkTag;
        private Panel panelMenu;
        private ListContentView lstViewWorkMenu;
        private Panel panelUserInfo;
        private Label lblName;
        private JsmButton btnSync;
        private JsmButton btnUserInfo;
        private ImageList imageList1;
        private Panel panel;
        private Panel panel3;
        private Panel panel8;
        private Label lblTypeName;
        private Panel panel9;
        /// <summary>
        /// Middle list of people; LoadLstWorkList rebuilds it from the rows for the current type
        /// and value.
        /// </summary>
        private ListContentView lstViewWorkList;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 编辑分类ToolStripMenuItem;
        private ToolStripMenuItem 删除分类ToolStripMenuItem;
        private Panel panel16;
        private Panel panel17;
        private Panel panel10;
        private SeparateBox separateBox2;
        /// <summary>
        /// Detail panel; LoadPersonInfo swaps it with lblEmptyHolder inside panelWorkInfo depending
        /// on whether a person is selected.
        /// </summary>
        private Panel panelPerson;
        private SeparateBox separateBox1;
        private Label label2;
        private Label label3;
        private TextBox txtPersonRemarkName;
        private Label label5;
        private Label label4;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label lblPersonQQ;
        private Label lblPersonEmail;
        private Label lblPersonBirthday;
        private Label lblPersonName;
        private Label lblPersonPhone;
        private Label lblPersonSex;
        private Label label9;
        private ContextMenuStrip contextMenuSet;
        private ToolStripMenuItem 同步ToolStripMenuItem;
        private ToolStripMenuItem 注销ToolStripMenuItem;
        private JsmPublicControl.DropDownListView dpListSort;
        private Panel panelWorkInfo;
        /// <summary>
        /// Placeholder shown in panelWorkInfo instead of panelPerson while no person is selected.
        /// </summary>
        private Label lblEmptyHolder;
        private ToolStripMenuItem 上移ToolStripMenuItem;
        private ToolStripMenuItem 下移ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private PictureBox pictureUIType;
        private Panel panel11;
        private JsmButton btnSwitchScreenFull;
        private JsmButton btnSwitchTag;
        private JsmButton btnSwitchType;
        private Panel panel12;
        private Panel panelTag;
        private Panel panelType;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        #endregion

        #region 变量定义

        /// <summary>
        /// These three fields hold the last selection passed to LoadDataWithType, so sync and the
        /// sort callbacks can reload the same view. Load passes an empty value for the "all" type,
        /// while menu clicks pass the type constant itself as the value.
        /// </summary>
        private string currentUIName = "好友通讯录";
        private string currentUIType = CaldebexPersonData.UI_Type_Person_All;
        private string currentUIValue = CaldebexPersonData.UI_Type_Person_All;

        /// <summary>
        /// 排序规则数据
        /// </summary>
        private Dictionary<string, string> currentSortRule = new Dictionary<string, string>();
        /// <summary>
        /// Snapshot of the sort rules taken when the sort drop-down opens; SelectBack writes it
        /// back into the data service.
        /// </summary>
        private Dictionary<string, string> tempSortRule = new Dictionary<string, string>();

        #endregion

        #region 另外窗口声明
        /// <summary>
        /// 排序界面
        /// </summary>
        UcSort ucSort = null;
        #endregion

        /// <summary>
        /// Container that owns the context menus and the image list created with it; Dispose
        /// releases it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The designer does not create the tag list, so the constructor creates it, docks it into
        /// panelWorkTag and wires its three events. It also builds the sort drop-down content.
        /// </summary>
        public UcCaldebexPerson()
        {
            InitializeComponent();

            #region 界面初始化
            tagListWorkTag = new TagListView();
            this.panelWorkTag.Controls.Add(tagListWorkTag);
            this.tagListWorkTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagListWorkTag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tagListWorkTag.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tagListWorkTag.TagAddClick += new System.EventHandler(this.tagListWorkTag_TagAddClick);
            this.tagListWorkTag.TagDeleteClick += new System.EventHandler(this.tagListWorkTag_TagDeleteClick);
            this.tagListWorkTag.TagButtonClick += new System.EventHandler(this.tagListWorkTag_TagButtonClick);
            // Key/label pairs handed to UcSort for its sort choices.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("sortCreate", "添加时间");
            dic.Add("sortRecentDate", "最近联系时间");
            dic.Add("sortName", "字母排序");
            ucSort = new UcSort(dic, true, false, false);
            // The drop-down hosts ucSort as its content, so the callbacks below fire while the
            // drop-down is open.
            this.dpListSort.DropDownControl = ucSort;
            this.dpListSort.DropDownSizeMode = SizeMode.AutoSize;
            //事件关联
            this.ucSort.SelectSortType = new UcSort.SortSelectDelegate(SelectSortType);
            this.ucSort.SelectSortDesc = new UcSort.SortSelectDelegate(SelectSortDesc);
            this.ucSort.SelectFilterType = new UcSort.SortSelectDelegate(SelectFilterType);
            this.ucSort.SelectFilterKey = new UcSort.SortSelectDelegate(SelectFilterKey);
            this.ucSort.SelectBack = new UcSort.SortSelectDelegate(SelectBack);
            #endregion
        }

        /// <summary>
        /// 初始化加载
        /// </summary>
        private void UcCaldebexPerson_Load(object sender, EventArgs e)
        {
            #region 数据库初始化
            // This block must run before any Load* call, because they all read sqliteDBService and
            // caldebexDataService. LoadRelateNum fills the count cache that GetRelateNum reads.
            this.sqliteDBService = SyncManage.sqliteDBService;
            this.caldebexDataService = new CaldebexPersonData(SyncManage.userID);
            this.caldebexDataService.LoadRelateNum(sqliteDBService);
            #endregion

            #region UIInit
            // Shows the category panel first; btnSwitchType_Click ignores its sender and args, so
            // nulls are fine.
            btnSwitchType_Click(null, null);
            lstViewWorkMenu.Focus();
            LoadUserInfo();
            LoadLstMenu();
            LoadLstType();
            LoadLstTag();
            // Initial view is the "all" type with an empty value, matching the root node that
            // LoadLstMenu selects.
            LoadDataWithType(CaldebexPersonData.UI_Type_Person_All, "好友通讯录", "");
            #endregion
        }

        #region 加载界面

        /// <summary>
        /// 加载用户信息
        /// </summary>
        private void LoadUserInfo()
        {
            this.lblName.Text = SyncManage.userName;
            // Head image path is StartupPath\CALDEBEXFile\UserPicture\<userID>\headImg.jpg; when
            // the file is missing, the designer image stays.
            string path = Path.Combine(Application.StartupPath, "CALDEBEXFile", "UserPicture", SyncManage.userID, "headImg.jpg");
            if (File.Exists(path))
            {
                // Image.FromFile keeps the file open for as long as the image is alive.
                this.btnUserInfo.Image = Image.FromFile(path);
            }
        }

        /// <summary>
        /// 加载菜单
        /// </summary>
        private void LoadLstMenu()
        {
            // Clearing first lets the method be called again without duplicating the fixed nodes.
            lstViewWorkMenu.Nodes.Clear();
            // The numbers match imageList1's key order (0 好友通讯录.png through 5 回收站.png), and
            // LoadDataWithType uses the selected menu node's ImageIndex to pick pictureUIType's
            // image. Each Tag holds the type constant that clicks pass on.
            TreeListNode root = new TreeListNode("好友通讯录", 0);
            TreeListNode nodeContactPeron = new TreeListNode("好友联系人", 1);
            TreeListNode nodeRecentPeron = new TreeListNode("所有联系人", 2);
            TreeListNode nodeUnContactPeron = new TreeListNode("陌生人", 3);
            TreeListNode nodeWorkRecycle = new TreeListNode("回收站", 5);
            root.Tag = CaldebexPersonData.UI_Type_Person_All;
            nodeContactPeron.Tag = CaldebexPersonData.UI_Type_Person_RecentContactPerson;
            nodeRecentPeron.Tag = CaldebexPersonData.UI_Type_Person_RecentPerson;
            nodeUnContactPeron.Tag = CaldebexPersonData.UI_Type_Person_RecentUnContactPerson;
            nodeWorkRecycle.Tag = CaldebexPersonData.UI_Type_Person_Recycle;
            lstViewWorkMenu.Nodes.Add(root);
            lstViewWorkMenu.Nodes.Add(nodeContactPeron);
            lstViewWorkMenu.Nodes.Add(nodeRecentPeron);
            lstViewWorkMenu.Nodes.Add(nodeUnContactPeron);
            lstViewWorkMenu.Nodes.Add(nodeWorkRecycle);

            #region 加载数量
            // Every tagged node gets exactly one sub-item, which UpdateRelateNum later rewrites
            // through SubItems[0]. A zero count shows blank, for example 0 becomes "" and 12
            // becomes "12".
            foreach (TreeListNode node in lstViewWorkMenu.Nodes)
            {
                if (node.Tag == null) continue;
                string uiType = node.Tag.ToString();
                int num = this.caldebexDataService.GetRelateNum(uiType);
                if (num > 0)
                {
                    node.SubItems.Add(num.ToString());
                }
                else
                {
                    node.SubItems.Add("");
                }
            }
            #endregion
            // Sets both the view's selection and the node's own flag, so the root is highlighted
            // and LoadDataWithType finds it for the header icon.
            lstViewWorkMenu.SelectedNode = root;
            root.Selected = true;
        }

        /// <summary>
        /// 加载类型
        /// </summary>
        private void LoadLstType()
        {
            #region 加载列表
            // Rows are built into a tree keyed by GUID with FatherID as the parent link, and
            // TypeName is the shown text.
            List<Dictionary<string, string>> list = CaldebexWorkService.GetSortType(sqliteDBService, CaldebexWorkService.PersonTypeTable);
            Dictionary<string, TreeListNode> dic = CListHelper.TreeShowObject(lstViewWorkType, list, new List<string>() { "TypeName" }, "GUID", "FatherID",7);
            // The "add category" entry is appended as the last top-level node and marked with Tag
            // "Create". The click handler detects it by that tag, the move-down guard relies on it
            // sitting last, and drag-to-root inserts before it.
            TreeListNode nodeAdd = new TreeListNode("添加分类",6);
            nodeAdd.Tag = "Create";
            lstViewWorkType.Nodes.Add(nodeAdd);
            #endregion
            #region 加载数量
            // Only top-level nodes get a count sub-item here, including the Create entry because
            // its Tag is not null.
            foreach (TreeListNode node in lstViewWorkType.Nodes)
            {
                if (node.Tag == null) continue;
                int num = this.caldebexDataService.GetRelateNum(node.Tag.ToString());
                if (num > 0)
                {
                    node.SubItems.Add(num.ToString());
                }
                else
                {
                    node.SubItems.Add("");
                }
            }
            #endregion
        }

        /// <summary>
        /// 加载标签
        /// </summary>
        private void LoadLstTag()
        {
            // Reads every row of UserPersonTag; each row must have TagName and GUID, or the
            // indexers below throw.
            string sql = "select * from UserPersonTag";
            List<Dictionary<string, string>> workGroupData = sqliteDBService.GetDataInfo(sql);
            // Clears the existing buttons so a reload after sync does not duplicate tags.
            tagListWorkTag.Tags.TagButtons.Clear();
            foreach (var item in workGroupData)
            {
                // The GUID goes into the button's Tip, which the click and delete handlers and the
                // count lookup read back as the tag's key.
                TagButton btn = new TagButton(item["TagName"], item["GUID"], null);
                int num = this.caldebexDataService.GetRelateNum(btn.Tip.ToString());
                if (num > 0)
                {
                    btn.Num = num.ToString();
                }
                else
                {
                    btn.Num = "";
                }
                tagListWorkTag.Tags.TagButtons.Add(btn);
            }
            // Forces a repaint, since the buttons were changed directly in the collection.
            tagListWorkTag.Invalidate();
        }

        /// <summary>
        /// 恢复节点的原始状态
        /// </summary>
        /// <param name="node"></param>
        private void UpdateNodeInfo(TreeListNode node)
        {
            // Info is the row dictionary that TreeShowObject attached; ContactPersonID, PhoneNum
            // and CreatedAt must be present, while Remark and ContactDate are optional.
            Dictionary<string, string> dic = node.Info as Dictionary<string, string>;
            // The avatar is replaced only when SyncManage finds an image, so otherwise the node
            // keeps its default.
            Image img = SyncManage.GetUserImageIndex(dic["ContactPersonID"]);
            if (img != null)
            {
                node.Image = img;
            }
            string guid = SyncManage.GetPersonGUID(dic);
            // The shown name comes from SyncManage by person GUID, not from the ContactPersonName
            // column that built the node. This is why remark edits go through
            // SyncManage.UpdateContactPerson.
            node.Text = SyncManage.GetUserName(guid);
            string phone = "";
            phone = dic["PhoneNum"];
            string dateText = dic["CreatedAt"];
            string remark = dic.ContainsKey("Remark")?dic["Remark"]:"";
            string contactDate = dic.ContainsKey("ContactDate") ? dic["ContactDate"] : "";
            // A remark is appended after a middle dot, for example phone "A" with remark "B" shows
            // "A·B".
            if (!string.IsNullOrEmpty(remark))
            {
                phone = phone + "·" + remark;
            }
            // A non-empty contact date takes the place of the creation date in the time column.
            if (!string.IsNullOrEmpty(contactDate))
            {
                dateText = contactDate;
            }
            // These two sub-items fill the second (right-aligned description) and third (time)
            // columns of lstViewWorkList.
            node.SubItems.Add(phone, -1);
            node.SubItems.Add(dateText, -1);
        }

        /// <summary>
        /// 加载人员列表
        /// </summary>
        private void LoadLstWorkList()
        {
            #region 加载工作列表
            // Fetches the rows for the stored type and value; the empty father field makes
            // TreeShowObject build a flat list.
            List<Dictionary<string, string>> list = caldebexDataService.GetPersonList(sqliteDBService, currentUIType, currentUIValue);
            Dictionary<string, TreeListNode> dic = CListHelper.TreeShowObject(lstViewWorkList, list, new List<string>() { "ContactPersonName" }, "GUID", "", 0);
            foreach (string key in dic.Keys)
            {
                TreeListNode node = dic[key];
                UpdateNodeInfo(node);
            }
            #endregion
            // The old selection belonged to the replaced nodes, so selection is cleared and the
            // detail panel is reset to the placeholder.
            lstViewWorkList.SelectedNode = null;
            lstViewWorkList.ExpandAll();
            lstViewWorkList.Invalidate();
            LoadPersonInfo(null);
        }

        /// <summary>
        /// 加载列表数据
        /// </summary>
        /// <param name="uiType"></param>
        /// <param name="uiValue"></param>
        private void LoadDataWithType(string uiType, string uiName, string uiValue)
        {
            // These fields must be set before LoadLstWorkList, which reads them to fetch rows.
            currentUIType = uiType;
            currentUIName = uiName;
            currentUIValue = uiValue;
            this.lblTypeName.Text = uiName;
            // The icon always comes from the menu's selected node, even for category or tag views,
            // because those clicks do not change the menu selection.
            if (this.lstViewWorkMenu.SelectedNode != null) this.pictureUIType.Image = this.imageList1.Images[this.lstViewWorkMenu.SelectedNode.ImageIndex];
            LoadLstWorkList();
        }

        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private string getPersonValue(Dictionary<string, string> data, string key)
        {
            // Returns "" both when the key is missing and when its value is null or empty, so
            // labels never receive null.
            if (data.ContainsKey(key)&&!string.IsNullOrEmpty(data[key]))
            {
                return data[key];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 加载人员详细信息
        /// </summary>
        private void LoadPersonInfo(Dictionary<string, string> workData)
        {
            // A null row means nothing is selected. The placeholder replaces panelPerson only if
            // panelPerson is currently shown.
            if (workData == null)
            {
                #region 暂无选中数据
                if (this.panelWorkInfo.Controls.Contains(this.panelPerson))
                {
                    this.panelWorkInfo.Controls.Remove(this.panelPerson);
                    this.panelWorkInfo.Controls.Add(lblEmptyHolder);
                }
                #endregion
            }
            else
            {
                #region 显示详细信息
                // The remark is set before UpdateTxtInsert, so an empty remark turns into the grey
                // placeholder.
                this.txtPersonRemarkName.Text = getPersonValue(workData, "RemarkName");
                this.lblPersonPhone.Text = getPersonValue(workData, "PhoneNum");
                this.lblPersonName.Text = getPersonValue(workData, "ContactPersonName");
                this.lblPersonSex.Text = getPersonValue(workData, "Sex");
                this.lblPersonBirthday.Text = getPersonValue(workData, "Birthday");
                this.lblPersonEmail.Text = getPersonValue(workData, "Email");
                this.lblPersonQQ.Text = getPersonValue(workData, "QQ");
                UpdateTxtInsert();
                // panelPerson is re-added and docked to fill only when it is not already shown, so
                // repeated selections do not reshuffle the panel.
                if (!this.panelWorkInfo.Controls.Contains(this.panelPerson))
                {
                    this.panelWorkInfo.Controls.Remove(this.lblEmptyHolder);
                    this.panelWorkInfo.Controls.Add(this.panelPerson);
                    this.panelPerson.Dock = DockStyle.Fill;
                }
                #endregion
            }
        }

        /// <summary>
        /// 加载菜单节点
        /// </summary>
        private void lstViewWorkMenu_NodeMouseClick(object sender, TreeListNode e)
        {
            // Uses the view's SelectedNode rather than the event node. Menu views pass their type
            // constant as both type and value.
            TreeListNode node = this.lstViewWorkMenu.SelectedNode;
            if (node == null || node.Tag == null) return;
            string uiType = node.Tag.ToString();
            string uiValue = uiType;
            LoadDataWithType(uiType, node.Text, uiValue);
        }
        #endregion 加载界面

        #region 类型

        /// <summary>
        /// 添加分类文件夹
        /// </summary>
        private void lstViewWorkType_NodeMouseClick(object sender, TreeListNode e)
        {
            // Clicks on nodes without a Tag are ignored. The event node is used to detect the
            // Create entry, and the selected node is used for filtering.
            TreeListNode node = this.lstViewWorkType.SelectedNode;
            if (node == null || node.Tag == null) return;
            if (e != null && e.Tag != null)
            {
                if (e.Tag.ToString() == "Create")
                {
                    // Confirming the dialog stores a new top-level category, with an empty father,
                    // under the current user.
                    FrmAddType frmType = new FrmAddType();
                    frmType.StartPosition = FormStartPosition.CenterParent;
                    if (frmType.ShowDialog() == DialogResult.OK)
                    {
                        Dictionary<string, string> data = CaldebexWorkService.AddType(sqliteDBService, CaldebexWorkService.PersonTypeTable, SyncManage.userID, frmType.Title, "");
                        TreeListNode nodeNew = new TreeListNode(frmType.Title,7);
                        // Inserting at the Create entry's index puts the new category just above
                        // it, so Create stays last.
                        this.lstViewWorkType.Nodes.Insert(e.Index, nodeNew);
                        CListHelper.NodeRefreshObject(lstViewWorkType, data, nodeNew, new List<string>() { "TypeName" }, "GUID", "FatherID", 7);
                    }
                    // Returns so the Create entry is never used as a list filter.
                    return;
                }
            }
            string uiValue = node.Tag.ToString();
            // A real category filters the list by its GUID (the node Tag) under the category type.
            LoadDataWithType(CaldebexPersonData.UI_Type_Person_Type, node.Text, uiValue);
            if (node.Info != null)
            {
                // Only real categories (Info set) start a drag. The view itself is passed as drag
                // data, which is not text, so DragEnter records the selected node as dragTypeNode.
                if (lstViewWorkType.AllowDrop)
                {
                    lstViewWorkType.DoDragDrop(sender, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// 修改文件夹名称
        /// </summary>
        private void lstViewWorkType_NodeEdited(object sender, TreeListNode e)
        {
            // Info set means the category already exists in the database and is renamed by its
            // GUID Tag. Info null means the node was never stored, so it is inserted with the
            // edited text and the new row is attached.
            if (e == null)
                return;
            if (e.Info != null)
            {
                string guid = e.Tag.ToString();
                CaldebexWorkService.SetTypeName(sqliteDBService, CaldebexWorkService.PersonTypeTable, guid, e.Text);
            }
            else
            {
                Dictionary<string, string> info = CaldebexWorkService.AddType(sqliteDBService, CaldebexWorkService.PersonTypeTable, SyncManage.userID, e.Text, "");
                if (info != null)
                    CListHelper.NodeRefreshObject(lstViewWorkType, info, e, new List<string>() { "TypeName" }, "GUID", "FatherID", 7);
            }
        }

        /// <summary>
        /// 更新类型的排序
        /// </summary>
        /// <param name="selectNode"></param>
        private void MoveTypeNode(TreeListNode selectNode)
        {
            // Collects the GUIDs of the moved node's siblings in their new order and saves that
            // order as sequence numbers. A parent with null Text is treated as the top level, the
            // same test used in DragDrop and the move-down guard.
            List<string> resList = new List<string>();
            TreeListNode node;
            if (selectNode.Parent != null && selectNode.Parent.Text != null)
            {
                //遍历父节点下所有子节点
                foreach (var item in selectNode.Parent.Nodes)
                {
                    node = (TreeListNode)item;
                    // Nodes without Info, such as the Create entry, are left out of the saved
                    // order.
                    if (node == null || node.Info == null) continue;
                    resList.Add(node.Tag.ToString());
                }
            }
            else
            {
                //遍历所有子节点
                foreach (var item in lstViewWorkType.Nodes)
                {
                    node = (TreeListNode)item;
                    if (node == null || node.Info == null) continue;
                    resList.Add(node.Tag.ToString());
                }
            }
            CaldebexWorkService.UpdateTypeSerNum(sqliteDBService, CaldebexWorkService.PersonTypeTable, resList.ToArray());
        }

        /// <summary>
        /// 模块上移
        /// </summary>
        private void 上移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Info check keeps the Create entry from being moved. The tree is reordered first,
            // so MoveTypeNode reads the new sibling order.
            TreeListNode selectNode = this.lstViewWorkType.SelectedNode;
            if (selectNode == null) return;
            if (selectNode.Info == null) return;
            CListHelper.TreeNodeMoveUp(lstViewWorkType, selectNode);
            MoveTypeNode(selectNode);
        }

        /// <summary>
        /// 模块下移
        /// </summary>
        private void 下移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode selectDic = this.lstViewWorkType.SelectedNode;
            if (selectDic == null) return;
            if (selectDic.Info == null) return;
            if (selectDic.Parent == null || selectDic.Parent.Text == null)
            {
                // Count - 2 is the slot just above the Create entry. For example, with A, B, C and
                // Create, C at index 2 cannot move down. Nested nodes skip this check.
                if (selectDic.Index == this.lstViewWorkType.Nodes.Count - 2)
                {
                    return;//不能移到添加分类之下！
                }
            }
            CListHelper.TreeNodeMoveDown(lstViewWorkType, selectDic);
            MoveTypeNode(selectDic);
        }

        /// <summary>
        /// 文件夹编辑
        /// </summary>
        private void 编辑分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode selectDic = this.lstViewWorkType.SelectedNode;
            if (selectDic == null) return;
            if (selectDic.Info == null) return;
            // Starts inline editing; the new name is saved when NodeEdited fires.
            this.lstViewWorkType.EditNode(selectDic, false);
        }

        /// <summary>
        /// 文件夹删除
        /// </summary>
        private void 删除分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode selectDic = this.lstViewWorkType.SelectedNode;
            if (selectDic == null) return;
            if (selectDic.Info == null) return;
            string guid = selectDic.Tag.ToString();
            // The row is deleted from the database before the node is removed from the tree; the
            // selection is then cleared.
            CaldebexWorkService.DelType(sqliteDBService, CaldebexWorkService.PersonTypeTable, guid);
            CListHelper.TreeNodeDelete(this.lstViewWorkType, selectDic);
            this.lstViewWorkType.SelectedNode = null;
        }
        #endregion 类型

        #region 文件夹拖放
        /// <summary>
        /// Category node being dragged; DragEnter sets it and DragDrop reads it.
        /// </summary>
        private TreeListNode dragTypeNode = null;

        /// <summary>
        /// 拖放
        /// </summary>
        private void lstViewWorkType_DragDrop(object sender, DragEventArgs e)
        {
            ListContentView view = lstViewWorkType;
            // DragOver keeps SelectedNode on the real category under the cursor, or null over
            // empty space, so the selection here is the drop target.
            TreeListNode targetNode = view.SelectedNode;
            if (dragTypeNode != null)
            {
                if (dragTypeNode.Info != null)
                {
                    Dictionary<string, string> data = dragTypeNode.Info as Dictionary<string, string>;
                    string oldFatherID = data["FatherID"]; ;
                    string newFatherID = oldFatherID;
                    if (targetNode == null)
                    {
                        //如果拖放到根节点上
                        newFatherID = "";
                    }
                    else
                    {
                        // Dropping on the Create entry, which has no Info, cancels the move.
                        if (targetNode.Info == null) return;//如果拖放的节点不是工作模块，直接取消操作

                        //不能拖动到自己的子节点上
                        TreeListNode parent = targetNode;
                        // Walks up from the target. Reaching the dragged node means the drop is
                        // onto itself or its own descendant, which would create a cycle, so the
                        // drag is dropped.
                        while (parent != null && parent.Text != null)
                        {
                            if (parent == dragTypeNode)
                            {
                                dragTypeNode = null;
                                return;
                            }
                            parent = parent.Parent;
                        }

                        Dictionary<string, string> dicNewParent = targetNode.Info as Dictionary<string, string>;
                        newFatherID = dicNewParent["GUID"];
                    }
                    // Dropping under the same parent changes nothing. Otherwise the in-memory row
                    // and the database both get the new father before the tree is moved.
                    if (newFatherID != oldFatherID)
                    {
                        data["FatherID"] = newFatherID;
                        CaldebexWorkService.SetTypeFatherGUID(sqliteDBService, CaldebexWorkService.PersonTypeTable, data["GUID"], newFatherID);

                        #region 更新界面
                        // The node is removed from whichever collection holds it, either the root
                        // or its parent's children.
                        if (dragTypeNode.Parent == null || dragTypeNode.Parent.Text == null)
                        {
                            view.Nodes.Remove(dragTypeNode);
                        }
                        else
                        {
                            dragTypeNode.Parent.Nodes.Remove(dragTypeNode);
                        }
                        if (targetNode != null)
                        {
                            targetNode.Nodes.Add(dragTypeNode);
                            if (!targetNode.IsExpanded)
                            {
                                targetNode.Expand();
                            }
                        }
                        else
                        {
                            // Top-level drops go in at Count - 1 so the Create entry stays last.
                            // For example, A, B, Create plus dragged C gives A, B, C, Create.
                            view.Nodes.Insert(view.Nodes.Count - 1, dragTypeNode);
                        }
                        // Selects and highlights the moved node at its new place.
                        view.SelectedNode = dragTypeNode;
                        view.SelectedNode.Selected = true;
                        view.Invalidate();
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// 拖动进入
        /// </summary>
        private void lstViewWorkType_DragEnter(object sender, DragEventArgs e)
        {
            string dataFormat = DataFormats.Text;
            IDataObject data = e.Data;
            // Both branches allow Move; only non-text data, such as the view passed by DoDragDrop,
            // records the dragged node.
            bool isText = data.GetDataPresent(dataFormat);
            if (isText)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
                // Only a real category (Info set) is recorded, so dragging the Create entry leaves
                // dragTypeNode as it was.
                if (this.lstViewWorkType.SelectedNode != null && this.lstViewWorkType.SelectedNode.Info != null)
                {
                    dragTypeNode = this.lstViewWorkType.SelectedNode;
                }
            }
        }

        private void lstViewWorkType_DragLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 拖动悬停
        /// </summary>
        private void lstViewWorkType_DragOver(object sender, DragEventArgs e)
        {
            ListContentView view = lstViewWorkType;
            // Drag coordinates arrive in screen space and must be converted before hit-testing the
            // view.
            Point p = view.PointToClient(new Point(e.X, e.Y));
            TreeListNode node = view.GetNodeAt(p);
            if (node == null)
            {
                // Over empty space the selection is cleared, which DragDrop reads as a drop onto
                // the root.
                if (view.SelectedNode != null)
                {
                    view.SelectedNode.Selected = false;
                    view.SelectedNode = null;
                }
            }
            else if (!node.Selected)
            {
                // Only real categories become the target. Hovering the Create entry leaves the
                // previous selection in place.
                if (node.Info != null)
                {
                    node.Selected = true;
                    view.SelectedNode = node;
                }
            }
        }
        #endregion 文件夹拖放

        #region 标签

        /// <summary>
        /// 标签被单击
        /// </summary>
        private void tagListWorkTag_TagButtonClick(object sender, EventArgs e)
        {
            TagButton tagButton = sender as TagButton;
            // An empty Tip means the button has no GUID, so the click is ignored.
            if (tagButton != null && tagButton.Tip != "")
            {
                string groupGUID = tagButton.Tip;
                // The tag GUID becomes the list filter value under the tag type, and the tag's
                // text becomes the header.
                LoadDataWithType(CaldebexPersonData.UI_Type_Person_Tag, tagButton.Text, groupGUID);
            }
        }

        /// <summary>
        /// 添加标签
        /// </summary>
        private void tagListWorkTag_TagAddClick(object sender, EventArgs e)
        {
            FrmAddTag frm = new FrmAddTag();
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string tagText = frm.Title;
                // Rejects names that already exist, comparing the shown text exactly
                // (case-sensitive).
                foreach (TagButton btn in tagListWorkTag.Tags.TagButtons)
                {
                    if (btn.Text == tagText)
                    {
                        MessageBox.Show("标签名称已存在");
                        return;
                    }
                }
                // The returned row supplies TagName and GUID for the new button; the new button
                // gets no count.
                Dictionary<string, string> dic = CaldebexWorkService.AddTag(sqliteDBService, CaldebexWorkService.PersonTagTable, SyncManage.userID, tagText);
                TagButton btnNew = new TagButton(dic["TagName"], dic["GUID"], null);
                tagListWorkTag.AddTagButton(btnNew);
            }
        }

        /// <summary>
        /// 删除标签
        /// </summary>
        private void tagListWorkTag_TagDeleteClick(object sender, EventArgs e)
        {
            TagButton tagButton = sender as TagButton;
            if (tagButton != null && tagButton.Tip != "")
            {
                // The tag is deleted from the database first and then removed from the list, only
                // after the user confirms.
                if (MessageBox.Show("确认删除标签：" + tagButton.Text, "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    CaldebexWorkService.DelTag(sqliteDBService, CaldebexWorkService.PersonTagTable, tagButton.Tip);
                    tagListWorkTag.RemoveTagButton(tagButton);
                }
            }
        }
        #endregion 标签

        #region 物习单据

        /// <summary>
        /// 选中人员，显示详细信息
        /// </summary>
        private void lstViewWorkList_NodeMouseClick(object sender, TreeListNode e)
        {
            TreeListNode node = this.lstViewWorkList.SelectedNode;
            // Nodes without a row are ignored, so the detail panel keeps its current content.
            if (node == null || node.Info == null)
            {
                return;
            }
            // The same dictionary instance stays on the node, so a remark saved later is shown
            // again when the person is re-selected.
            Dictionary<string, string> workDate = node.Info as Dictionary<string, string>;
            LoadPersonInfo(workDate);
        }

        /// <summary>
        /// The placeholder is real Text shown in grey; any other text, including a loaded remark,
        /// is shown in black.
        /// </summary>
        private void UpdateTxtInsert()
        {
            if (txtPersonRemarkName.Text == "")
            {
                txtPersonRemarkName.Text = "修改备注名";
                txtPersonRemarkName.ForeColor = Color.LightGray;
            }
            else
            {
                txtPersonRemarkName.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 备注名文本框失去焦点
        /// </summary>
        private void txtPersonRemarkName_Leave(object sender, EventArgs e)
        {
            // Restores the placeholder when the user leaves the box empty.
            UpdateTxtInsert();
        }

        /// <summary>
        /// 备注名文本框获得焦点
        /// </summary>
        private void txtPersonRemarkName_Enter(object sender, EventArgs e)
        {
            // Clears only the exact placeholder text, so a real remark stays editable.
            if (txtPersonRemarkName.Text == "修改备注名")
            {
                txtPersonRemarkName.Text = "";
                txtPersonRemarkName.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 修改备注
        /// </summary>
        private void txtPersonRemarkName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves the remark. It is written into the node's row first, so the change
            // survives re-selection, and then stored by the row's GUID.
            if (e.KeyCode == Keys.Enter)
            {
                TreeListNode node = lstViewWorkList.SelectedNode;
                if (node == null || node.Info == null) return;
                Dictionary<string, string> dic = node.Info as Dictionary<string, string>;
                string text = this.txtPersonRemarkName.Text;
                if (dic.ContainsKey("RemarkName"))
                {
                    dic["RemarkName"] = text;
                }
                else
                {
                    dic.Add("RemarkName", text);
                }
                CaldebexWorkService.SetPersonRemarkName(sqliteDBService, dic["GUID"], text);
                // An empty remark is still stored, but it leaves the list text and SyncManage
                // unchanged.
                if (text != "")
                {
                    // The other tabs take the name from SyncManage.
                    SyncManage.UpdateContactPerson(SyncManage.GetPersonGUID(dic), text);
                    // Updates the visible name directly; repainting is needed because only the
                    // node text changed.
                    node.Text = text;
                    this.lstViewWorkList.Invalidate();
                }
            }
        }
        #endregion 物习单据

        private void btnUserInfo_Click(object sender, EventArgs e)
        {
            // Opens the settings menu right under the avatar button, at (0, Height).
            this.contextMenuSet.Show(this.btnUserInfo, 0, this.btnUserInfo.Height);
        }

        /// <summary>
        /// 同步数据
        /// </summary>
        private void 同步ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pulls from the server before pushing local changes. The counts are then reloaded
            // before the category and tag lists so that they pick up the new numbers. btnSync is
            // wired to this handler as well.
            SyncManage.UpdateFromServer(sqliteDBService);
            SyncManage.CommitServer(sqliteDBService);
            UpdateRelateNum();
            LoadLstType();
            LoadLstTag();
            // Reloads the view the user was looking at, using the stored type, name and value.
            LoadDataWithType(this.currentUIType, this.currentUIName, this.currentUIValue);
            MessageBox.Show("同步完成");
        }

        /// <summary>
        /// 注销数据
        /// </summary>
        private void 注销ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The connection is closed before the database file is deleted. If the file is
            // missing, no message appears and the application keeps running.
            if (sqliteDBService != null)
            {
                sqliteDBService.CloseConn();
            }
            string path = SyncManage.GetDBPath();
            if (File.Exists(path))
            {
                File.Delete(path);
                MessageBox.Show("注销成功");
                Application.Exit();
            }
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this control.
            Application.Exit();
        }


        #region 相关数量更新
        /// <summary>
        /// 更新相关数量
        /// </summary>
        public void UpdateRelateNum()
        {
            // Reloads the count cache and rewrites the existing count cells of top-level menu and
            // category nodes, instead of rebuilding the trees.
            this.caldebexDataService.LoadRelateNum(sqliteDBService);
            TreeListNode node;

            #region 菜单
            foreach (var item in lstViewWorkMenu.Nodes)
            {
                node = (TreeListNode)item;
                if (node.Tag == null) continue;
                string uiType = node.Tag.ToString();
                int num = this.caldebexDataService.GetRelateNum(uiType);
                if (num > 0)
                {
                    // Menu nodes always have this sub-item, because LoadLstMenu adds one to each
                    // tagged node.
                    node.SubItems[0].Text = num.ToString();
                }
                else
                {
                    node.SubItems[0].Text = "";
                }
            }
            lstViewWorkMenu.Invalidate();
            #endregion

            #region 分类
            foreach (var item in lstViewWorkType.Nodes)
            {
                node = (TreeListNode)item;
                if (node.Tag == null) continue;
                int num = this.caldebexDataService.GetRelateNum(node.Tag.ToString());
                // A category added since the load has no count column yet.
                if (node.SubItems.Count < 1) node.SubItems.Add("");
                if (num > 0)
                {
                    node.SubItems[0].Text = num.ToString();
                }
                else
                {
                    node.SubItems[0].Text = "";
                }
            }
            lstViewWorkType.Invalidate();
            #endregion
        }
        #endregion

        #region 排序规则
        /// <summary>
        /// 打开排序界面显示界面
        /// </summary>
        private void dpListSort_ShowDropDwonChanged(object sender, EventArgs e)
        {
            // Reads the stored rules each time the drop-down toggles and passes them to ucSort
            // together with the current view name.
            this.currentSortRule = caldebexDataService.GetSortRule(sqliteDBService);
            ucSort.SetSortType(currentSortRule, currentUIName);
            // The copy is made key by key, so the snapshot is a separate dictionary from the one
            // that was returned.
            tempSortRule = new Dictionary<string, string>();
            foreach (var key in this.currentSortRule.Keys)
            {
                tempSortRule.Add(key, currentSortRule[key]);
            }
        }
        #region 排序界面回调
        /// <summary>
        /// 排序界面返回
        /// </summary>
        private void SelectBack(string type, string value)
        {
            // Writes every snapshot key back with its value from opening time, hides the drop-down
            // and reloads the list.
            foreach (var key in this.tempSortRule.Keys)
            {
                caldebexDataService.SetSortRule(key, tempSortRule[key]);
            }
            this.dpListSort.HideDropDown();
            LoadLstWorkList();
        }

        /// <summary>
        /// 排序界面返回
        /// </summary>
        private void SelectSortType(string type, string value)
        {
            // An empty type just closes the drop-down. Otherwise the rule is stored and the list
            // reloads at once.
            if (type == "")
            {
                this.dpListSort.HideDropDown();
            }
            else
            {
                caldebexDataService.SetSortRule("sortRule", type);
                LoadLstWorkList();
            }
        }

        /// <summary>
        /// 排序界面返回
        /// </summary>
        private void SelectSortDesc(string type, string value)
        {
            // Unlike SelectSortType, this stores the callback's value, not its type.
            caldebexDataService.SetSortRule("sortDesc", value);
            LoadLstWorkList();
        }

        /// <summary>
        /// 排序界面返回
        /// </summary>
        private void SelectFilterType(string type, string value)
        {
            // Stores the filter type from the callback's value and reloads.
            caldebexDataService.SetSortRule("filterType", value);
            LoadLstWorkList();
        }
        /// <summary>
        /// 排序界面返回
        /// </summary>
        private void SelectFilterKey(string type, string value)
        {
            // Stores the filter key from the callback's value and reloads.
            caldebexDataService.SetSortRule("filterKey", value);
            LoadLstWorkList();
        }
        #endregion
        #endregion

        private void btnSwitchType_Click(object sender, EventArgs e)
        {
            // Blue marks the active tab. Only one of the two panels is visible at a time.
            this.btnSwitchType.ForeColor = Color.CornflowerBlue;
            this.btnSwitchTag.ForeColor = Color.DimGray;
            this.panelType.Visible = true;
            this.panelTag.Visible = false;
            // The designer docks panelType to the left at 115 wide, so Fill is set here to let it
            // take the whole area while shown.
            this.panelType.Dock = DockStyle.Fill;
        }

        private void btnSwitchTag_Click(object sender, EventArgs e)
        {
            this.btnSwitchTag.ForeColor = Color.CornflowerBlue;
            this.btnSwitchType.ForeColor = Color.DimGray;
            this.panelType.Visible = false;
            this.panelTag.Visible = true;
            // panelTag is already docked Fill by the designer; setting it again keeps both tab
            // handlers symmetric.
            this.panelTag.Dock = DockStyle.Fill;
        }

        private void btnSwitchScreenFull_Click(object sender, EventArgs e)
        {
            // The arrow text mirrors the menu panel's visibility: ▲ while the menu is shown, ▼
            // while it is hidden.
            if (this.btnSwitchScreenFull.Text == "▲")
            {
                this.btnSwitchScreenFull.Text = "▼";
            }
            else
            {
                this.btnSwitchScreenFull.Text = "▲";
            }
            this.panelMenu.Visible = !this.panelMenu.Visible;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container that owns the menus and image list.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: the left column (user bar, menu, category/tag tabs), the middle list
        /// with its header and sort drop-down, and the right detail panel. It also wires every
        /// handler except the tag list's.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader25 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader26 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader27 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcCaldebexPerson));
            JsmPublicControl.DropDownListItem dropDownListItem1 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem2 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem3 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem4 = new JsmPublicControl.DropDownListItem();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader28 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader29 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader30 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader31 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lstViewWorkList = new JsmTreeList.ListContentView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pictureUIType = new System.Windows.Forms.PictureBox();
            this.dpListSort = new JsmPublicControl.DropDownListView();
            this.lblTypeName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelWorkInfo = new System.Windows.Forms.Panel();
            this.lblEmptyHolder = new System.Windows.Forms.Label();
            this.panelPerson = new System.Windows.Forms.Panel();
            this.separateBox1 = new JsmPublicControl.SeparateBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblPersonQQ = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPersonEmail = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblPersonBirthday = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPersonSex = new System.Windows.Forms.Label();
            this.lblPersonName = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPersonPhone = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPersonRemarkName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.separateBox2 = new JsmPublicControl.SeparateBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panelTag = new System.Windows.Forms.Panel();
            this.panelWorkTag = new System.Windows.Forms.Panel();
            this.panelType = new System.Windows.Forms.Panel();
            this.lstViewWorkType = new JsmTreeList.ListContentView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.上移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.编辑分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnSwitchScreenFull = new JsmPublicControl.JsmButton();
            this.btnSwitchTag = new JsmPublicControl.JsmButton();
            this.btnSwitchType = new JsmPublicControl.JsmButton();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.lstViewWorkMenu = new JsmTreeList.ListContentView();
            this.panelUserInfo = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.btnSync = new JsmPublicControl.JsmButton();
            this.btnUserInfo = new JsmPublicControl.JsmButton();
            this.contextMenuSet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.同步ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注销ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUIType)).BeginInit();
            this.panel3.SuspendLayout();
            this.panelWorkInfo.SuspendLayout();
            this.panelPerson.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panelTag.SuspendLayout();
            this.panelType.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.panelUserInfo.SuspendLayout();
            this.contextMenuSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1118, 635);
            this.panel1.TabIndex = 0;
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.White;
            this.panel.Controls.Add(this.panel9);
            this.panel.Controls.Add(this.panel8);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(268, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(531, 635);
            this.panel.TabIndex = 3;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.lstViewWorkList);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 54);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(531, 581);
            this.panel9.TabIndex = 1;
            // 
            // lstViewWorkList
            // 
            this.lstViewWorkList.BackColor = System.Drawing.Color.White;
            this.lstViewWorkList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewWorkList.ColumnAutoSize = true;
            toggleColumnHeader25.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader25.Hovered = false;
            toggleColumnHeader25.Image = null;
            toggleColumnHeader25.Index = 0;
            toggleColumnHeader25.Pressed = false;
            toggleColumnHeader25.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.SpecifyWidth;
            toggleColumnHeader25.Selected = false;
            toggleColumnHeader25.ShowProgress = false;
            toggleColumnHeader25.Text = "文本";
            toggleColumnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader25.Visible = true;
            toggleColumnHeader25.Width = 131;
            toggleColumnHeader26.ForeColor = System.Drawing.Color.Silver;
            toggleColumnHeader26.Hovered = false;
            toggleColumnHeader26.Image = null;
            toggleColumnHeader26.Index = 0;
            toggleColumnHeader26.Pressed = false;
            toggleColumnHeader26.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.SpecifyWidth;
            toggleColumnHeader26.Selected = false;
            toggleColumnHeader26.ShowProgress = false;
            toggleColumnHeader26.Text = "描述";
            toggleColumnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toggleColumnHeader26.Visible = true;
            toggleColumnHeader26.Width = 280;
            toggleColumnHeader27.ForeColor = System.Drawing.Color.LightGray;
            toggleColumnHeader27.Hovered = false;
            toggleColumnHeader27.Image = null;
            toggleColumnHeader27.Index = 0;
            toggleColumnHeader27.Pressed = false;
            toggleColumnHeader27.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.SpecifyWidth;
            toggleColumnHeader27.Selected = false;
            toggleColumnHeader27.ShowProgress = false;
            toggleColumnHeader27.Text = "时间";
            toggleColumnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader27.Visible = true;
            toggleColumnHeader27.Width = 120;
            this.lstViewWorkList.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
            toggleColumnHeader25,
            toggleColumnHeader26,
            toggleColumnHeader27});
            this.lstViewWorkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewWorkList.DropNode = null;
            this.lstViewWorkList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstViewWorkList.ForeColor = System.Drawing.Color.Black;
            this.lstViewWorkList.HeaderColor = System.Drawing.Color.White;
            this.lstViewWorkList.HeaderMenu = null;
            this.lstViewWorkList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewWorkList.ItemHeight = 36;
            this.lstViewWorkList.ItemMenu = null;
            this.lstViewWorkList.Location = new System.Drawing.Point(0, 0);
            this.lstViewWorkList.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.None;
            this.lstViewWorkList.Name = "lstViewWorkList";
            this.lstViewWorkList.RowExpandColor = System.Drawing.Color.LightGray;
            this.lstViewWorkList.RowSelectColor = System.Drawing.Color.Gainsboro;
            this.lstViewWorkList.RowSelectForeColor = System.Drawing.Color.Black;
            this.lstViewWorkList.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewWorkList.RowTrackColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewWorkList.SelectedNode = null;
            this.lstViewWorkList.Size = new System.Drawing.Size(531, 581);
            this.lstViewWorkList.SmallImageList = null;
            this.lstViewWorkList.StateImageList = null;
            this.lstViewWorkList.TabIndex = 4;
            this.lstViewWorkList.Text = "listContentView1";
            this.lstViewWorkList.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewWorkList_NodeMouseClick);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.pictureUIType);
            this.panel8.Controls.Add(this.dpListSort);
            this.panel8.Controls.Add(this.lblTypeName);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(531, 54);
            this.panel8.TabIndex = 0;
            // 
            // pictureUIType
            // 
            this.pictureUIType.Location = new System.Drawing.Point(15, 23);
            this.pictureUIType.Name = "pictureUIType";
            this.pictureUIType.Size = new System.Drawing.Size(16, 16);
            this.pictureUIType.TabIndex = 8;
            this.pictureUIType.TabStop = false;
            // 
            // dpListSort
            // 
            this.dpListSort.AllowResizeDropDown = false;
            this.dpListSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dpListSort.BackColor = System.Drawing.Color.White;
            this.dpListSort.ControlSize = new System.Drawing.Size(0, 0);
            this.dpListSort.DropDownborderStyle = JsmPublicControl.DropDownBorderStyle.AlwaysBorder;
            this.dpListSort.DropDownStyle = JsmPublicControl.DropDownBoxStyle.DropDownList;
            this.dpListSort.DropSize = new System.Drawing.Size(110, 100);
            this.dpListSort.Image = ((System.Drawing.Image)(resources.GetObject("dpListSort.Image")));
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
            this.dpListSort.Items.AddRange(new JsmPublicControl.DropDownListItem[] {
            dropDownListItem1,
            dropDownListItem2,
            dropDownListItem3,
            dropDownListItem4});
            this.dpListSort.ItemWidth = 68;
            this.dpListSort.Location = new System.Drawing.Point(482, 18);
            this.dpListSort.Name = "dpListSort";
            this.dpListSort.SelectedIndex = -1;
            this.dpListSort.SelectedItem = null;
            this.dpListSort.SelectedValue = "";
            this.dpListSort.SelectedValueSet = "";
            this.dpListSort.ShowDropDownMarker = false;
            this.dpListSort.Size = new System.Drawing.Size(30, 30);
            this.dpListSort.SmallImageList = null;
            this.dpListSort.StateImageList = null;
            this.dpListSort.TabIndex = 7;
            this.dpListSort.Text = "dropDownListView1";
            this.dpListSort.ShowDropDwonChanged += new System.EventHandler(this.dpListSort_ShowDropDwonChanged);
            // 
            // lblTypeName
            // 
            this.lblTypeName.AutoSize = true;
            this.lblTypeName.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTypeName.Location = new System.Drawing.Point(36, 18);
            this.lblTypeName.Name = "lblTypeName";
            this.lblTypeName.Size = new System.Drawing.Size(107, 25);
            this.lblTypeName.TabIndex = 4;
            this.lblTypeName.Text = "好友通讯录";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panelWorkInfo);
            this.panel3.Controls.Add(this.panel16);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(799, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(319, 635);
            this.panel3.TabIndex = 2;
            // 
            // panelWorkInfo
            // 
            this.panelWorkInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelWorkInfo.Controls.Add(this.lblEmptyHolder);
            this.panelWorkInfo.Controls.Add(this.panelPerson);
            this.panelWorkInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkInfo.Location = new System.Drawing.Point(1, 0);
            this.panelWorkInfo.Name = "panelWorkInfo";
            this.panelWorkInfo.Size = new System.Drawing.Size(318, 635);
            this.panelWorkInfo.TabIndex = 11;
            // 
            // lblEmptyHolder
            // 
            this.lblEmptyHolder.AutoSize = true;
            this.lblEmptyHolder.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmptyHolder.ForeColor = System.Drawing.Color.Silver;
            this.lblEmptyHolder.Location = new System.Drawing.Point(43, 224);
            this.lblEmptyHolder.Name = "lblEmptyHolder";
            this.lblEmptyHolder.Size = new System.Drawing.Size(232, 27);
            this.lblEmptyHolder.TabIndex = 11;
            this.lblEmptyHolder.Text = "点击左边的人员查看详情";
            // 
            // panelPerson
            // 
            this.panelPerson.Controls.Add(this.separateBox1);
            this.panelPerson.Controls.Add(this.panel10);
            this.panelPerson.Controls.Add(this.panel17);
            this.panelPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPerson.Location = new System.Drawing.Point(0, 0);
            this.panelPerson.Name = "panelPerson";
            this.panelPerson.Size = new System.Drawing.Size(318, 635);
            this.panelPerson.TabIndex = 10;
            // 
            // separateBox1
            // 
            this.separateBox1.BackColor = System.Drawing.Color.White;
            this.separateBox1.BorderColor = System.Drawing.Color.LightGray;
            this.separateBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separateBox1.Location = new System.Drawing.Point(0, 51);
            this.separateBox1.Name = "separateBox1";
            this.separateBox1.Size = new System.Drawing.Size(318, 10);
            this.separateBox1.TabIndex = 4;
            this.separateBox1.Text = "separateBox1";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Controls.Add(this.lblPersonQQ);
            this.panel10.Controls.Add(this.label8);
            this.panel10.Controls.Add(this.lblPersonEmail);
            this.panel10.Controls.Add(this.label7);
            this.panel10.Controls.Add(this.lblPersonBirthday);
            this.panel10.Controls.Add(this.label6);
            this.panel10.Controls.Add(this.lblPersonSex);
            this.panel10.Controls.Add(this.lblPersonName);
            this.panel10.Controls.Add(this.label9);
            this.panel10.Controls.Add(this.label5);
            this.panel10.Controls.Add(this.lblPersonPhone);
            this.panel10.Controls.Add(this.label4);
            this.panel10.Controls.Add(this.txtPersonRemarkName);
            this.panel10.Controls.Add(this.label3);
            this.panel10.Controls.Add(this.separateBox2);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 51);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(318, 584);
            this.panel10.TabIndex = 9;
            // 
            // lblPersonQQ
            // 
            this.lblPersonQQ.AutoSize = true;
            this.lblPersonQQ.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPersonQQ.ForeColor = System.Drawing.Color.Gray;
            this.lblPersonQQ.Location = new System.Drawing.Point(84, 202);
            this.lblPersonQQ.Name = "lblPersonQQ";
            this.lblPersonQQ.Size = new System.Drawing.Size(40, 17);
            this.lblPersonQQ.TabIndex = 9;
            this.lblPersonQQ.Text = "QQ：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(28, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 17);
            this.label8.TabIndex = 9;
            this.label8.Text = "QQ：";
            // 
            // lblPersonEmail
            // 
            this.lblPersonEmail.AutoSize = true;
            this.lblPersonEmail.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPersonEmail.ForeColor = System.Drawing.Color.Gray;
            this.lblPersonEmail.Location = new System.Drawing.Point(84, 174);
            this.lblPersonEmail.Name = "lblPersonEmail";
            this.lblPersonEmail.Size = new System.Drawing.Size(51, 17);
            this.lblPersonEmail.TabIndex = 9;
            this.lblPersonEmail.Text = "Email：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Gray;
            this.label7.Location = new System.Drawing.Point(17, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 17);
            this.label7.TabIndex = 9;
            this.label7.Text = "Email：";
            // 
            // lblPersonBirthday
            // 
            this.lblPersonBirthday.AutoSize = true;
            this.lblPersonBirthday.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPersonBirthday.ForeColor = System.Drawing.Color.Gray;
            this.lblPersonBirthday.Location = new System.Drawing.Point(84, 146);
            this.lblPersonBirthday.Name = "lblPersonBirthday";
            this.lblPersonBirthday.Size = new System.Drawing.Size(56, 17);
            this.lblPersonBirthday.TabIndex = 9;
            this.lblPersonBirthday.Text = "生   日：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(12, 146);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 9;
            this.label6.Text = "生   日：";
            // 
            // lblPersonSex
            // 
            this.lblPersonSex.AutoSize = true;
            this.lblPersonSex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPersonSex.ForeColor = System.Drawing.Color.Gray;
            this.lblPersonSex.Location = new System.Drawing.Point(84, 116);
            this.lblPersonSex.Name = "lblPersonSex";
            this.lblPersonSex.Size = new System.Drawing.Size(44, 17);
            this.lblPersonSex.TabIndex = 9;
            this.lblPersonSex.Text = "性别：";
            // 
            // lblPersonName
            // 
            this.lblPersonName.AutoSize = true;
            this.lblPersonName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPersonName.ForeColor = System.Drawing.Color.Gray;
            this.lblPersonName.Location = new System.Drawing.Point(84, 87);
            this.lblPersonName.Name = "lblPersonName";
            this.lblPersonName.Size = new System.Drawing.Size(56, 17);
            this.lblPersonName.TabIndex = 9;
            this.lblPersonName.Text = "姓   名：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Gray;
            this.label9.Location = new System.Drawing.Point(12, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 9;
            this.label9.Text = "性   别：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(12, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 9;
            this.label5.Text = "姓   名：";
            // 
            // lblPersonPhone
            // 
            this.lblPersonPhone.AutoSize = true;
            this.lblPersonPhone.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPersonPhone.ForeColor = System.Drawing.Color.Gray;
            this.lblPersonPhone.Location = new System.Drawing.Point(84, 59);
            this.lblPersonPhone.Name = "lblPersonPhone";
            this.lblPersonPhone.Size = new System.Drawing.Size(56, 17);
            this.lblPersonPhone.TabIndex = 9;
            this.lblPersonPhone.Text = "手机号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(12, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "手机号：";
            // 
            // txtPersonRemarkName
            // 
            this.txtPersonRemarkName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPersonRemarkName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPersonRemarkName.Location = new System.Drawing.Point(74, 21);
            this.txtPersonRemarkName.Name = "txtPersonRemarkName";
            this.txtPersonRemarkName.Size = new System.Drawing.Size(145, 22);
            this.txtPersonRemarkName.TabIndex = 8;
            this.txtPersonRemarkName.Enter += new System.EventHandler(this.txtPersonRemarkName_Enter);
            this.txtPersonRemarkName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPersonRemarkName_KeyDown);
            this.txtPersonRemarkName.Leave += new System.EventHandler(this.txtPersonRemarkName_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "备注名：";
            // 
            // separateBox2
            // 
            this.separateBox2.BackColor = System.Drawing.Color.White;
            this.separateBox2.BorderColor = System.Drawing.Color.LightGray;
            this.separateBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separateBox2.Location = new System.Drawing.Point(0, 0);
            this.separateBox2.Name = "separateBox2";
            this.separateBox2.Size = new System.Drawing.Size(318, 10);
            this.separateBox2.TabIndex = 4;
            this.separateBox2.Text = "separateBox2";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel17.Controls.Add(this.label2);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(318, 51);
            this.panel17.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(9, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 21);
            this.label2.TabIndex = 5;
            this.label2.Text = "人员信息";
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.LightGray;
            this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(1, 635);
            this.panel16.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panelMenu);
            this.panel2.Controls.Add(this.panelUserInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(268, 635);
            this.panel2.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel12);
            this.panel6.Controls.Add(this.panel11);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 291);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(268, 344);
            this.panel6.TabIndex = 3;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.panelTag);
            this.panel12.Controls.Add(this.panelType);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 31);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(268, 313);
            this.panel12.TabIndex = 2;
            // 
            // panelTag
            // 
            this.panelTag.Controls.Add(this.panelWorkTag);
            this.panelTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTag.Location = new System.Drawing.Point(115, 0);
            this.panelTag.Name = "panelTag";
            this.panelTag.Size = new System.Drawing.Size(153, 313);
            this.panelTag.TabIndex = 1;
            // 
            // panelWorkTag
            // 
            this.panelWorkTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkTag.Location = new System.Drawing.Point(0, 0);
            this.panelWorkTag.Name = "panelWorkTag";
            this.panelWorkTag.Size = new System.Drawing.Size(153, 313);
            this.panelWorkTag.TabIndex = 0;
            // 
            // panelType
            // 
            this.panelType.Controls.Add(this.lstViewWorkType);
            this.panelType.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelType.Location = new System.Drawing.Point(0, 0);
            this.panelType.Name = "panelType";
            this.panelType.Size = new System.Drawing.Size(115, 313);
            this.panelType.TabIndex = 0;
            // 
            // lstViewWorkType
            // 
            this.lstViewWorkType.AllowDrop = true;
            this.lstViewWorkType.BackColor = System.Drawing.SystemColors.Control;
            this.lstViewWorkType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewWorkType.ColumnAutoSize = true;
            toggleColumnHeader28.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader28.Hovered = false;
            toggleColumnHeader28.Image = null;
            toggleColumnHeader28.Index = 0;
            toggleColumnHeader28.Pressed = false;
            toggleColumnHeader28.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.SpecifyWidth;
            toggleColumnHeader28.Selected = false;
            toggleColumnHeader28.ShowProgress = false;
            toggleColumnHeader28.Text = "文本";
            toggleColumnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader28.Visible = true;
            toggleColumnHeader28.Width = 85;
            toggleColumnHeader29.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader29.Hovered = false;
            toggleColumnHeader29.Image = null;
            toggleColumnHeader29.Index = 0;
            toggleColumnHeader29.Pressed = false;
            toggleColumnHeader29.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.SpecifyWidth;
            toggleColumnHeader29.Selected = false;
            toggleColumnHeader29.ShowProgress = false;
            toggleColumnHeader29.Text = "数量";
            toggleColumnHeader29.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader29.Visible = true;
            toggleColumnHeader29.Width = 30;
            this.lstViewWorkType.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
            toggleColumnHeader28,
            toggleColumnHeader29});
            this.lstViewWorkType.ContextMenuStrip = this.contextMenuStrip1;
            this.lstViewWorkType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewWorkType.DropNode = null;
            this.lstViewWorkType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstViewWorkType.ForeColor = System.Drawing.Color.DimGray;
            this.lstViewWorkType.HeaderColor = System.Drawing.Color.White;
            this.lstViewWorkType.HeaderMenu = null;
            this.lstViewWorkType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewWorkType.ItemHeight = 36;
            this.lstViewWorkType.ItemMenu = null;
            this.lstViewWorkType.Location = new System.Drawing.Point(0, 0);
            this.lstViewWorkType.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.None;
            this.lstViewWorkType.Name = "lstViewWorkType";
            this.lstViewWorkType.RowExpandColor = System.Drawing.Color.DarkGray;
            this.lstViewWorkType.RowSelectColor = System.Drawing.Color.LightGray;
            this.lstViewWorkType.RowSelectForeColor = System.Drawing.Color.DimGray;
            this.lstViewWorkType.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewWorkType.RowTrackColor = System.Drawing.SystemColors.ButtonFace;
            this.lstViewWorkType.SelectedNode = null;
            this.lstViewWorkType.Size = new System.Drawing.Size(115, 313);
            this.lstViewWorkType.SmallImageList = this.imageList1;
            this.lstViewWorkType.StateImageList = null;
            this.lstViewWorkType.TabIndex = 3;
            this.lstViewWorkType.Text = "listContentView1";
            this.lstViewWorkType.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewWorkType_NodeMouseClick);
            this.lstViewWorkType.NodeEdited += new JsmTreeList.ListContentViewEventHandler(this.lstViewWorkType_NodeEdited);
            this.lstViewWorkType.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstViewWorkType_DragDrop);
            this.lstViewWorkType.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstViewWorkType_DragEnter);
            this.lstViewWorkType.DragOver += new System.Windows.Forms.DragEventHandler(this.lstViewWorkType_DragOver);
            this.lstViewWorkType.DragLeave += new System.EventHandler(this.lstViewWorkType_DragLeave);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上移ToolStripMenuItem,
            this.下移ToolStripMenuItem,
            this.toolStripSeparator1,
            this.编辑分类ToolStripMenuItem,
            this.删除分类ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 98);
            // 
            // 上移ToolStripMenuItem
            // 
            this.上移ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("上移ToolStripMenuItem.Image")));
            this.上移ToolStripMenuItem.Name = "上移ToolStripMenuItem";
            this.上移ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.上移ToolStripMenuItem.Text = "上移";
            this.上移ToolStripMenuItem.Click += new System.EventHandler(this.上移ToolStripMenuItem_Click);
            // 
            // 下移ToolStripMenuItem
            // 
            this.下移ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("下移ToolStripMenuItem.Image")));
            this.下移ToolStripMenuItem.Name = "下移ToolStripMenuItem";
            this.下移ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.下移ToolStripMenuItem.Text = "下移";
            this.下移ToolStripMenuItem.Click += new System.EventHandler(this.下移ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // 编辑分类ToolStripMenuItem
            // 
            this.编辑分类ToolStripMenuItem.Name = "编辑分类ToolStripMenuItem";
            this.编辑分类ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.编辑分类ToolStripMenuItem.Text = "编辑";
            this.编辑分类ToolStripMenuItem.Click += new System.EventHandler(this.编辑分类ToolStripMenuItem_Click);
            // 
            // 删除分类ToolStripMenuItem
            // 
            this.删除分类ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除分类ToolStripMenuItem.Image")));
            this.删除分类ToolStripMenuItem.Name = "删除分类ToolStripMenuItem";
            this.删除分类ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.删除分类ToolStripMenuItem.Text = "删除";
            this.删除分类ToolStripMenuItem.Click += new System.EventHandler(this.删除分类ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "好友通讯录.png");
            this.imageList1.Images.SetKeyName(1, "好友联系人.png");
            this.imageList1.Images.SetKeyName(2, "所有联系人.png");
            this.imageList1.Images.SetKeyName(3, "陌生人.png");
            this.imageList1.Images.SetKeyName(4, "外派.png");
            this.imageList1.Images.SetKeyName(5, "回收站.png");
            this.imageList1.Images.SetKeyName(6, "创建清单.png");
            this.imageList1.Images.SetKeyName(7, "分类.png");
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnSwitchScreenFull);
            this.panel11.Controls.Add(this.btnSwitchTag);
            this.panel11.Controls.Add(this.btnSwitchType);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(268, 31);
            this.panel11.TabIndex = 1;
            // 
            // btnSwitchScreenFull
            // 
            this.btnSwitchScreenFull.BackColor = System.Drawing.SystemColors.Control;
            this.btnSwitchScreenFull.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSwitchScreenFull.ButtonColor = System.Drawing.Color.White;
            this.btnSwitchScreenFull.Colorbutton = false;
            this.btnSwitchScreenFull.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSwitchScreenFull.ForeColor = System.Drawing.Color.DimGray;
            this.btnSwitchScreenFull.HoverBorder = false;
            this.btnSwitchScreenFull.HoverColor = System.Drawing.Color.LightGray;
            this.btnSwitchScreenFull.Image = null;
            this.btnSwitchScreenFull.ImageButton = true;
            this.btnSwitchScreenFull.Location = new System.Drawing.Point(232, 4);
            this.btnSwitchScreenFull.Name = "btnSwitchScreenFull";
            this.btnSwitchScreenFull.Selected = false;
            this.btnSwitchScreenFull.SelectedImage = null;
            this.btnSwitchScreenFull.Size = new System.Drawing.Size(30, 24);
            this.btnSwitchScreenFull.StrechImage = false;
            this.btnSwitchScreenFull.TabIndex = 6;
            this.btnSwitchScreenFull.Text = "▲";
            this.btnSwitchScreenFull.Tip = "";
            this.btnSwitchScreenFull.Click += new System.EventHandler(this.btnSwitchScreenFull_Click);
            // 
            // btnSwitchTag
            // 
            this.btnSwitchTag.BackColor = System.Drawing.SystemColors.Control;
            this.btnSwitchTag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSwitchTag.ButtonColor = System.Drawing.Color.White;
            this.btnSwitchTag.Colorbutton = false;
            this.btnSwitchTag.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSwitchTag.ForeColor = System.Drawing.Color.DimGray;
            this.btnSwitchTag.HoverBorder = false;
            this.btnSwitchTag.HoverColor = System.Drawing.Color.LightGray;
            this.btnSwitchTag.Image = null;
            this.btnSwitchTag.ImageButton = true;
            this.btnSwitchTag.Location = new System.Drawing.Point(85, 4);
            this.btnSwitchTag.Name = "btnSwitchTag";
            this.btnSwitchTag.Selected = false;
            this.btnSwitchTag.SelectedImage = null;
            this.btnSwitchTag.Size = new System.Drawing.Size(64, 24);
            this.btnSwitchTag.StrechImage = false;
            this.btnSwitchTag.TabIndex = 6;
            this.btnSwitchTag.Text = "标签";
            this.btnSwitchTag.Tip = "";
            this.btnSwitchTag.Click += new System.EventHandler(this.btnSwitchTag_Click);
            // 
            // btnSwitchType
            // 
            this.btnSwitchType.BackColor = System.Drawing.SystemColors.Control;
            this.btnSwitchType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSwitchType.ButtonColor = System.Drawing.Color.White;
            this.btnSwitchType.Colorbutton = false;
            this.btnSwitchType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSwitchType.ForeColor = System.Drawing.Color.DimGray;
            this.btnSwitchType.HoverBorder = false;
            this.btnSwitchType.HoverColor = System.Drawing.Color.LightGray;
            this.btnSwitchType.Image = null;
            this.btnSwitchType.ImageButton = true;
            this.btnSwitchType.Location = new System.Drawing.Point(3, 4);
            this.btnSwitchType.Name = "btnSwitchType";
            this.btnSwitchType.Selected = false;
            this.btnSwitchType.SelectedImage = null;
            this.btnSwitchType.Size = new System.Drawing.Size(64, 24);
            this.btnSwitchType.StrechImage = false;
            this.btnSwitchType.TabIndex = 6;
            this.btnSwitchType.Text = "分类";
            this.btnSwitchType.Tip = "";
            this.btnSwitchType.Click += new System.EventHandler(this.btnSwitchType_Click);
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.lstViewWorkMenu);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMenu.Location = new System.Drawing.Point(0, 54);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(268, 237);
            this.panelMenu.TabIndex = 2;
            // 
            // lstViewWorkMenu
            // 
            this.lstViewWorkMenu.BackColor = System.Drawing.SystemColors.Control;
            this.lstViewWorkMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewWorkMenu.ColumnAutoSize = true;
            toggleColumnHeader30.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader30.Hovered = false;
            toggleColumnHeader30.Image = null;
            toggleColumnHeader30.Index = 0;
            toggleColumnHeader30.Pressed = false;
            toggleColumnHeader30.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.SpecifyWidth;
            toggleColumnHeader30.Selected = false;
            toggleColumnHeader30.ShowProgress = false;
            toggleColumnHeader30.Text = "文本";
            toggleColumnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader30.Visible = true;
            toggleColumnHeader30.Width = 238;
            toggleColumnHeader31.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader31.Hovered = false;
            toggleColumnHeader31.Image = null;
            toggleColumnHeader31.Index = 0;
            toggleColumnHeader31.Pressed = false;
            toggleColumnHeader31.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.SpecifyWidth;
            toggleColumnHeader31.Selected = false;
            toggleColumnHeader31.ShowProgress = false;
            toggleColumnHeader31.Text = "数量";
            toggleColumnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader31.Visible = true;
            toggleColumnHeader31.Width = 30;
            this.lstViewWorkMenu.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
            toggleColumnHeader30,
            toggleColumnHeader31});
            this.lstViewWorkMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewWorkMenu.DropNode = null;
            this.lstViewWorkMenu.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstViewWorkMenu.ForeColor = System.Drawing.Color.DimGray;
            this.lstViewWorkMenu.HeaderColor = System.Drawing.Color.White;
            this.lstViewWorkMenu.HeaderMenu = null;
            this.lstViewWorkMenu.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewWorkMenu.ItemHeight = 36;
            this.lstViewWorkMenu.ItemMenu = null;
            this.lstViewWorkMenu.Location = new System.Drawing.Point(0, 0);
            this.lstViewWorkMenu.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.None;
            this.lstViewWorkMenu.Name = "lstViewWorkMenu";
            this.lstViewWorkMenu.RowExpandColor = System.Drawing.Color.LightGray;
            this.lstViewWorkMenu.RowSelectColor = System.Drawing.Color.LightGray;
            this.lstViewWorkMenu.RowSelectForeColor = System.Drawing.Color.DimGray;
            this.lstViewWorkMenu.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewWorkMenu.RowTrackColor = System.Drawing.SystemColors.ButtonFace;
            this.lstViewWorkMenu.SelectedNode = null;
            this.lstViewWorkMenu.Size = new System.Drawing.Size(268, 237);
            this.lstViewWorkMenu.SmallImageList = this.imageList1;
            this.lstViewWorkMenu.StateImageList = null;
            this.lstViewWorkMenu.TabIndex = 2;
            this.lstViewWorkMenu.Text = "listContentView1";
            this.lstViewWorkMenu.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewWorkMenu_NodeMouseClick);
            // 
            // panelUserInfo
            // 
            this.panelUserInfo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelUserInfo.Controls.Add(this.lblName);
            this.panelUserInfo.Controls.Add(this.btnSync);
            this.panelUserInfo.Controls.Add(this.btnUserInfo);
            this.panelUserInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserInfo.Location = new System.Drawing.Point(0, 0);
            this.panelUserInfo.Name = "panelUserInfo";
            this.panelUserInfo.Size = new System.Drawing.Size(268, 54);
            this.panelUserInfo.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.Gray;
            this.lblName.Location = new System.Drawing.Point(65, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(37, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "名称";
            // 
            // btnSync
            // 
            this.btnSync.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSync.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSync.ButtonColor = System.Drawing.Color.White;
            this.btnSync.Colorbutton = false;
            this.btnSync.HoverBorder = true;
            this.btnSync.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnSync.Image = ((System.Drawing.Image)(resources.GetObject("btnSync.Image")));
            this.btnSync.ImageButton = true;
            this.btnSync.Location = new System.Drawing.Point(316, 13);
            this.btnSync.Name = "btnSync";
            this.btnSync.Selected = false;
            this.btnSync.SelectedImage = null;
            this.btnSync.Size = new System.Drawing.Size(32, 32);
            this.btnSync.StrechImage = false;
            this.btnSync.TabIndex = 0;
            this.btnSync.Text = "jsm button";
            this.btnSync.Tip = "";
            this.btnSync.Click += new System.EventHandler(this.同步ToolStripMenuItem_Click);
            // 
            // btnUserInfo
            // 
            this.btnUserInfo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUserInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnUserInfo.ButtonColor = System.Drawing.Color.White;
            this.btnUserInfo.Colorbutton = false;
            this.btnUserInfo.HoverBorder = true;
            this.btnUserInfo.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnUserInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnUserInfo.Image")));
            this.btnUserInfo.ImageButton = true;
            this.btnUserInfo.Location = new System.Drawing.Point(17, 10);
            this.btnUserInfo.Name = "btnUserInfo";
            this.btnUserInfo.Selected = false;
            this.btnUserInfo.SelectedImage = null;
            this.btnUserInfo.Size = new System.Drawing.Size(36, 36);
            this.btnUserInfo.StrechImage = true;
            this.btnUserInfo.TabIndex = 0;
            this.btnUserInfo.Text = "jsm button";
            this.btnUserInfo.Tip = "";
            this.btnUserInfo.Click += new System.EventHandler(this.btnUserInfo_Click);
            // 
            // contextMenuSet
            // 
            this.contextMenuSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.同步ToolStripMenuItem,
            this.注销ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuSet.Name = "contextMenuSet";
            this.contextMenuSet.Size = new System.Drawing.Size(101, 70);
            // 
            // 同步ToolStripMenuItem
            // 
            this.同步ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("同步ToolStripMenuItem.Image")));
            this.同步ToolStripMenuItem.Name = "同步ToolStripMenuItem";
            this.同步ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.同步ToolStripMenuItem.Text = "同步";
            this.同步ToolStripMenuItem.Click += new System.EventHandler(this.同步ToolStripMenuItem_Click);
            // 
            // 注销ToolStripMenuItem
            // 
            this.注销ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("注销ToolStripMenuItem.Image")));
            this.注销ToolStripMenuItem.Name = "注销ToolStripMenuItem";
            this.注销ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.注销ToolStripMenuItem.Text = "注销";
            this.注销ToolStripMenuItem.Click += new System.EventHandler(this.注销ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("退出ToolStripMenuItem.Image")));
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // UcCaldebexPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UcCaldebexPerson";
            this.Size = new System.Drawing.Size(1118, 635);
            this.Load += new System.EventHandler(this.UcCaldebexPerson_Load);
            this.panel1.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUIType)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panelWorkInfo.ResumeLayout(false);
            this.panelWorkInfo.PerformLayout();
            this.panelPerson.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panelTag.ResumeLayout(false);
            this.panelType.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panelMenu.ResumeLayout(false);
            this.panelUserInfo.ResumeLayout(false);
            this.panelUserInfo.PerformLayout();
            this.contextMenuSet.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
