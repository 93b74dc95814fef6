/*
 * Drives the work item editor, the tag cloud and the message timeline through their own buttons,
 * each hosted in a bare Form so its Load and layout run. The constructor creates a fresh database,
 * upgrades it with CheckDBVersion, and points the static SyncManage database and user at it before
 * any control is built. xUnit builds a new instance for each test, so each test starts from an
 * empty database. Helpers walk the control tree and press buttons by caption, and each test then
 * reads back the rows the clicks stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JsmMsgBox;
using JsmPublicControl;
using SolraTro.DB;
using SolraTro.Phone;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The jobs done through the screen controls: the work item editor's date picker, the tag cloud and
    /// the message timeline, each clicked as a user clicks it.
    /// </summary>
    [Collection("SolraTro")]
    public class WorkControlsTests
    {
        readonly string userID = Guid.NewGuid().ToString();
        readonly SqliteDBService db;

        public WorkControlsTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "WorkControlsTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            db = new SqliteDBService("Data Source=" + Path.Combine(dir, "user.db") + ";");
            new DBVerServive().CheckDBVersion(db);
            // Set before any control is made, since the database and user live in shared static
            // members.
            SyncManage.sqliteDBService = db;
            SyncManage.userID = userID;
        }

        /// <summary>
        /// Walks depth-first: each child is yielded, then all of its descendants, before the next
        /// child.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        static void Click(Control parent, string text)
        {
            // Single throws if no button, or more than one, has this caption, so the caption must
            // be unique under the given parent.
            All(parent).OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        static Form Show(Control c)
        {
            var form = new Form();
            c.Dock = DockStyle.Fill;
            form.Controls.Add(c);
            form.Show();
            // Lets pending layout and paint messages run before the test touches the control.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void PickingADayInTheWorkEditorStoresTheWorkDate()
        {
            // The item starts with an empty date and time.
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, userID, "写周报", "", "");
            var edit = new UcWorkEdit();
            using (Show(edit))
            {
                edit.LoadWorkInfo(work);
                JsmDatePicker picker = All(edit).OfType<JsmDatePicker>().Single();
                picker.ShowDropDown();
                var view = (UcDateTimeView)picker.DropDownControl;
                // Moves to the next month, then picks day 20 there.
                Click(view.dtViewSelect, ">");
                Click(view.dtViewSelect, "20");
                view.btnOK.PerformClick();
            }

            // Starting from the 20th means AddMonths never has to clamp the day, since every month
            // has a 20th. From December it rolls into January of the next year.
            DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 20).AddMonths(1);
            Dictionary<string, string> row = db.GetDataInfo("UserWorkList", "GUID", work["GUID"]).Single();
            Assert.Equal(day.ToString("yyyy-MM-dd"), row["WorkDate"]);
            // Only a day was picked, so the time stays empty.
            Assert.Equal("", row["WorkTime"]);
        }

        /// <summary>Asserts that each visible button in the control lies whole inside it.</summary>
        static void ShownWhole(Control parent)
        {
            // Both rectangles are compared in screen coordinates, so nested buttons are measured
            // against the same origin.
            Rectangle shown = parent.RectangleToScreen(parent.ClientRectangle);
            Assert.All(All(parent).OfType<Button>().Where(b => b.Visible), b => Assert.True(shown.Contains(b.RectangleToScreen(b.ClientRectangle)), b.Text));
        }

        [Fact]
        public void TheDateDropDownShowsEveryDayAndTimeButtonWhole()
        {
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, userID, "写周报", "2030-01-15", "");
            var edit = new UcWorkEdit();
            using (Form form = Show(edit))
            {
                // Puts the form against the right edge of the working area, so the drop-down opens
                // where it could run off the screen.
                form.Left = Screen.FromControl(form).WorkingArea.Right - form.Width;
                edit.LoadWorkInfo(work);
                JsmDatePicker picker = All(edit).OfType<JsmDatePicker>().Single();
                picker.ShowDropDown();
                var view = (UcDateTimeView)picker.DropDownControl;
                ShownWhole(view.dtViewSelect);
                // Opening the hour and minute panels widens the view, so the check is made again,
                // and the view's right edge must stay on screen.
                Click(view, "设置时分");
                ShownWhole(view);
                Assert.InRange(view.RectangleToScreen(view.ClientRectangle).Right, 0, Screen.FromControl(view).WorkingArea.Right);
                // Picks day 19, then evening, hour 22 and minute 45. The test expects the time to
                // be stored as 22:45.
                Click(view.dtViewSelect, "19");
                Click(DialogTestEnv.Field<Panel>(view, "panelHourType"), "晚上");
                Click(DialogTestEnv.Field<Panel>(view, "panelHour"), "22");
                Click(DialogTestEnv.Field<Panel>(view, "panelMinute"), "45");
                view.btnOK.PerformClick();
            }

            Dictionary<string, string> row = db.GetDataInfo("UserWorkList", "GUID", work["GUID"]).Single();
            Assert.Equal(new[] { "2030-01-19", "22:45" }, new[] { row["WorkDate"], row["WorkTime"] });
        }

        [Fact]
        public void AnItemShownAfterADeletedOneCanBeEdited()
        {
            Dictionary<string, string> deleted = CaldebexWorkService.AddWorkData(db, userID, "旧事", "", "");
            // A deleted item still has its row, so it can be loaded into the editor.
            CaldebexWorkService.DelWork(db, deleted["GUID"]);
            var edit = new UcWorkEdit();
            using (Show(edit))
            {
                edit.LoadWorkInfo(db.GetDataInfo("UserWorkList", "GUID", deleted["GUID"]).Single());
                Panel panelWorkInfo = DialogTestEnv.Field<Panel>(edit, "panelWorkInfo");
                // The editor locks the panel for the deleted item and must unlock it for the next
                // item it loads.
                Assert.False(panelWorkInfo.Enabled);
                edit.LoadWorkInfo(CaldebexWorkService.AddWorkData(db, userID, "写周报", "", ""));
                Assert.True(panelWorkInfo.Enabled);
            }
        }

        [Fact]
        public void TagAddedThroughTheTagCloudIsStored()
        {
            var ucTag = new UcWorkTag(db, new CaldebexWorkData(userID));
            using (Show(ucTag))
            {
                // The add-tag dialog is modal, so this timer fills it in from inside the dialog's
                // message loop.
                var timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    FrmAddTag dialog = Application.OpenForms.OfType<FrmAddTag>().FirstOrDefault();
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.Title = "出差";
                    All(dialog).OfType<JsmButton>().Single(b => b.Name == "btnNew").PerformClick();
                };
                timer.Start();
                Click(ucTag.tagListWorkTag, "+");
                // The timer is disposed here because it is not kept anywhere else.
                timer.Dispose();
            }

            Dictionary<string, string> stored = db.GetDataInfo("UserWorkTag", "TagName", "出差").Single();
            // The tag button's Tip must hold the GUID of the stored row.
            Assert.Equal(stored["GUID"], ucTag.tagListWorkTag.Tags.TagButtons.Single(t => t.Text == "出差").Tip);
        }

        [Fact]
        public void MessageTimelineListsStoredMessages()
        {
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, userID, "写周报", "", "");
            CaldebexWorkService.AddWorkComment(db, userID, SyncManage.userName, "周五前交", work["GUID"]);

            var uc = new UcCaldebexMessage();
            using (Show(uc))
            {
                MessageView timeline = All(uc).OfType<MessageView>().Single();
                // Scroll bars are skipped, and the remaining entries are expected in order: the
                // creation first, then the comment.
                Assert.Equal(new[] { "创建了事务", "评论了事务" }, timeline.Controls.Cast<Control>().Where(c => !(c is ScrollBar)).Select(c => c.Text));
            }
        }
    }
}
