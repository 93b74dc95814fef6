/*
 * Tests the dialogs opened from the work tab and from the work item editor, with DialogTestEnv as
 * the shared setup. NewUserDB creates a fresh upgraded database and resets the static SyncManage
 * database, user, name and contact map. Host then shows the control in a form so its Load runs. A
 * modal dialog blocks the handler that opens it, so Answer runs the handler while a timer, ticking
 * inside the dialog's message loop, hands the first dialog of the expected type to a callback and
 * closes the boxes that follow with Yes. The asserts then check the stored rows and the controls
 * the handlers filled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro;
using SolraTro.DB;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// A fresh user database in a temp folder, the user "u1" with the contact "u2" (张三), and the
    /// small reflection and modal-dialog helpers the dialog tests drive the callers with.
    /// </summary>
    static class DialogTestEnv
    {
        public static SqliteDBService NewUserDB()
        {
            // Each call gets its own folder, so every test starts with an empty database.
            string dir = Path.Combine(Path.GetTempPath(), "dialogs002-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            SqliteDBService db = new SqliteDBService("Data Source=" + Path.Combine(dir, "u1.db") + ";");
            new DBVerServive().CheckDBVersion(db);
            SyncManage.sqliteDBService = db;
            SyncManage.userID = "u1";
            SyncManage.userName = "我";
            // Cleared first so entries from an earlier test do not carry over. The tests that send
            // to a contact look up the name 张三 here and expect the ID u2.
            SyncManage.dcPerson.Clear();
            SyncManage.dcPerson.Add("u1", "我");
            SyncManage.dcPerson.Add("u2", "张三");
            return db;
        }

        /// <summary>Shows the control in a form, so that its Load runs as in FrmMain.</summary>
        public static Form Host(Control control)
        {
            Form form = new Form();
            // A fixed size gives docked controls room to lay out, and row lookups by position
            // depend on that layout.
            form.Size = new System.Drawing.Size(1200, 800);
            form.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object obj, string name)
        {
            // Unlike the helpers in SyncTests, this also matches public members. An unknown name
            // still gives null and a NullReferenceException.
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        public static void Click(Control control)
        {
            // Raises Click through the protected OnClick, so it works on any Control type, not
            // just buttons.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Presses the mouse button on the list's first row that matches, as a user does.</summary>
        public static void MouseDownOnRow(ListContentView list, Func<TreeListNode, bool> match, MouseButtons button)
        {
            // Probes every 4 pixels down the list at x = 60. A 20-pixel row gets about five
            // probes, and the first probe that lands on a matching row wins. A row shorter than 4
            // pixels could be skipped.
            for (int y = 1; y < list.Height; y += 4)
            {
                TreeListNode node = list.GetNodeAt(new System.Drawing.Point(60, y));
                if (node == null || !match(node)) continue;
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new MouseEventArgs(button, 1, 60, y, 0) });
                return;
            }
            Assert.Fail("no matching row");
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. When nothing matches, [0] throws IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs the caller while a timer answers the modal dialogs it opens: the first dialog of
        /// type T is handed to answer (which sets its fields and closes it); the next boxes that
        /// the job is expected to ask (expectedBoxes, e.g. a confirmation) are closed with Yes.
        /// Any other modal form fails the test. Returns whether a T was shown.
        /// </summary>
        public static bool Answer<T>(System.Action<T> answer, System.Action caller, int expectedBoxes = 0) where T : Form
        {
            bool shown = false;
            List<string> unexpected = new List<string>();
            // A form that is already closing may still be open on the next tick, so each form is
            // handled once.
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                List<Form> forms = new List<Form>();
                // Copied first, because closing forms changes Application.OpenForms while it is
                // being enumerated.
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                {
                    if (!f.Visible || !f.Modal || handled.Contains(f)) continue;
                    handled.Add(f);
                    // Only the first T goes to the answer. A second T is treated like any other
                    // box.
                    if (f is T && !shown)
                    {
                        // Answered from the message loop, not inside Tick, so that the timer
                        // also closes the message boxes the answer leads to.
                        shown = true;
                        T dialog = (T)f;
                        f.BeginInvoke((MethodInvoker)delegate { answer(dialog); });
                    }
                    else
                    {
                        // Post-decrement: with expectedBoxes = 1, the first other box sees 1 and
                        // passes, and the second sees 0 and is recorded. The box text is read by
                        // reflection and is empty for forms that have no msgbox_text field.
                        if (expectedBoxes-- <= 0) unexpected.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f));
                        // Setting DialogResult on a modal form closes it, so the handler's call
                        // can return.
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            timer.Start();
            try
            {
                // Blocks until the handler returns. The timer's ticks run in the nested message
                // loops of the dialogs it opens.
                caller();
            }
            finally
            {
                // Stops the timer even when the caller throws, so it cannot answer dialogs of a
                // later test.
                timer.Stop();
                timer.Dispose();
            }
            // Checked only after the caller is done, so one assert reports every unexpected box.
            Assert.True(unexpected.Count == 0, "unexpected box: " + string.Join("; ", unexpected));
            return shown;
        }

        public static TreeListNode NodeWithTag(ListContentView list, string tag)
        {
            foreach (TreeListNode node in list.Nodes)
            {
                // Tags are compared by their ToString value. Nodes with no tag are skipped, and
                // null means no match.
                if (node.Tag != null && node.Tag.ToString() == tag) return node;
            }
            return null;
        }
    }

    [Collection("SolraTro")]
    public class WorkDialogsTests
    {
        [Fact]
        public void AddCategoryAndTagInWorkTab()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                // The list's Create row is what opens the add-category dialog.
                TreeListNode create = DialogTestEnv.NodeWithTag(lstType, "Create");
                lstType.SelectedNode = create;
                // Answer returns true only if the dialog was shown. The row must be stored exactly
                // once.
                Assert.True(DialogTestEnv.Answer<FrmAddType>(f => { f.Title = "客户"; f.DialogResult = DialogResult.OK; },
                    () => DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, create)));
                Assert.Single(db.GetDataInfo("UserWorkType", "TypeName", "客户"));

                Assert.True(DialogTestEnv.Answer<FrmAddTag>(f => { f.Title = "紧急"; f.DialogResult = DialogResult.OK; },
                    () => DialogTestEnv.Call(uc, "tagListWorkTag_TagAddClick", null, EventArgs.Empty)));
                Assert.Single(db.GetDataInfo("UserWorkTag", "TagName", "紧急"));
            }
        }

        [Fact]
        public void SetStateFromList()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstWork = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
                // Nodes is enumerated without a generic type, so Cast wraps it to take the first
                // node.
                TreeListNode node = (TreeListNode)new List<object>(Cast(lstWork.Nodes))[0];
                lstWork.SelectedNode = node;
                string shownState = null;
                // The callback records the state the dialog opened with, then picks 完成 by mouse,
                // which closes the dialog.
                Assert.True(DialogTestEnv.Answer<FrmSelectState>(f =>
                {
                    shownState = f.WorkState;
                    // Click the row 完成 as a user does.
                    DialogTestEnv.MouseDownOnRow(DialogTestEnv.Find<ListContentView>(f, "lstViewState"), n => n.Text == "完成", MouseButtons.Left);
                },
                    () => DialogTestEnv.Call(uc, "lstViewWorkList_ImageMouseClick", lstWork, node, 0)));
                // A new item starts as 未开始, and the dialog must show that.
                Assert.Equal("未开始", shownState);
                Dictionary<string, string> row = db.GetDataInfo("UserWorkList", "GUID", work["GUID"])[0];
                Assert.Equal("完成", row["WorkState"]);
                // Moving to 完成 must also stamp the finish time.
                Assert.NotEqual("", row["FinishTime"]);
            }
        }

        [Fact]
        public void ImportItemsAndSeeThemCounted()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // Header, a quoted content field containing a comma, a row with an empty time, and a
            // row with empty content. Only two rows are expected, so the row with empty content is
            // not imported, and the quoted comma is kept inside the content.
            File.WriteAllText(file, "内容,重要度,工作时间\r\n\"报价, 第二版\",3,2030-01-02 09:30\r\n回访客户,0,\r\n,1,\r\n", System.Text.Encoding.UTF8);
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstMenu = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu");
                TreeListNode inbox = DialogTestEnv.NodeWithTag(lstMenu, CaldebexWorkData.UI_Type_Thing_Collector);
                // One box after the import is expected and closed with Yes.
                Assert.True(DialogTestEnv.Answer<FrmInput>(f =>
                {
                    DialogTestEnv.Find<TextBox>(f, "txtFileName").Text = file;
                    DialogTestEnv.Click(f.btnOK);
                }, () => DialogTestEnv.Call(uc, "导入ToolStripMenuItem_Click", null, EventArgs.Empty), 1));

                // Ordered by id so the rows come back in file order.
                List<Dictionary<string, string>> rows = db.GetDataInfo("select * from UserWorkList order by id");
                Assert.Equal(2, rows.Count);
                Assert.Equal("报价, 第二版", rows[0]["WorkContent"]);
                Assert.Equal("3", rows[0]["Important"]);
                Assert.Equal("2030-01-02", rows[0]["WorkDate"]);
                Assert.Equal("09:30", rows[0]["WorkTime"]);
                CaldebexWorkData counts = new CaldebexWorkData("u1");
                counts.LoadRelateNum(db);
                Assert.True(counts.GetRelateNum(CaldebexWorkData.UI_Type_Thing_Collector) > 0);
                // The inbox row in the menu must show the same count the data layer computes.
                Assert.Equal(counts.GetRelateNum(CaldebexWorkData.UI_Type_Thing_Collector).ToString(), inbox.SubItems[0].Text);
            }
        }

        [Fact]
        public void ExportCurrentList()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            CaldebexWorkService.AddWorkData(db, "u1", "订机票", "", "", "2");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                DataGridView grid = null;
                Assert.True(DialogTestEnv.Answer<FrmPrint>(f =>
                {
                    // The grid is taken before the dialog closes, so the rows can be checked after
                    // Answer returns.
                    grid = DialogTestEnv.Find<DataGridView>(f, "gridData");
                    f.Close();
                }, () => DialogTestEnv.Call(uc, "导出ToolStripMenuItem_Click", null, EventArgs.Empty)));
                // Both added items appear, and the columns run from 内容 to 删除时间.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("内容", grid.Columns[0].HeaderText);
                Assert.Equal("删除时间", grid.Columns[grid.Columns.Count - 1].HeaderText);
            }
        }

        /// <summary>
        /// Gives a non-generic collection a generic IEnumerable&lt;object&gt;, so it can be copied
        /// into a List.
        /// </summary>
        static IEnumerable<object> Cast(System.Collections.IEnumerable items)
        {
            foreach (object item in items) yield return item;
        }
    }

    [Collection("SolraTro")]
    public class WorkEditorDialogsTests
    {
        /// <summary>
        /// Returns the editor loaded with a new item but not yet hosted. The caller hosts it.
        /// </summary>
        static UcWorkEdit Editor(SqliteDBService db, out Dictionary<string, string> work)
        {
            work = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            UcWorkEdit uc = new UcWorkEdit();
            uc.LoadWorkInfo(work);
            return uc;
        }

        [Fact]
        public void SendWorkToContact()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> work;
            UcWorkEdit uc = Editor(db, out work);
            using (DialogTestEnv.Host(uc))
            {
                Assert.True(DialogTestEnv.Answer<FrmRelase>(f =>
                {
                    // The receiver is chosen by contact name, and the stored ToID must be u2, the
                    // ID mapped to 张三 in NewUserDB.
                    DialogTestEnv.Find<ComboBox>(f, "cbTaskReceiver").Text = "张三";
                    DialogTestEnv.Click(f.btnOK);
                }, () => DialogTestEnv.Call(uc, "发送ToolStripMenuItem_Click", null, EventArgs.Empty)));
            }
            Dictionary<string, string> row = db.GetDataInfo("UserWorkList", "GUID", work["GUID"])[0];
            Assert.Equal("下发", row["ReceiveState"]);
            Assert.Equal("u2", row["ToID"]);
            // Exactly one outgoing message must exist, and it must point at the sent item.
            List<Dictionary<string, string>> messages = db.GetDataInfo("select * from UserMessageList where ReceiveState='发送'");
            Assert.Single(messages);
            Assert.Equal(work["GUID"], messages[0]["RelateGUID"]);
        }

        [Fact]
        public void SeeFlowLog()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> work;
            UcWorkEdit uc = Editor(db, out work);
            // The state is changed before the editor is hosted, so the log must list two entries:
            // the creation and this change.
            CaldebexWorkService.SetWorkState(db, work["GUID"], "进行中");
            using (DialogTestEnv.Host(uc))
            {
                List<string> titles = new List<string>();
                Assert.True(DialogTestEnv.Answer<FrmWorkStateLog>(f =>
                {
                    // Column 2 of each log row holds the state name.
                    foreach (ListViewItem item in DialogTestEnv.Find<ListView>(f, "lstLog").Items) titles.Add(item.SubItems[2].Text);
                    f.Close();
                }, () => DialogTestEnv.Call(uc, "流转信息ToolStripMenuItem_Click", null, EventArgs.Empty)));
                Assert.Equal(new List<string> { "创建", "进行中" }, titles);
            }
        }

        [Fact]
        public void AttachmentShownAndDeleted()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            CaldebexWorkService.AddWorkAttach(db, work["GUID"], "u1", "/tmp/a.txt", "a.txt", ".txt", "2048", "");
            UcWorkEdit uc = new UcWorkEdit();
            using (DialogTestEnv.Host(uc))
            {
                uc.LoadWorkInfo(work);
                Panel list = DialogTestEnv.Field<Panel>(uc, "panelAttachList");
                UcAttach attach = (UcAttach)list.Controls[0];
                Assert.Equal("a.txt", attach.FileName);
                // The delete handler is called with null sender and args, and it must remove both
                // the control and the stored row.
                DialogTestEnv.Call(attach, "lnkDelete_LinkClicked", null, null);
                Assert.Empty(list.Controls);
                Assert.Empty(db.GetDataInfo("UserWorkAttachment", "UserWorkListID", work["GUID"]));
            }
        }

        [Fact]
        public void AddAndDeleteComment()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> work;
            UcWorkEdit uc = Editor(db, out work);
            using (DialogTestEnv.Host(uc))
            {
                JsmPublicControl.JsmTextBox txtComment = DialogTestEnv.Field<JsmPublicControl.JsmTextBox>(uc, "txtComment");
                txtComment.Text = "明天交";
                // Return posts the comment. The test then expects the box emptied and one comment
                // shown under the current user's name.
                DialogTestEnv.Call(uc, "txtComment_KeyDown", null, new KeyEventArgs(Keys.Return));
                Panel list = DialogTestEnv.Field<Panel>(uc, "panelCommentList");
                UcComment comment = (UcComment)list.Controls[0];
                Assert.Equal("明天交", comment.lblContent.Text);
                Assert.Equal("我", comment.RecordUserName);
                // Enter on the emptied box posts nothing.
                DialogTestEnv.Call(uc, "txtComment_KeyDown", null, new KeyEventArgs(Keys.Return));
                // A second Return on the empty box must not add another comment.
                Assert.Single(list.Controls);

                // Deleting must remove both the shown comment and its stored row.
                DialogTestEnv.Call(comment, "lnkDelete_LinkClicked", null, null);
                Assert.Empty(list.Controls);
                Assert.Empty(db.GetDataInfo("UserWorkComment", "UserWorkListID", work["GUID"]));
            }
        }
    }
}
