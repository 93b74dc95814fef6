/*
 * Shows the project categories as a checkbox tree, pre-checking those the project already belongs
 * to, and writes each check or uncheck to the database at once. Load takes the shared service from
 * SyncManage and builds the tree; AfterCheck adds or removes the project-category link; closing
 * sets OK only if at least one toggle was written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 设置项目分类：勾选即归入该分类，取消勾选即移出
    /// </summary>
    public partial class FrmEditProjectType : Form
    {
        private SqliteDBService sqliteDBService = null;
        private string projectGUID = "";
        /// <summary>
        /// Set on the first user toggle; read at closing to report OK.
        /// </summary>
        private bool isChange = false;
        /// <summary>
        /// True while LoadLstType rebuilds the tree, so AfterCheck makes no database writes during
        /// loading.
        /// </summary>
        private bool isLoading = false;

        public FrmEditProjectType(string projectGUID, string projectName)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            this.projectGUID = projectGUID;
            this.Text = projectName + "-分类";
        }

        void FrmEditProjectType_Load(object sender, EventArgs e)
        {
            // The service must be set before LoadLstType, which queries it.
            sqliteDBService = SyncManage.sqliteDBService;
            LoadLstType();
        }

        private void LoadLstType()
        {
            List<string> checkTypes = new List<string>();
            // Each link row for this project adds its category GUID to the set that is
            // pre-checked.
            foreach (Dictionary<string, string> item in sqliteDBService.GetDataInfo("UserProjectTypeContrast", "UserProjectListID", projectGUID))
            {
                checkTypes.Add(item["UserProjectTypeID"]);
            }

            isLoading = true;
            treeType.Nodes.Clear();
            List<Dictionary<string, string>> lstType = CaldebexWorkService.GetSortType(sqliteDBService, CaldebexWorkService.ProjectTypeTable);
            Dictionary<string, TreeNode> dcNode = new Dictionary<string, TreeNode>();
            // First pass: one node per category GUID; a repeated GUID overwrites the earlier node
            // in the map.
            foreach (Dictionary<string, string> item in lstType)
            {
                TreeNode node = new TreeNode(item["TypeName"]);
                node.Tag = item["GUID"];
                node.Checked = checkTypes.Contains(item["GUID"]);
                dcNode[item["GUID"]] = node;
            }
            // 有上级分类的挂到上级下面
            foreach (Dictionary<string, string> item in lstType)
            {
                // Second pass runs after all nodes exist, so a child listed before its parent
                // still nests. A missing FatherID, an unknown parent or a self-parent puts the
                // node at the root; example: FatherID "x" with no category "x" becomes a root
                // node.
                string fatherID = item.ContainsKey("FatherID") ? item["FatherID"] : "";
                if (fatherID != "" && dcNode.ContainsKey(fatherID) && fatherID != item["GUID"])
                    dcNode[fatherID].Nodes.Add(dcNode[item["GUID"]]);
                else
                    treeType.Nodes.Add(dcNode[item["GUID"]]);
            }
            treeType.ExpandAll();
            isLoading = false;
        }

        void treeType_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (isLoading) return;
            isChange = true;
            // Tag holds the category GUID set while loading.
            string typeGUID = e.Node.Tag.ToString();
            if (e.Node.Checked)
            {
                CaldebexWorkService.AddProjectInType(sqliteDBService, projectGUID, typeGUID);
            }
            else
            {
                // Unchecking removes the link for this project and category pair.
                CaldebexWorkService.DeleteProjectWork(sqliteDBService, projectGUID, typeGUID);
            }
        }

        void FrmEditProjectType_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isChange)
            {
                // With no toggles, DialogResult keeps the value it had at closing.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
