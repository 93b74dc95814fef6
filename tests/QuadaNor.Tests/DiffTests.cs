/*
 * Tests QuadaNor's compare window, Results, through xUnit. Compare writes two temporary files,
 * opens the window on them and pumps Windows messages until it reports Cancontrol. The tests then
 * read its private trees, spans and buttons through Field and Rows. Dialogs answers any message
 * box an action raises, so steps that may ask a question do not block. The other test classes in
 * the QuadaNor collection reuse these helpers.
 */
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CompateTreeEffect.Forms;
using DifferenceEngine;
using QuadaNor;
using Xunit;

namespace QuadaNor.Tests
{
    /// <summary>
    /// Parallel runs are turned off because the tests share the current CompareRule._compareRule,
    /// the FileColorSet instance and the WinForms message loop.
    /// </summary>
    [CollectionDefinition("QuadaNor", DisableParallelization = true)]
    public class QuadaNorCollection { }

    [Collection("QuadaNor")]
    public class DiffTests
    {
        /// <summary>
        /// Opens the compare window on two files as QuadaNor.exe does and waits until it is drawn;
        /// rule, if given, sets the compare rule in use; before runs once the window (and its
        /// settings) is loaded, before the comparison starts.
        /// </summary>
        internal static Results Compare(string[] left, string[] right, System.Action<CompareRule> rule = null, System.Action before = null)
        {
            // Each call gets its own random folder, so the fixed names left.txt and right.txt
            // never clash between calls.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "left.txt"), left);
            File.WriteAllLines(Path.Combine(dir, "right.txt"), right);
            Results r = new Results();
            // before runs after the window object is built and before TwoCompare, so settings it
            // changes are already in place for the comparison.
            if (before != null)
                before();
            r.TwoCompare(Path.Combine(dir, "left.txt"), Path.Combine(dir, "right.txt"));
            // The rule is swapped in after TwoCompare and before Show, and the old one is put back
            // in finally, so a failing wait does not leak it into later tests.
            CompareRule saved = CompareRule._compareRule;
            if (rule != null)
            {
                CompareRule._compareRule = new CompareRule();
                rule(CompareRule._compareRule);
            }
            try
            {
                r.Show();
                Stopwatch sw = Stopwatch.StartNew();
                // Messages are pumped every 10 ms while waiting; after 20 seconds the loop stops
                // and the window is returned as it stands, so the asserts fail instead of the test
                // hanging.
                while (!r.Cancontrol && sw.ElapsedMilliseconds < 20000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Application.DoEvents();
            }
            finally
            {
                CompareRule._compareRule = saved;
            }
            return r;
        }

        /// <summary>
        /// Runs act and closes each modal dialog (message box) it opens; returns their captions.
        /// </summary>
        internal static List<string> Dialogs(Form owner, System.Action act)
        {
            List<string> shown = new List<string>();
            // A WinForms timer ticks on the UI thread, so it fires only while act is pumping
            // messages, as a modal dialog's loop does. Each tick closes every modal form but owner
            // with DialogResult No and records its caption; an act that opens no dialog returns an
            // empty list.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f != owner && f.Modal) { shown.Add(f.Text); f.DialogResult = DialogResult.No; }
                }
            };
            closer.Start();
            act();
            closer.Stop();
            return shown;
        }

        /// <summary>
        /// Reads an instance field, public or not, declared on the runtime type; a wrong name makes
        /// GetField return null and the call throw.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Row text is the node text plus its first sub-item, e.g. "1:" and " a" give "1: a".
        /// </summary>
        internal static string[] Rows(Results r, string tree)
        {
            return Field<TreeListView>(r, tree).Nodes.Cast<TreeListNode>().Select(n => n.Text + n.SubItems[0].Text).ToArray();
        }

