/*
 * Runs the jobs of the project tab against project databases kept as files under the program
 * folder: the list views, categories and tags, creating projects, following, adding, editing,
 * sending, recalling and deleting items, setting dates and priority, the item editor, and syncing
 * through an in-process sync server. Each test creates its user database, writes project files
 * through NewProject, which records their GUIDs so Dispose removes the files and their journals
 * after the test, and hosts a new UcCaldebexProject, driving its private handlers by name through
 * DialogTestEnv. Nodes are found by the GUID in their Tag dictionaries across the whole tree,
 * because requirements and bugs hang under their project node, and assertions read rows straight
 * from the project databases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JsmPublicControl;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.DB;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The jobs of the 项目 tab, run through UcCaldebexProject as FrmMain creates it.
    /// Project files lie under the program folder, so other tests' projects may be listed too.
    /// </summary>
    [Collection("SolraTro")]
    public class ProjectTabJobsTests : IDisposable
    {
        /// <summary>
        /// GUIDs of the project files this test instance made, including projects the tab itself
        /// created, which a test adds after finding their GUIDs.
        /// </summary>
        readonly List<string> projects = new List<string>();

        /// <summary>The project files made by the test are removed, so the program folder does not fill up.</summary>
        public void Dispose()
        {
            foreach (string guid in projects)
            {
                // The stored path uses backslashes, which are swapped for the platform separator
                // so the delete also finds the file on Unix; File.Delete raises no error for a
                // missing file, so a project without a journal is fine.
                string path = CaldebexProjectData.GetProjectDBPath(guid).Replace('\\', Path.DirectorySeparatorChar);
                File.Delete(path);
                File.Delete(path + "-journal");
            }
        }

        /// <summary>A project file as the tab finds it on disk, managed by fzr.</summary>
        string NewProject(string name, string fzr)
        {
            // The GUID is recorded before the file exists, so Dispose still cleans up if a later
            // step throws.
            string guid = Guid.NewGuid().ToString();
            projects.Add(guid);
            CaldebexProjectData.InitChildProjectDirectory(guid);
            // The same user is set as both owner and Fzr; a project of u1 counts as the user's own
            // in the views below, one of u2 does not.
            CaldebexWorkService.AddProject(CaldebexProjectData.GetSqlliteDBService(guid), new Dictionary<string, string>
            {
                { "GUID", guid }, { "ProjectName", name }, { "UserID", fzr }, { "Fzr", fzr }, { "SoftProperty", "1" }
            });
            return guid;
        }

        static SqliteDBService ProjectDB(string guid)
        {
            return CaldebexProjectData.GetSqlliteDBService(guid);
        }

        /// <summary>
        /// Returns null once the row is gone, which is how a purge is checked.
        /// </summary>
        static Dictionary<string, string> Row(string projectGUID, string guid)
        {
            List<Dictionary<string, string>> rows = ProjectDB(projectGUID).GetDataInfo("UserWorkList", "GUID", guid);
            return rows.Count > 0 ? rows[0] : null;
        }

        static ListContentView List(UcCaldebexProject uc)
        {
            return DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
        }

        /// <summary>The node of the project or work item shown in the list (selected), or null.</summary>
        static TreeListNode Select(UcCaldebexProject uc, string guid)
        {
            // The result is assigned even when it is null, which clears the list's selection.
            TreeListNode node = Find(List(uc).Nodes, guid);
            List(uc).SelectedNode = node;
            return node;
        }

        /// <summary>
        /// Depth-first through each node and then its children, returning the first node whose row
        /// GUID matches, or null.
        /// </summary>
        static TreeListNode Find(System.Collections.IEnumerable nodes, string guid)
        {
            foreach (TreeListNode node in nodes)
            {
                Dictionary<string, string> data = node.Tag as Dictionary<string, string>;
                if (data != null && data["GUID"] == guid) return node;
                TreeListNode found = Find(node.Nodes, guid);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Clicks a node of the 项目 menu (所有项目, 我参与的, ...).</summary>
        static void ShowView(UcCaldebexProject uc, string uiType)
        {
            // Selects the menu node tagged with the view's key and calls the click handler with
            // the menu as sender, which reloads the work list for that view.
            ListContentView menu = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu");
            TreeListNode node = DialogTestEnv.NodeWithTag(menu, uiType);
            menu.SelectedNode = node;
            DialogTestEnv.Call(uc, "lstViewWorkMenu_NodeMouseClick", menu, node);
        }

        /// <summary>Opens the list's context menu on the selected node and clicks the item.</summary>
        static ToolStripMenuItem ClickItem(UcCaldebexProject uc, string item)
        {
            // The Opening handler runs first so the items get their availability and text for the
            // selected node.
            DialogTestEnv.Call(uc, "contextMenuStrip2_Opening", null, new CancelEventArgs());
            ToolStripMenuItem menuItem = DialogTestEnv.Field<ToolStripMenuItem>(uc, item);
            Assert.True(menuItem.Available);
            // OnClick is protected on ToolStripItem and is invoked by reflection; it raises the
            // item's Click as a user click would.
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menuItem, new object[] { EventArgs.Empty });
            // The item is returned so a test can read the text the Opening handler set for the
            // node.
            return menuItem;
        }

        /// <summary>Runs the action and reports whether it showed a message box (which is closed).</summary>
        static bool ShowsMessage(System.Action action)
        {
            return DialogTestEnv.Answer<Form>(f => f.Close(), action);
        }

        static void AddText(UcCaldebexProject uc, string text, string type)
        {
            // The drop-down value decides whether the text becomes a requirement or a bug.
            DialogTestEnv.Field<DropDownListView>(uc, "dplistRequestBugType").SelectedValueSet = type;
            // Typing starts with a click into the box, which clears the grey hint.
            DialogTestEnv.Call(uc, "TxtLineText_Enter", null, EventArgs.Empty);
            DialogTestEnv.Field<JsmTextBox>(uc, "txtSearch").Text = text;
            // AddTextContent adds the text under the selected node, as pressing add in the box
            // does.
            DialogTestEnv.Call(uc, "AddTextContent");
        }

        [Fact]
        public void ProjectViews()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            // One project owned by u1 and one by u2; the u2 project is also followed in the user
            // database.
            string mine = NewProject("官网改版", "u1"), theirs = NewProject("客户端", "u2");
            CaldebexWorkService.AddProjectInAttention(db, theirs);
            Dictionary<string, string> kept = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "登录页", "2030-01-01", "", "request");
            Dictionary<string, string> deleted = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "旧接口", "2030-01-01", "", "bug");
            // DelWork puts the bug in the recycle bin; it stays as a row in the project database.
            CaldebexWorkService.DelWork(ProjectDB(mine), deleted["GUID"]);
            // A journal beside a project file is not a second project.
            File.WriteAllText(CaldebexProjectData.GetProjectDBPath(mine).Replace('\\', Path.DirectorySeparatorChar) + "-journal", "");
            // Single with a value passes when exactly one listed entry equals mine, so other
            // tests' projects may be listed but the journal beside the file must not add mine a
            // second time.
            Assert.Single(CaldebexProjectData.GetLocalProjectList(), mine);
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                // The week strip and the day field start on today, as on the 事务 tab.
                Assert.Equal(DateTime.Today, DialogTestEnv.Field<JsmDateTimePicker.DatePickerView>(uc, "dtWeekWorkType").Value.Date);
                Assert.Equal(DateTime.Today, DialogTestEnv.Field<JsmDatePicker>(uc, "dtDateType").Value.Date);
                // The default view lists both projects, the kept requirement under its project and
                // not the deleted bug.
                Assert.NotNull(Select(uc, mine));
                Assert.NotNull(Select(uc, theirs));
                Assert.Equal(mine, ((Dictionary<string, string>)Select(uc, kept["GUID"]).Parent.Tag)["GUID"]);
                Assert.Null(Select(uc, deleted["GUID"]));

                ShowView(uc, CaldebexProjectData.UI_Type_Project_Participant);
                // The participant view lists the project owned by another user and not the user's
                // own.
                Assert.True(Select(uc, theirs) != null && Select(uc, mine) == null);
                ShowView(uc, CaldebexProjectData.UI_Type_Project_Attention);
                Assert.True(Select(uc, theirs) != null && Select(uc, mine) == null);
                ShowView(uc, CaldebexProjectData.UI_Type_Project_Responsibly);
                // The responsible view lists only the project the user owns.
                Assert.True(Select(uc, mine) != null && Select(uc, theirs) == null);

                // 回收站: the deleted bug under its project, nothing else of it.
                ShowView(uc, CaldebexProjectData.UI_Type_Project_Recycle);
                Assert.Equal(mine, ((Dictionary<string, string>)Select(uc, deleted["GUID"]).Parent.Tag)["GUID"]);
                ListContentView menu = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu");
                // The recycle menu node shows text in its first column once the bin holds an item.
                Assert.NotEqual("", DialogTestEnv.NodeWithTag(menu, CaldebexProjectData.UI_Type_Project_Recycle).SubItems[0].Text);
                Assert.True(Select(uc, kept["GUID"]) == null && Select(uc, theirs) == null);
            }
        }

        [Fact]
        public void ProjectsByCategoryAndTag()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            string a = NewProject("官网改版", "u1"), b = NewProject("客户端", "u2");
            Dictionary<string, string> type = CaldebexWorkService.AddType(db, CaldebexWorkService.ProjectTypeTable, "u1", "重点", "");
            CaldebexWorkService.AddProjectInType(db, a, type["GUID"]);
            Dictionary<string, string> tag = CaldebexWorkService.AddTag(db, CaldebexWorkService.ProjectTagTable, "u1", "紧急");
            CaldebexWorkService.AddProjectInTag(db, b, tag["GUID"]);
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                TreeListNode typeNode = DialogTestEnv.NodeWithTag(lstType, type["GUID"]);
                // The category node's first column reads 1 with one project put in it.
                Assert.Equal("1", typeNode.SubItems[0].Text);
                lstType.SelectedNode = typeNode;
                // A real click also starts a category drag, which the button's release ends; no mouse here.
                lstType.AllowDrop = false;
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, typeNode);
                Assert.True(Select(uc, a) != null && Select(uc, b) == null);

                TagListView tags = DialogTestEnv.Field<TagListView>(uc, "tagListWorkTag");
                // Tag buttons keep the tag's GUID in Tip, which is how the button of the new tag
                // is found.
                TagButton button = tags.Tags.TagButtons.Find(t => t.Tip == tag["GUID"]);
                DialogTestEnv.Call(uc, "tagListWorkTag_TagButtonClick", button, EventArgs.Empty);
                // The tag filter lists only the tagged project, the opposite of the category
                // filter above.
                Assert.True(Select(uc, b) != null && Select(uc, a) == null);
            }
        }

        [Fact]
        public void CreateProjectAndChildProject()
        {
            DialogTestEnv.NewUserDB();
            string theirs = NewProject("客户端", "u2");
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                // The list of project GUIDs is taken before saving so the new project is found as
                // the one GUID not in it.
                List<string> before = CaldebexProjectData.GetLocalProjectList();
                bool emptyRefused = false;
                Assert.True(DialogTestEnv.Answer<FrmAddChildProject>(f =>
                {
                    DialogTestEnv.Call(f, "btnSave_Click", null, EventArgs.Empty);
                    // A save with an empty name leaves the dialog result other than OK; the same
                    // dialog is then given a name and saved again.
                    emptyRefused = f.DialogResult != DialogResult.OK;
                    DialogTestEnv.Find<TextBox>(f, "txtXMName").Text = "官网改版";
                    DialogTestEnv.Call(f, "btnSave_Click", null, EventArgs.Empty);
                }, () => DialogTestEnv.Call(uc, "btnAddProject_Click", null, EventArgs.Empty), 1));
                Assert.True(emptyRefused);
                string parent = CaldebexProjectData.GetLocalProjectList().Find(g => !before.Contains(g));
                // The tab created this project file, so it is recorded for Dispose to remove.
                projects.Add(parent);
                Assert.Equal("官网改版", Select(uc, parent).Text);

                // The new parent is still selected from the Select above, so the next project is
                // created as its child.
                before = CaldebexProjectData.GetLocalProjectList();
                Assert.True(DialogTestEnv.Answer<FrmAddChildProject>(f =>
                {
                    DialogTestEnv.Find<TextBox>(f, "txtXMName").Text = "首页";
                    DialogTestEnv.Call(f, "btnSave_Click", null, EventArgs.Empty);
                }, () => DialogTestEnv.Call(uc, "btnAddProject_Click", null, EventArgs.Empty)));
                string child = CaldebexProjectData.GetLocalProjectList().Find(g => !before.Contains(g));
                projects.Add(child);
                Assert.Same(Select(uc, parent), Select(uc, child).Parent);

                // No right to add a child project under someone else's project.
                Select(uc, theirs);
                Assert.False(DialogTestEnv.Answer<FrmAddChildProject>(f => f.Close(),
                    () => DialogTestEnv.Call(uc, "btnAddProject_Click", null, EventArgs.Empty), 1));
            }
        }

        [Fact]
        public void FollowAndUnfollow()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            // Both projects belong to u2, so neither is the user's own and both can be followed.
            string a = NewProject("官网改版", "u2"), b = NewProject("客户端", "u2");
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                Select(uc, a);
                // For a project not yet followed, the item reads 关注项目 and the click follows it.
                Assert.Equal("关注项目", ClickItem(uc, "关注项目ToolStripMenuItem").Text);
                Select(uc, b);
                ClickItem(uc, "关注项目ToolStripMenuItem");

                ShowView(uc, CaldebexProjectData.UI_Type_Project_Attention);
                Select(uc, a);
                // In the followed view the same item reads 取消关注, and clicking it removes the
                // project from the view at once.
                Assert.Equal("取消关注", ClickItem(uc, "关注项目ToolStripMenuItem").Text);
                Assert.True(Select(uc, a) == null && Select(uc, b) != null);
            }
            // A follow is stored as a row with type id AttentionProject in
            // UserProjectTypeContrast; the second project keeps exactly one such row and the first
            // has none left.
            Assert.Single(db.GetDataInfo("UserProjectTypeContrast", "UserProjectTypeID", "AttentionProject").FindAll(r => r["UserProjectListID"] == b));
            Assert.Empty(db.GetDataInfo("UserProjectTypeContrast", "UserProjectTypeID", "AttentionProject").FindAll(r => r["UserProjectListID"] == a));
        }

        [Fact]
        public void AddRequirementAndBug()
        {
            DialogTestEnv.NewUserDB();
            string mine = NewProject("官网改版", "u1"), theirs = NewProject("客户端", "u2");
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                Select(uc, mine);
                // The add button on the grey hint adds nothing.
                DialogTestEnv.Call(uc, "txtSearch_AddButtonClick", null, EventArgs.Empty);
                // An empty text adds nothing either; only the next call adds a row.
                AddText(uc, "", "request");
                AddText(uc, "登录页", "request");
                // The new requirement is the first child of the project node.
                TreeListNode reqNode = Select(uc, mine).Nodes[0];
                Dictionary<string, string> req = (Dictionary<string, string>)reqNode.Tag;
                // Selecting the requirement puts the bug added next under it.
                List(uc).SelectedNode = reqNode;
                AddText(uc, "按钮错位", "bug");

                List<Dictionary<string, string>> rows = ProjectDB(mine).GetAllDataInfo("UserWorkList", "");
                Assert.Equal(2, rows.Count);
                // Rows are read in insertion order: the requirement has IsComment 2 and no father,
                // and the bug has IsComment 3 with the requirement as its father.
                Assert.Equal(new[] { "2", "" }, new[] { rows[0]["IsComment"], rows[0]["FatherGUID"] });
                Assert.Equal(new[] { "3", req["GUID"] }, new[] { rows[1]["IsComment"], rows[1]["FatherGUID"] });
                // The bug's node text starts with its kind and the word for the user's own item.
                Assert.StartsWith("BUG 自己 ", Select(uc, rows[1]["GUID"]).SubItems[0].Text);

                // No right to add work in someone else's project.
                Select(uc, theirs);
                Assert.True(ShowsMessage(() => AddText(uc, "新需求", "request")));
                // The refused add stored no row in the other user's project.
                Assert.Empty(ProjectDB(theirs).GetAllDataInfo("UserWorkList", ""));
            }
        }

        [Fact]
        public void EditRequirement()
        {
            DialogTestEnv.NewUserDB();
            string mine = NewProject("官网改版", "u1");
            Dictionary<string, string> a = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "登录页", "2030-01-01", "", "request");
            Dictionary<string, string> b = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "注册页", "2030-01-01", "", "request");
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                TreeListNode node = Select(uc, a["GUID"]);
                // Clicking the node opens the item in the editor panel, read from the private
                // field ucProjectWorkEdit.
                DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", null, node);
                UcProjectWorkEdit edit = DialogTestEnv.Field<UcProjectWorkEdit>(uc, "ucProjectWorkEdit");
                DialogTestEnv.Field<TextBox>(edit, "txtWorkListTitle").Text = "登录页改版";
                // Enter in the title box saves the title.
                DialogTestEnv.Call(edit, "txtWorkListTitle_KeyDown", null, new KeyEventArgs(Keys.Return));
                edit.SetFinishState("进行中");
                // The add child button adds one child item under the open requirement.
                DialogTestEnv.Call(edit, "btnAddChildWork_Click", null, EventArgs.Empty);

                Assert.Equal("登录页改版", node.Text);
                Assert.Equal(2, node.ImageIndex);
                // The node shows the new title, a different image for the new state and the one
                // child.
                Assert.Single(node.Nodes);
            }
            Assert.Equal(new[] { "登录页改版", "进行中" }, new[] { Row(mine, a["GUID"])["WorkContent"], Row(mine, a["GUID"])["WorkState"] });
            // The second requirement keeps its title, so only the open item was changed.
            Assert.Equal("注册页", Row(mine, b["GUID"])["WorkContent"]);
            Assert.Single(ProjectDB(mine).GetDataInfo("UserWorkList", "FatherGUID", a["GUID"]));
        }

        [Fact]
        public void SendRequirement()
        {
            DialogTestEnv.NewUserDB();
            // The second person is added to the name map so the notify box can resolve to u3.
            SyncManage.dcPerson.Add("u3", "李四");
            string mine = NewProject("官网改版", "u1"), theirs = NewProject("客户端", "u2");
            Dictionary<string, string> a = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "登录页", "", "", "request");
            Dictionary<string, string> b = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "注册页", "", "", "request");
            Dictionary<string, string> n = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "上线", "", "", "request");
            Dictionary<string, string> c = CaldebexWorkService.AddRequestBug(ProjectDB(theirs), "u2", "首页", "", "", "request");
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                UcProjectWorkEdit edit = DialogTestEnv.Field<UcProjectWorkEdit>(uc, "ucProjectWorkEdit");
                // item, type, stored ToID, shown receiver
                foreach (string[] send in new[] { new[] { a["GUID"], "下达", "u2,u3", "张三" }, new[] { b["GUID"], "请示", "u2,u3", "张三" }, new[] { n["GUID"], "通知", "u3", "李四" } })
                {
                    // Each pass opens the item in the editor and then sends it from the editor's
                    // menu.
                    DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", null, Select(uc, send[0]));
                    Assert.True(DialogTestEnv.Answer<FrmRelaseProjectWork>(f =>
                    {
                        DialogTestEnv.Find<ComboBox>(f, "cbRleaseType").Text = send[1];
                        DialogTestEnv.Find<ComboBox>(f, "cbTaskReceiver").Text = "张三";
                        DialogTestEnv.Find<ComboBox>(f, "cbTaskNotify").Text = "李四";
                        DialogTestEnv.Click(f.btnOK);
                    }, () => DialogTestEnv.Call(edit, "发送ToolStripMenuItem_Click", null, EventArgs.Empty)));
                    // Every send sets ReceiveState to 下发; 下达 and 请示 store receiver and notify ids,
                    // while 通知 stores only the notify person, and ToName holds the send type.
                    Assert.Equal(new[] { "下发", send[2], send[1] }, new[] { Row(mine, send[0])["ReceiveState"], Row(mine, send[0])["ToID"], Row(mine, send[0])["ToName"] });
                    // The receiver's name, not the whole "receiver,notify" id list.
                    Assert.Contains(send[1] + "·To " + send[3], Select(uc, send[0]).SubItems[0].Text);
                }

                // No right to send in someone else's project.
                DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", null, Select(uc, c["GUID"]));
                // With another user's project item open, the send item opens no dialog and the
                // item stays unsent.
                Assert.False(DialogTestEnv.Answer<FrmRelaseProjectWork>(f => f.Close(),
                    () => DialogTestEnv.Call(edit, "发送ToolStripMenuItem_Click", null, EventArgs.Empty), 1));
                Assert.Equal("", Row(theirs, c["GUID"])["ReceiveState"]);
            }
        }

        [Fact]
        public void SendDialogNeedsItsPeople()
        {
            DialogTestEnv.NewUserDB();
            string mine = NewProject("官网改版", "u1");
            Dictionary<string, string> a = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "登录页", "", "", "request");
            // The dialog is opened directly on one item, outside the tab.
            using (FrmRelaseProjectWork f = new FrmRelaseProjectWork(ProjectDB(mine), a["GUID"]))
            {
                f.Show();
                // OK with nothing filled in is refused with a message.
                Assert.True(ShowsMessage(() => DialogTestEnv.Click(f.btnOK)));
                DialogTestEnv.Find<ComboBox>(f, "cbRleaseType").Text = "通知";
                DialogTestEnv.Find<ComboBox>(f, "cbTaskReceiver").Text = "张三";
                // 通知 with only a receiver is refused as well; the send test above shows 通知 storing
                // the notify person.
                Assert.True(ShowsMessage(() => DialogTestEnv.Click(f.btnOK)));
                // A typed type that is none of the three sends nothing and keeps the dialog open.
                DialogTestEnv.Find<ComboBox>(f, "cbRleaseType").Text = "转发";
                Assert.True(ShowsMessage(() => DialogTestEnv.Click(f.btnOK)));
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                // Nothing was written to the item's row.
                Assert.Equal("", Row(mine, a["GUID"])["ToName"]);
            }
        }

        [Fact]
        public void RecallDeleteRestorePurgeAndFlowLog()
        {
            DialogTestEnv.NewUserDB();
            string mine = NewProject("官网改版", "u1");
            Dictionary<string, string> a = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "登录页", "", "", "request");
            Dictionary<string, string> b = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "注册页", "", "", "bug");
            // The requirement is sent before the tab opens, so it can be recalled.
            CaldebexWorkService.ReleaseWork(ProjectDB(mine), a["GUID"], "u2", "", "", "");
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                UcProjectWorkEdit edit = DialogTestEnv.Field<UcProjectWorkEdit>(uc, "ucProjectWorkEdit");
                DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", null, Select(uc, a["GUID"]));
                DialogTestEnv.Call(edit, "撤回ToolStripMenuItem_Click", null, EventArgs.Empty);
                // Recall sets ReceiveState to 撤回 in the project database.
                Assert.Equal("撤回", Row(mine, a["GUID"])["ReceiveState"]);
                List<string> titles = new List<string>();
                Assert.True(DialogTestEnv.Answer<FrmWorkStateLog>(f =>
                {
                    // The third column of each log entry holds the step's name.
                    foreach (ListViewItem item in DialogTestEnv.Find<ListView>(f, "lstLog").Items) titles.Add(item.SubItems[2].Text);
                    f.Close();
                }, () => DialogTestEnv.Call(edit, "流转信息ToolStripMenuItem_Click", null, EventArgs.Empty)));
                // The log lists creation, sending and recall in the order they happened.
                Assert.Equal(new List<string> { "创建", "下发", "撤回" }, titles);

                // The list's context items: 删除, then in 回收站 恢复, 删除 again and 彻底删除.
                Select(uc, b["GUID"]);
                ClickItem(uc, "删除事务ToolStripMenuItem");
                // Delete marks the row with IsDelete 1 and drops the node from the current view.
                Assert.Equal("1", Row(mine, b["GUID"])["IsDelete"]);
                Assert.Null(Select(uc, b["GUID"]));
                ShowView(uc, CaldebexProjectData.UI_Type_Project_Recycle);
                Select(uc, b["GUID"]);
                ClickItem(uc, "恢复事务ToolStripMenuItem");
                // Restore clears IsDelete and drops the node from the recycle view.
                Assert.Equal("0", Row(mine, b["GUID"])["IsDelete"]);
                Assert.Null(Select(uc, b["GUID"]));

                // The bug is deleted again through the service, and the recycle view is reloaded
                // so it shows.
                CaldebexWorkService.DelWork(ProjectDB(mine), b["GUID"]);
                ShowView(uc, CaldebexProjectData.UI_Type_Project_Recycle);
                Select(uc, b["GUID"]);
                ClickItem(uc, "彻底删除事务ToolStripMenuItem");
                // A purge removes the row itself; the other item is untouched.
                Assert.Null(Row(mine, b["GUID"]));
                Assert.NotNull(Row(mine, a["GUID"]));
            }
        }

        [Fact]
        public void SetStartTimeAndPriorityFromList()
        {
            DialogTestEnv.NewUserDB();
            string mine = NewProject("官网改版", "u1");
            Dictionary<string, string> a = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "登录页", "", "", "request");
            Dictionary<string, string> b = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "注册页", "", "", "request");
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                Select(uc, b["GUID"]);
                Assert.True(DialogTestEnv.Answer<FrmSelectWorkDate>(f =>
                {
                    f.SetWorkDate("2030-01-02", "09:30");
                    // Setting DialogResult on the modal dialog closes it and reports OK to the
                    // tab.
                    f.DialogResult = DialogResult.OK;
                }, () => ClickItem(uc, "设置开始时间ToolStripMenuItem")));
                // The open item's date field shows the date set, not its empty text.
                Assert.False(DialogTestEnv.Field<JsmPublicControl.JsmDatePicker>(DialogTestEnv.Field<UcProjectWorkEdit>(uc, "ucProjectWorkEdit"), "dtWorkDay").EmptyValue);
                Assert.True(DialogTestEnv.Answer<FrmSelectImportant>(f => { f.Important = "3"; f.DialogResult = DialogResult.OK; },
                    () => ClickItem(uc, "设置优先级ToolStripMenuItem")));
                // The node text of the item shows the date that was set.
                Assert.Contains("2030-01-02", Select(uc, b["GUID"]).SubItems[0].Text);
            }
            Assert.Equal(new[] { "2030-01-02", "09:30", "3" }, new[] { Row(mine, b["GUID"])["WorkDate"], Row(mine, b["GUID"])["WorkTime"], Row(mine, b["GUID"])["Important"] });
            // The other item keeps an empty date and priority 0, so only the selected item was
            // changed.
            Assert.Equal(new[] { "", "0" }, new[] { Row(mine, a["GUID"])["WorkDate"], Row(mine, a["GUID"])["Important"] });
        }

        [Fact]
        public void EditorShowsTagsAttachmentsAndComments()
        {
            DialogTestEnv.NewUserDB();
            string mine = NewProject("官网改版", "u1");
            SqliteDBService projectDB = ProjectDB(mine);
            Dictionary<string, string> a = CaldebexWorkService.AddRequestBug(projectDB, "u1", "登录页", "", "", "request");
            // The tag lives in the project database's work tag table, joined to the item there.
            Dictionary<string, string> tag = CaldebexWorkService.AddTag(projectDB, CaldebexWorkService.WorkTagTable, "u1", "紧急");
            CaldebexWorkService.AddWorkInTag(projectDB, CaldebexWorkService.WorkTagTable, a["GUID"], tag["GUID"]);
            CaldebexWorkService.AddWorkAttach(projectDB, a["GUID"], "u1", "/tmp/a.txt", "a.txt", ".txt", "10", "");
            CaldebexWorkService.AddWorkAttach(projectDB, a["GUID"], "u1", "/tmp/b.txt", "b.txt", ".txt", "20", "");
            CaldebexWorkService.AddWorkComment(projectDB, "u1", "我", "先做登录", a["GUID"]);
            UcCaldebexProject uc = new UcCaldebexProject();
            using (DialogTestEnv.Host(uc))
            {
                DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", null, Select(uc, a["GUID"]));
                UcProjectWorkEdit edit = DialogTestEnv.Field<UcProjectWorkEdit>(uc, "ucProjectWorkEdit");
                Assert.Equal("紧急", DialogTestEnv.Field<TagListView>(edit, "tagWorkList").Tags.TagButtons[0].Text);
                // Each attachment becomes one control in the attachment panel.
                Assert.Equal(2, DialogTestEnv.Field<Panel>(edit, "panelAttachList").Controls.Count);

                // A comment posted with Enter joins the list.
                DialogTestEnv.Field<JsmTextBox>(edit, "txtComment").Text = "再做注册";
                DialogTestEnv.Call(edit, "txtComment_KeyDown", null, new KeyEventArgs(Keys.Return));
                // The comment added before opening and the one just posted make two.
                Assert.Equal(2, DialogTestEnv.Field<Panel>(edit, "panelCommentList").Controls.Count);
                // Enter on the emptied box posts nothing.
                DialogTestEnv.Call(edit, "txtComment_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.Equal(2, DialogTestEnv.Field<Panel>(edit, "panelCommentList").Controls.Count);
            }
        }

        [Fact]
        public void ProjectSyncFromTheSyncButton()
        {
            DialogTestEnv.NewUserDB();
            // This device posts as PC-A; the copy below posts as PC-B, so the server sees two
            // devices.
            SyncManage.deviceID = "PC-A";
            // A new folder under the temp path for each run holds the server's data and the copy.
            string dir = Path.Combine(Path.GetTempPath(), "projsync002-" + Guid.NewGuid().ToString("N"));
            global::SyncServer.SyncServer server = new global::SyncServer.SyncServer(AjaxServer.ServerUrl("http://sync.example/"), dir);
            server.Start();
            try
            {
                string mine = NewProject("官网改版", "u1");
                Dictionary<string, string> a = CaldebexWorkService.AddRequestBug(ProjectDB(mine), "u1", "登录页", "", "", "request");
                // Another device, holding a copy of the project, adds a bug and commits it.
                string copy = Path.Combine(dir, "copy.db");
                // The copy starts from the project file as it is now, holding the first
                // requirement.
                File.Copy(CaldebexProjectData.GetProjectDBPath(mine).Replace('\\', Path.DirectorySeparatorChar), copy);
                SqliteDBService other = new SqliteDBService("Data Source=" + copy + ";");
                other.DeviceID = "PC-B";
                Dictionary<string, string> b = CaldebexWorkService.AddRequestBug(other, "u2", "按钮错位", "", "", "bug");
                // The other device commits its bug to the server as u2 before the tab is opened.
                new ProjectService(mine, other, "PC-B").CommitServer("u2");

                UcCaldebexProject uc = new UcCaldebexProject();
                using (DialogTestEnv.Host(uc))
                {
                    // The sync button ends with a message box, which is closed; afterwards the
                    // other device's bug is in the list.
                    Assert.True(DialogTestEnv.Answer<Form>(f => f.Close(), () => DialogTestEnv.Click(DialogTestEnv.Find<Control>(uc, "btnSync"))));
                    Assert.NotNull(Select(uc, b["GUID"]));
                }
                // The server keeps each project as a database named by its GUID under ProjectDB;
                // the first requirement reached it, so the sync also sent this device's change.
                SqliteDBService serverDB = new SqliteDBService("Data Source=" + Path.Combine(dir, "ProjectDB", mine + ".db") + ";");
                Assert.Single(serverDB.GetDataInfo("UserWorkList", "GUID", a["GUID"]));
                serverDB.CloseConn();
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ProjectUpdateSkipsChangesTheDatabaseAlreadyHolds()
        {
            DialogTestEnv.NewUserDB();
            string dir = Path.Combine(Path.GetTempPath(), "projsync002-" + Guid.NewGuid().ToString("N"));
            global::SyncServer.SyncServer server = new global::SyncServer.SyncServer(AjaxServer.ServerUrl("http://sync.example/"), Path.Combine(dir, "server"));
            server.Start();
            try
            {
                // This project has no file under the program folder; both databases live in the
                // temp folder, so nothing needs cleanup.
                string projectGUID = Guid.NewGuid().ToString();
                Directory.CreateDirectory(dir);
                SqliteDBService dbA = new SqliteDBService("Data Source=" + Path.Combine(dir, "a.db") + ";");
                // UpdateDBSchema creates the tables in the empty file before any item is added.
                DBVerServive.UpdateDBSchema(dbA);
                dbA.DeviceID = "PC-A";
                Dictionary<string, string> work = CaldebexWorkService.AddRequestBug(dbA, "u1", "登录页", "", "", "request");
                CaldebexWorkService.SetReqBugContent(dbA, work["GUID"], "登录页改版", "");
                new ProjectService(projectGUID, dbA, "PC-A").CommitServer("u1");
                // A's connection is closed before its file is copied to make B's database.
                dbA.CloseConn();

                // Device B holds a copy with A's changes and their log, then edits the title again.
                File.Copy(Path.Combine(dir, "a.db"), Path.Combine(dir, "b.db"));
                SqliteDBService dbB = new SqliteDBService("Data Source=" + Path.Combine(dir, "b.db") + ";");
                dbB.DeviceID = "PC-B";
                // B changes the title again before pulling, so the server's changes from A are
                // older than what B holds.
                CaldebexWorkService.SetReqBugContent(dbB, work["GUID"], "登录页三改", "");
                new ProjectService(projectGUID, dbB, "PC-B").UpdateFromServer("u1");

                // The update skipped A's changes that B already held, so B keeps its latest title.
                Assert.Equal("登录页三改", dbB.GetDataInfo("UserWorkList", "GUID", work["GUID"])[0]["WorkContent"]);
                dbB.CloseConn();
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
