/*
 * Exercises the project dialogs: creating a project through FrmAddChildProject with members and
 * their rights, renaming it from the edit panel of UcCaldebexProject, and putting it in a
 * category. Each test makes its own user database and creates the project through the dialog's
 * save handler, getting back the new project's GUID. The project's own database is then opened by
 * that GUID through CaldebexProjectData to check what was stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro;
using SolraTro.DB;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    [Collection("SolraTro")]
    public class ProjectDialogsTests
    {
        /// <summary>Creates a project through FrmAddChildProject; members are set when answer is given.</summary>
        static string NewProject(string name, System.Action<FrmPersonRightSet> answer)
        {
            // Showing the form raises its Load event before the name box is filled and the save
            // handler is called.
            FrmAddChildProject frm = new FrmAddChildProject();
            frm.Show();
            DialogTestEnv.Find<TextBox>(frm, "txtXMName").Text = name;
            // Members and rights are set only when an answer is given; the link opens
            // FrmPersonRightSet, which the answer fills in and confirms.
            if (answer != null)
            {
                Assert.True(DialogTestEnv.Answer<FrmPersonRightSet>(answer,
                    () => DialogTestEnv.Call(frm, "lnkEditPerson_LinkClicked", null, null)));
            }
            DialogTestEnv.Call(frm, "btnSave_Click", null, EventArgs.Empty);
            // An OK result shows that save accepted the name; the GUID of the new project is then
            // read from the form's private field before it is disposed.
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            string projectGUID = DialogTestEnv.Field<string>(frm, "projectGUID");
            frm.Dispose();
            return projectGUID;
        }

        /// <summary>
        /// Scans only the top-level nodes of the work list, skips nodes whose Tag is not a row
        /// dictionary, selects the matching project node and returns it, or null when none matches.
        /// </summary>
        static TreeListNode ProjectNode(UcCaldebexProject uc, string projectGUID)
        {
            ListContentView lstWork = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
            foreach (TreeListNode node in lstWork.Nodes)
            {
                Dictionary<string, string> data = node.Tag as Dictionary<string, string>;
                if (data != null && data["GUID"] == projectGUID)
                {
                    lstWork.SelectedNode = node;
                    return node;
                }
            }
            return null;
        }

        [Fact]
        public void CreateProjectWithMembersAndRights()
        {
            DialogTestEnv.NewUserDB();
            string projectGUID = NewProject("官网改版", f =>
            {
                CheckedListBox clbPerson = DialogTestEnv.Find<CheckedListBox>(f, "clbPerson");
                CheckedListBox clbRight = DialogTestEnv.Find<CheckedListBox>(f, "clbRight");
                // The first person is selected and checked before the rights are ticked; the
                // stored rights below end up under u2.
                clbPerson.SelectedIndex = 0;
                clbPerson.SetItemChecked(0, true);
                // The index of AddWork is taken from the key order of RightManage.RightNum, so
                // clbRight must list the rights in that same order.
                clbRight.SetItemChecked(new List<string>(RightManage.RightNum.Keys).IndexOf(RightManage.Right_AddWork), true);
                DialogTestEnv.Click(DialogTestEnv.Find<Control>(f, "btnOK"));
            });

            SqliteDBService projectDB = CaldebexProjectData.GetSqlliteDBService(projectGUID);
            // Only AddWork is ticked, yet the stored list for u2 reads View,AddWork.
            Assert.Equal("View,AddWork", RightManage.GetRight(projectDB, projectGUID)["u2"]);
            Assert.True(RightManage.CheckRight(projectDB, RightManage.Right_AddWork, projectGUID, "u2"));
            // A right that was not ticked is refused.
            Assert.False(RightManage.CheckRight(projectDB, RightManage.Right_AddChildProject, projectGUID, "u2"));
        }

        [Fact]
        public void EditChildProjectInfo()
        {
            DialogTestEnv.NewUserDB();
            string projectGUID = NewProject("官网改版", null);
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                TreeListNode node = ProjectNode(uc, projectGUID);
                // Clicking the project node opens its edit panel, which is read from the private
                // field ucProjectEdit.
                DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", null, node);
                UcProjectEdit edit = DialogTestEnv.Field<UcProjectEdit>(uc, "ucProjectEdit");
                DialogTestEnv.Find<TextBox>(edit, "txtProjectName").Text = "官网改版二期";
                // 保存成功 is shown in a message box, which the helper closes.
                DialogTestEnv.Answer<Form>(f => f.Close(), () => DialogTestEnv.Call(edit, "btnSave_Click", null, EventArgs.Empty));

                // The new name shows on the list node and is written to ProjectListInfo in the
                // project's own database.
                Assert.Equal("官网改版二期", node.Text);
                SqliteDBService projectDB = CaldebexProjectData.GetSqlliteDBService(projectGUID);
                Assert.Equal("官网改版二期", projectDB.GetDataInfo("ProjectListInfo", "GUID", projectGUID)[0]["ProjectName"]);
            }
        }

        [Fact]
        public void CategoriseProject()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            string projectGUID = NewProject("官网改版", null);
            // The category lives in the project type table of the user database, not in the
            // project's file.
            Dictionary<string, string> type = CaldebexWorkService.AddType(db, CaldebexWorkService.ProjectTypeTable, "u1", "重点", "");
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                ProjectNode(uc, projectGUID);
                Assert.True(DialogTestEnv.Answer<FrmEditProjectType>(f =>
                {
                    // The new category is the first node of treeType; ticking it and closing the
                    // dialog is enough to store the project in it.
                    DialogTestEnv.Find<TreeView>(f, "treeType").Nodes[0].Checked = true;
                    f.Close();
                }, () => DialogTestEnv.Call(uc, "设置分类ToolStripMenuItem_Click", null, EventArgs.Empty)));
            }
            // Listing projects by that category returns just the one project.
            List<Dictionary<string, string>> projects = new CaldebexProjectData("u1").GetProjectList(db, CaldebexProjectData.UI_Type_Project_Type, type["GUID"]);
            Assert.Single(projects);
            Assert.Equal(projectGUID, projects[0]["GUID"]);
        }
    }
}
