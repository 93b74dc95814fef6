/*
 * Shows a project's name, its creator, the user name looked up for Fzr, and its start and end
 * times from a string dictionary, and saves an edited name. LoadChildProject must be called before
 * saving. btnSave_Click rejects a blank trimmed name and writes the name through the SQLite
 * service chosen for the project's GUID. It then updates the same dictionary and raises
 * childProjectEdited with "UpdateProject".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 项目信息：显示项目的创建人、负责人和起止时间，修改项目名称
    /// </summary>
    public partial class UcProjectEdit : UserControl
    {
        private Dictionary<string, string> projectData = null;
        public ChildProjectEditDelegate childProjectEdited;

        public UcProjectEdit()
        {
            InitializeComponent();
        }

        public void LoadChildProject(Dictionary<string, string> projectData)
        {
            this.projectData = projectData;
            // ProjectName must be present, because the indexer throws otherwise; the other keys
            // fall back to empty text, and Fzr is passed through SyncManage.GetUserName before
            // display.
            txtProjectName.Text = projectData["ProjectName"];
            lblCreator.Text = projectData.ContainsKey("Creator") ? projectData["Creator"] : "";
            lblFzr.Text = projectData.ContainsKey("Fzr") ? SyncManage.GetUserName(projectData["Fzr"]) : "";
            lblStart.Text = projectData.ContainsKey("CreateTime") ? projectData["CreateTime"] : "";
            lblEnd.Text = projectData.ContainsKey("CompleteTime") ? projectData["CompleteTime"] : "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (projectData == null) return;
            string projectName = txtProjectName.Text.Trim();
            if (projectName == "")
            {
                MessageBox.Show("项目名称不能为空");
                return;
            }
            string projectGUID = projectData["GUID"];
            CaldebexWorkService.SetProjectName(CaldebexProjectData.GetSqlliteDBService(projectGUID), projectGUID, projectName);
            projectData["ProjectName"] = projectName;

            if (childProjectEdited != null)
            {
                childProjectEdited("UpdateProject", projectData);
            }
        }
    }
}
