/*
 * Drives the sort control's advanced date-range dialog and checks that a hosted UcPhoneThing's
 * work list reloads with only the items in range and that the choice is stored in UserSysSet.
 * Contents reads each list node's WorkContent in node order. SetAdvance answers the next
 * FrmSortAdvanceSet by checking a radio button, running extra setup and clicking btnOK, while it
 * opens the dialog through the private link handler.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro;
using SolraTro.DB;
using SolraTro.Phone;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// 高级设置 in the sort drop-down: the date range chosen in FrmSortAdvanceSet is stored in
    /// UserSysSet 'CollectorSortType' and the work list is reloaded with only the items inside it.
    /// </summary>
    [Collection("SolraTro")]
    public class SortAdvanceSetTests
    {
        static List<string> Contents(ListContentView list)
        {
            List<string> contents = new List<string>();
            // Each node's Info is cast to a dictionary keyed by column name; a node without a
            // WorkContent key throws KeyNotFoundException and fails the test.
            foreach (TreeListNode node in list.Nodes) contents.Add(((Dictionary<string, string>)node.Info)["WorkContent"]);
            return contents;
        }

        static void SetAdvance(UcSort ucSort, string radio, System.Action<FrmSortAdvanceSet> more)
        {
            // Answer takes the handler for the next FrmSortAdvanceSet and then runs the second
            // delegate, which calls the link handler with null sender and arguments; the test
            // fails if Answer returns false.
            Assert.True(DialogTestEnv.Answer<FrmSortAdvanceSet>(frm =>
            {
                DialogTestEnv.Find<RadioButton>(frm, radio).Checked = true;
                // The extra setup runs after the radio button is checked and before btnOK, so the
                // date pickers are set in the mode they belong to.
                more(frm);
                DialogTestEnv.Click(DialogTestEnv.Find<Control>(frm, "btnOK"));
            }, () => DialogTestEnv.Call(ucSort, "lnkBtnAdvanceSet_LinkClicked", null, null)));
        }

        [Fact]
        public void TheAdvancedDateRangeFiltersTheWorkList()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            CaldebexWorkService.AddWorkData(db, "u1", "新事", "", "");
            Dictionary<string, string> old = CaldebexWorkService.AddWorkData(db, "u1", "旧事", "", "");
            // Backdating the second item to 2020-01-10 puts it outside 近一年 and inside 2020-01-01
            // to 2020-02-01, so each of the two settings keeps exactly one item.
            db.UpdateDataInfo("UserWorkList", old["GUID"], new string[] { "CreatedAt" }, new string[] { "2020-01-10 08:00:00" });

            UcPhoneThing thing = new UcPhoneThing();
            Form host = DialogTestEnv.Host(thing);
            try
            {
                ListContentView list = thing.ucWorkList.lstViewWorkList;
                // Before any advanced setting, both items are listed.
                Assert.Equal(2, ((CollectionBase)list.Nodes).Count);
                UcSort ucSort = DialogTestEnv.Field<UcSort>(thing, "ucSort");

                SetAdvance(ucSort, "rdRecentYear", frm => { });
                // 近一年 keeps only the item that still has its creation time from the add.
                Assert.Equal(new[] { "新事" }, Contents(list));
                Assert.Equal("近一年", DialogTestEnv.Field<Label>(ucSort, "lblAdvanceInfo").Text);

                SetAdvance(ucSort, "rdStartFinishDate", frm =>
                {
                    DateTimePicker start = DialogTestEnv.Find<DateTimePicker>(frm, "dtStartDate");
                    // Both pickers are checked so that the range has a start and a finish.
                    start.Checked = true;
                    start.Value = new System.DateTime(2020, 1, 1);
                    DateTimePicker finish = DialogTestEnv.Find<DateTimePicker>(frm, "dtFinishDate");
                    finish.Checked = true;
                    finish.Value = new System.DateTime(2020, 2, 1);
                });
                Assert.Equal(new[] { "旧事" }, Contents(list));
                Dictionary<string, string> set = db.GetDataInfo("UserSysSet", "Name", "CollectorSortType")[0];
                // The stored row carries the mode in Type and the range as JSON in Val, with dates
                // written as yyyy-MM-dd.
                Assert.Equal("startfinishDate", set["Type"]);
                Assert.Contains("\"startdate\":\"2020-01-01\"", set["Val"]);
                Assert.Equal("起:2020-01-01至:2020-02-01", DialogTestEnv.Field<Label>(ucSort, "lblAdvanceInfo").Text);
            }
            finally
            {
                // The host is closed in finally, so a failed assertion does not leave the form
                // open for later tests.
                host.Close();
            }
        }
    }
}
