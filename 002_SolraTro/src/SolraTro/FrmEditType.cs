/*
 * Shows the UserWorkType rows as a tree and lets the user tick categories for one work item or a
 * batch. Load builds the tree from every type row, then gives image 1 to each node whose Tag is
 * among the type ids linked to guid in UserWorkTypeContrast. Clicking a node's image in column 0
 * flips it between images 0 and 1 and adds or removes the link, for LstWorkGUID when it is
 * non-empty, otherwise for guid. Closing reports OK only if at least one click happened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data.SQLite;

using PublicComponent;
using SolraTro.DB;
using JsmPublicControl;
using SolraTro.TreeListHelper;
using SolraTro.Work;
using SolraTro.Service;
using JsmTreeList.ExtendedTreeList.Core;
using JsmTreeList;

namespace SolraTro
{
    //多个工作项，可能是一组项目
    public partial class FrmEditType : Form
	{
        private SqliteDBService sqliteDBService = null;
        private CaldebexWorkData caldebexDataService = null;
        public FrmEditType(string guid, string name)
		{

			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
   			InitializeComponent();

			StartPosition = FormStartPosition.CenterParent;

			this.guid = guid;
			this.name = name;
			this.Text = this.name + "-分类";

		}

        void FrmEditType_Load(object sender, EventArgs e)
        {
			sqliteDBService = SyncManage.sqliteDBService;
			caldebexDataService = new CaldebexWorkData(SyncManage.userID);
            LoadLstType();
        }

        private string guid = "";
        private string name = "";
        /// <summary>
        /// Set by any image click, even one later toggled back; FrmEditType_FormClosing reads it to
        /// choose the result.
        /// </summary>
        private bool isChange = false;
        /// <summary>
        /// Optional batch of work ids; when it holds any entries, clicks link or unlink all of them
        /// instead of guid.
        /// </summary>
        private List<string> lstWorkGUID = null;
        public List<string> LstWorkGUID
        {
            get { return lstWorkGUID; }
            set { lstWorkGUID = value; }
        }
        private void LoadLstType()
        {           
            string sql = "select * from UserWorkType";
			List<Dictionary<string, string>> dicTypes = sqliteDBService.GetDataInfo(sql);
			// Builds the tree from GUID and FatherID links, showing TypeName, and returns its
			// nodes in a dictionary for the marking pass below.
			Dictionary<string, TreeListNode> hashTxt = TreeListHelper.CListHelper.TreeShowObject(this.lstViewWorkType, dicTypes, new List<string>() { "TypeName" }, "GUID", "FatherID", 0);
            List<string> checkTags = LoadCheckType();
            foreach (string key in hashTxt.Keys)
            {
                TreeListNode nodeObj = hashTxt[key] as TreeListNode;
                string nodeTag = nodeObj.Tag.ToString();
                // Image 1 marks a linked type and 0 an unlinked one; for example, linked ids {A}
                // give the node whose Tag is A image 1.
                if (checkTags.Contains(nodeTag))
                {
                    nodeObj.ImageIndex = nodeObj.SelectedImageIndex = 1;
                }
            }
        }

        private List<string> LoadCheckType()
        {
			// Initial marks come from guid alone, even when a batch is set.
			List<Dictionary<string, string>> dics = sqliteDBService.GetDataInfo("UserWorkTypeContrast", "UserWorkListID", guid);
			List<string> ids = new List<string>();
			foreach(Dictionary<string, string> item in dics){
			    ids.Add(item["UserWorkTypeID"]);
			}
			return ids;
        }

        private void lstViewWorkType_ImageMouseClick(object sender, TreeListNode e, int columnIndex)
        {
            // Only the first column's image acts as the checkbox.
            if (columnIndex == 0)
            {
                //插入数据库
                //增加一个状态值，变更过就更新，关闭窗体
                isChange = true;
				// Info holds the node's row dictionary, and its "GUID" is the type id to link or
				// unlink.
				Dictionary<string, string> item = e.Info as Dictionary<string, string>;
                if (lstWorkGUID != null && lstWorkGUID.Count > 0)   // 多个工作
                {
                    // The current image decides the direction: 0 links and flips to 1, any other
                    // value unlinks and flips to 0.
                    if (e.ImageIndex == 0)
                    {
                        CaldebexWorkService.AddWorksInType(sqliteDBService, lstWorkGUID, item["GUID"]);
                        e.SelectedImageIndex = e.ImageIndex = 1;
                    }
                    else
                    {
                        CaldebexWorkService.DeleteTypeWorks(sqliteDBService, lstWorkGUID, item["GUID"]);
                        e.SelectedImageIndex = e.ImageIndex = 0;
                    }
                }
                else
                {                    
                    if (e.ImageIndex == 0)
                    {
						CaldebexWorkService.AddWorkInType(sqliteDBService, guid, item["GUID"]);
                        e.SelectedImageIndex = e.ImageIndex = 1;
                    }
                    else
                    {
                        CaldebexWorkService.DeleteTypeWork(sqliteDBService, guid, item["GUID"]);
                        e.SelectedImageIndex = e.ImageIndex = 0;
                    }
				}
            }
        }

        private void FrmEditType_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without any click the dialog result stays at its default.
            if (isChange)
            {
                DialogResult = DialogResult.OK;
            }
        }
	}
}