        [Fact]
        public void TwoFiles_ShowTheirBlocksInOrder()
        {
            Results r = Compare(new[] { "a", "b", "c", "d", "e" }, new[] { "a", "B", "c", "x", "d" });

            ArrayList spans = Field<TwoCompare>(r, "gr").DiffLines;
            Assert.Equal(new[] { DiffResultSpanStatus.NoChange, DiffResultSpanStatus.Replace, DiffResultSpanStatus.NoChange,
                DiffResultSpanStatus.AddDestination, DiffResultSpanStatus.NoChange, DiffResultSpanStatus.DeleteSource },
                spans.Cast<DiffResultSpan>().Select(s => s.Status).ToArray());
            // Both trees pad to six rows: left row 4 is blank opposite the added x, right row 6
            // blank opposite the deleted e, so numbers count shown rows.
            Assert.Equal(new[] { "1: a", "2: b", "3: c", "4: ", "5: d", "6: e" }, Rows(r, "TreeLeft"));
            Assert.Equal(new[] { "1: a", "2: B", "3: c", "4: x", "5: d", "6: " }, Rows(r, "TreeRight"));
        }

        [Fact]
        public void IgnoreRules_TurnAChangedBlockIntoAnIgnoredOne_OrCompareLinesAsTheyTransformThem()
        {
            string[] left = { "a", "// old note", "c" };
            string[] right = { "A", "// new note", "c" };

            TreeListView plain = Field<TreeListView>(Compare(left, right), "TreeLeft");
            // The second comparison ignores case and cuts lines at "//" or the other marker put
            // into SeperateCharAtEnd_Text.
            TreeListView ignored = Field<TreeListView>(Compare(left, right, cr => { cr.IgnoreCaps = true; cr.SeperateCharAtEnd_Text.AddRange(new[] { "//", "行尾" }); }), "TreeLeft");

            // Plainly both rows are replacements; with the rules a/A becomes unchanged and the
            // comment row ignored.
            Assert.Equal(FileColorSet.getInstance().BackgroundColor_Replace2, plain.Nodes[0].BackColor);
            Assert.Equal(FileColorSet.getInstance().BackgroundColor_Replace2, plain.Nodes[1].BackColor);
            Assert.Equal(FileColorSet.getInstance().BackgroundColor_Nochange2, ignored.Nodes[0].BackColor);
            Assert.Equal(FileColorSet.getInstance().BackgroundColor_Ignore2, ignored.Nodes[1].BackColor);
        }

        [Fact]
        public void UnchangedLines_TakeTheMatchTextColourOnBothSides()
        {
            FileColorSet colors = null;
            // The colour is set in before so it is in place when rows are coloured, and restored
            // right after Compare, before any assert can fail.
            Results r = Compare(new[] { "a", "b" }, new[] { "a", "c" }, null, delegate
            {
                colors = FileColorSet.getInstance();
                colors.FontColor_Nochange2 = System.Drawing.Color.Green;
            });
            colors.FontColor_Nochange2 = System.Drawing.Color.Black;

            Assert.Equal(System.Drawing.Color.Green, Field<TreeListView>(r, "TreeLeft").Nodes[0].ForeColor);
            Assert.Equal(System.Drawing.Color.Green, Field<TreeListView>(r, "TreeRight").Nodes[0].ForeColor);
            r.Close();
        }

        [Fact]
        public void NextDifference_StartsAtTheFirstBlock()
        {
            // Differences fall on rows 2 and 5; NextBlock from no selection must land on row 2,
            // not skip it.
            Results r = Compare(new[] { "a", "b", "c", "d", "e" }, new[] { "a", "X", "c", "d", "Y" });

            Field<ToolStripButton>(r, "NextBlock").PerformClick();
            Assert.Equal("2:", Field<TreeListView>(r, "TreeLeft").SelectedNode.Text);
            r.Close();
        }

        [Fact]
        public void RightRows_AreLabelledAddedOrDeleted()
        {
            // Right rows are a, a blank opposite the deleted gone, c, and the added new.
            Results r = Compare(new[] { "a", "gone", "c" }, new[] { "a", "c", "new" });
            TreeListView right = Field<TreeListView>(r, "TreeRight");
            ToolStripStatusLabel label = Field<ToolStripStatusLabel>(r, "toolstriplblChangeInfo");

            right.SelectedNode = right.Nodes[1];
            typeof(Results).GetMethod("TreeRight_SelectedIndexChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(r, new object[] { right, System.EventArgs.Empty });
            Assert.Equal("删除行", label.Text);
            right.SelectedNode = right.Nodes[3];
            typeof(Results).GetMethod("TreeRight_SelectedIndexChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(r, new object[] { right, System.EventArgs.Empty });
            Assert.Equal("新增行", label.Text);
            r.Close();
        }
    }
}
