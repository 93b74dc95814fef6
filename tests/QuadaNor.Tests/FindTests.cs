/*
 * Searches a compare window of four equal lines with Results.Find and checks which left row ends
 * selected and which message boxes appear. An empty list from Find means the text was found
 * without any dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CompateTreeEffect.Forms;
using QuadaNor;
using Xunit;

namespace QuadaNor.Tests
{
    [Collection("QuadaNor")]
    public class FindTests
    {
        private static readonly string[] Left = { "alpha", "beta", "gamma", "delta" };

        private static List<string> Find(Results r, string text, bool ignoreCase = true, bool up = false)
        {
            // Dialogs closes each message box Find raises and returns its caption, so a miss gives
            // a one-caption list.
            return DiffTests.Dialogs(r, () => r.Find(text, "左边", false, ignoreCase, up, false));
        }

        private static string Selected(Results r)
        {
            TreeListNode node = DiffTests.Field<TreeListView>(r, "TreeLeft").SelectedNode;
            return node == null ? null : node.Text;
        }

        [Fact]
        public void Find_ReportsAMiss()
        {
            Results r = DiffTests.Compare(Left, Left);

            Assert.Equal(new[] { "文件对比" }, Find(r, "omega"));
            Assert.Null(Selected(r));
            r.Close();
        }

        [Fact]
        public void Find_ReachesTheFirstLine_WrappingDownOrSearchingUp()
        {
            Results r = DiffTests.Compare(Left, Left);

            // After gamma is found, a search down for alpha must wrap to row 1; the search up from
            // gamma reaches it directly.
            Assert.Empty(Find(r, "gamma"));
            Assert.Empty(Find(r, "alpha"));
            Assert.Equal("1:", Selected(r));
            Find(r, "gamma");
            Assert.Empty(Find(r, "alpha", up: true));
            Assert.Equal("1:", Selected(r));
            r.Close();
        }

        [Fact]
        public void Find_IgnoresCaseOnlyWhenAsked()
        {
            Results r = DiffTests.Compare(Left, Left);

            // A case-sensitive search for BETA misses beta; ignoring case selects row 2.
            Assert.Equal(new[] { "文件对比" }, Find(r, "BETA", ignoreCase: false));
            Assert.Empty(Find(r, "BETA", ignoreCase: true));
            Assert.Equal("2:", Selected(r));
            r.Close();
        }
    }
}
