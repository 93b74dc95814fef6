/*
 * Drives the phone view through FrmMain's menu handler and checks browsing with back and forward,
 * editing a work item and a person, and a person's Gantt style, all against the user database.
 * Each test seeds rows through the service layer, opens the view, finds the inner user control by
 * walking the control tree, and reaches private controls and handlers by name through
 * DialogTestEnv. Forms opened by a test are closed in a finally block, so a failed assertion does
 * not leave a window among Application.OpenForms for the next test. The shared "SolraTro"
 * collection makes xUnit run these tests one at a time with the other classes in that collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro;
using SolraTro.DB;
using SolraTro.Phone;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The phone view opened from FrmMain's 手机界面: browsing work items and persons with back and
    /// forward, editing a work item and a person there, and a person's Gantt style kept over a restart.
    /// </summary>
    [Collection("SolraTro")]
    public class PhoneViewTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// database from DialogTestEnv.NewUserDB; the helpers below write to it.
        /// </summary>
        readonly SqliteDBService db = DialogTestEnv.NewUserDB();

        /// <summary>
        /// Inserts a contact of user u1 and then calls SyncManage.LoadContactPerson on the same
        /// database, which the person views created later rely on to list the new contact; the row
        /// is returned so a test can look it up again by its GUID.
        /// </summary>
        Dictionary<string, string> AddPerson(string name)
        {
            Dictionary<string, string> row = new Dictionary<string, string>
            {
                { "GUID", Guid.NewGuid().ToString() }, { "UserID", "u1" }, { "ContactPersonID", "u2" }, { "ContactPersonName", name },
                { "PhoneNum", "13800000000" }, { "ContactDate", "" }, { "CreatedAt", "2024-01-01 08:00:00" },
            };
            db.AddDataInfo("UserContactPersonList", row);
            SyncManage.LoadContactPerson(db);
            return row;
        }

        /// <summary>
        /// Depth-first search that tests each child before descending into it, so the first match
        /// in control order wins; returns null when no control of type T exists anywhere below
        /// parent.
        /// </summary>
        static T FindIn<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) return (T)c;
                T found = FindIn<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Opens the phone view as the user does, from the settings menu of FrmMain.</summary>
        static Form OpenPhoneView()
        {
            FrmMain frmMain = new FrmMain();
            DialogTestEnv.Call(frmMain, "手机界面ToolStripMenuItem_Click", null, EventArgs.Empty);
            // Pumps pending messages so the form opened by the handler is shown and listed before
            // the caption search.
            Application.DoEvents();
            // The view is found by its caption; if no open form has that caption the result is
            // null, which the first test asserts against.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Text == "手机界面") return f;
            }
            return null;
        }

        /// <summary>
        /// Returns the list's own SelectedNode after the assignment, so the caller gets the node
        /// the list actually holds as selected.
        /// </summary>
        static TreeListNode Select(ListContentView list, int index)
        {
            list.SelectedNode = list.Nodes[index];
            return list.SelectedNode;
        }

        [Fact]
        public void ThePhoneViewBrowsesWorkItemsBackAndForward()
        {
            // One item dated today and one with no date, so the two boxes below show different
            // counts: the collection box lists both, today lists one.
            CaldebexWorkService.AddWorkData(db, "u1", "今天的事", DateTime.Now.ToString("yyyy-MM-dd"), "");
            CaldebexWorkService.AddWorkData(db, "u1", "收集的事", "", "");
            CaldebexWorkService.AddType(db, CaldebexWorkService.WorkTypeTable, "u1", "工作", "");

            Form frmPhone = OpenPhoneView();
            Assert.NotNull(frmPhone);
            try
            {
                UcPhoneThing thing = FindIn<UcPhoneThing>(frmPhone);
                Panel panelList = DialogTestEnv.Field<Panel>(thing, "panelList");
                Label lblTypeName = DialogTestEnv.Field<Label>(thing, "lblTypeName");
                Assert.Equal("收集箱", lblTypeName.Text);
                // The collection box is the view shown on opening, and both seeded items are
                // listed in it.
                Assert.Equal(2, ((CollectionBase)thing.ucWorkList.lstViewWorkList.Nodes).Count);

                DialogTestEnv.Click(DialogTestEnv.Field<Control>(thing, "btnToday"));
                Assert.Equal("今天", lblTypeName.Text);
                Assert.Equal(1, ((CollectionBase)thing.ucWorkList.lstViewWorkList.Nodes).Count);
                // The type button swaps the content of panelList from the work list to the type
                // list.
                DialogTestEnv.Click(DialogTestEnv.Field<Control>(thing, "btnType"));
                Assert.True(panelList.Controls.Contains(thing.ucWorkType));
                Assert.Equal("工作", thing.ucWorkType.lstViewWorkType.Nodes[0].Text);
                // History now holds collection, today, type, collection, with the position on the
                // last entry.
                DialogTestEnv.Click(DialogTestEnv.Field<Control>(thing, "btnCollection"));

                Control btnBack = DialogTestEnv.Field<Control>(thing, "btnActionBack");
                Control btnForward = DialogTestEnv.Field<Control>(thing, "btnActionForward");
                // At the end of the history there is nothing to go forward to.
                Assert.False(btnForward.Enabled);
                DialogTestEnv.Click(btnBack);
                Assert.True(panelList.Controls.Contains(thing.ucWorkType));
                // Two steps back from the last collection entry: first to the type list, then to
                // the today list, which also restores the today label.
                DialogTestEnv.Click(btnBack);
                Assert.True(panelList.Controls.Contains(thing.ucWorkList));
                Assert.Equal("今天", lblTypeName.Text);
                Assert.True(btnForward.Enabled);
                DialogTestEnv.Click(btnForward);
                // Two steps forward from the today entry go through the type list back to the
                // collection box, the end of the history, where forward is disabled again.
                DialogTestEnv.Click(btnForward);
                Assert.Equal("收集箱", lblTypeName.Text);
                Assert.False(btnForward.Enabled);
            }
            finally
            {
                frmPhone.Close();
            }
        }

        [Fact]
        public void ThePhoneViewWindowHoldsTheForwardButtons()
        {
            Form frmPhone = OpenPhoneView();
            try
            {
                TabControl tabPhone = FindIn<TabControl>(frmPhone);
                foreach (TabPage page in tabPhone.TabPages)
                {
                    // Each page is selected and messages are pumped so its layout runs before its
                    // button is measured.
                    tabPhone.SelectedTab = page;
                    Application.DoEvents();
                    // The first control of each page is taken to be the user control that owns
                    // btnActionForward.
                    Control btnForward = DialogTestEnv.Field<Control>(page.Controls[0], "btnActionForward");
                    // The button's client rectangle is mapped to screen and then to form client
                    // coordinates; Contains with a rectangle needs the whole button inside, so a
                    // button cut off at the form's edge fails.
                    Assert.True(frmPhone.ClientRectangle.Contains(frmPhone.RectangleToClient(btnForward.RectangleToScreen(btnForward.ClientRectangle))));
                }
            }
            finally
            {
                frmPhone.Close();
            }
        }

        [Fact]
        public void AWorkItemIsEditedFromThePhoneView()
        {
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            Form frmPhone = OpenPhoneView();
            try
            {
                UcPhoneThing thing = FindIn<UcPhoneThing>(frmPhone);
                TreeListNode node = Select(thing.ucWorkList.lstViewWorkList, 0);

                // Double-clicking the selected item opens FrmWorkEdit, whose caption is the item's
                // content followed by the edit suffix; the answer sets the importance and closes
                // the form.
                Assert.True(DialogTestEnv.Answer<FrmWorkEdit>(frm =>
                {
                    Assert.Equal("写周报-编辑事务", frm.Text);
                    frm.ucWorkEdit.SetImportant("1");
                    frm.Close();
                }, () => DialogTestEnv.Call(thing, "lstViewWorkList_MouseDoubleClick", null, null)));

                Assert.Equal("1", db.GetDataInfo("UserWorkList", "GUID", work["GUID"])[0]["Important"]);
                // The node fetched before the dialog is checked, so the new importance must show
                // on that node object in the list.
                Assert.Equal(7, node.SubItems[1].ImageIndex);
            }
            finally
            {
                frmPhone.Close();
            }
        }

        [Fact]
        public void PersonsAreBrowsedAndEditedInThePhoneView()
        {
            Dictionary<string, string> person = AddPerson("张三");
            Form frmPhone = OpenPhoneView();
            try
            {
                // Index 1 is the second tab, the one holding the person view; messages are pumped
                // after switching so the page is shown before it is searched.
                FindIn<TabControl>(frmPhone).SelectedIndex = 1;
                Application.DoEvents();
                UcPhonePerson ucPerson = FindIn<UcPhonePerson>(frmPhone);
                ListContentView list = ucPerson.ucWorkList.lstViewWorkList;
                // A person node shows its position in the list, a dot and the name.
                Assert.Equal("1. 张三", list.Nodes[0].Text);
                DialogTestEnv.Click(DialogTestEnv.Field<Control>(ucPerson, "btnType"));
                // Going to the type view and back returns to the person list through the history
                // before a person is selected.
                DialogTestEnv.Click(DialogTestEnv.Field<Control>(ucPerson, "btnActionBack"));
                Select(list, 0);

                bool shown = DialogTestEnv.Answer<FrmPersonEdit>(frm =>
                {
                    DialogTestEnv.Find<TextBox>(frm, "txtPersonRemarkName").Text = "老张";
                    DialogTestEnv.Click(DialogTestEnv.Find<Control>(frm, "btnSave"));
                }, () => DialogTestEnv.Call(ucPerson, "lstViewWorkList_MouseDoubleClick", null, null));

                Assert.True(shown);
                // The remark name is saved to the contact row and then replaces the contact name
                // in the node's text.
                Assert.Equal("老张", db.GetDataInfo("UserContactPersonList", "GUID", person["GUID"])[0]["RemarkName"]);
                Assert.Equal("1. 老张", list.Nodes[0].Text);
            }
            finally
            {
                frmPhone.Close();
            }
        }

        [Fact]
        public void APersonsGanttStyleShowsAgainAfterARestart()
        {
            AddPerson("张三");
            // The person view is hosted on its own, without FrmMain, so the style comes only from
            // what is stored.
            UcPhonePerson ucPerson = new UcPhonePerson();
            Form host = DialogTestEnv.Host(ucPerson);
            try
            {
                Select(ucPerson.ucWorkList.lstViewWorkList, 0);
                Assert.True(DialogTestEnv.Answer<FrmSetGanttNodeStyle>(frm =>
                {
                    // An empty BackColor here means the person has no style yet.
                    Assert.Equal("", frm.Style.BackColor);
                    // The colour is kept as the ARGB integer in text and the hatch as its name.
                    frm.Style = new PersonGanttStyle { BackColor = Color.Red.ToArgb().ToString(), HatchStyle = "Cross" };
                    DialogTestEnv.Click(DialogTestEnv.Find<Control>(frm, "btnOK"));
                }, () => DialogTestEnv.Call(ucPerson.ucWorkList, "设置甘特图样式ToolStripMenuItem_Click", null, EventArgs.Empty)));
            }
            finally
            {
                host.Close();
            }

            // A restart starts with an empty style cache.
            ((IDictionary)typeof(CaldebexPersonGanttStyleConfig).GetField("dcPersonGanttStyle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            // A new view built after the cache is cleared has to read the style back from storage.
            ucPerson = new UcPhonePerson();
            host = DialogTestEnv.Host(ucPerson);
            try
            {
                TreeListNode node = ucPerson.ucWorkList.lstViewWorkList.Nodes[0];
                // The style column carries no text; it is drawn as an image instead.
                Assert.Equal("", node.SubItems[1].Text);
                Assert.NotNull(node.SubItems[1].Image);
                // The red cross hatch over its half-transparent red background.
                Assert.Equal(0xFF0000, ((Bitmap)node.SubItems[1].Image).GetPixel(10, 10).ToArgb() & 0xFFFFFF);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
