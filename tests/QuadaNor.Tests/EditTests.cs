/*
 * Edits the right pane of a compare window opened by DiffTests.Compare on three equal lines,
 * calling its private handlers by name through Call. The tests check the row text, the
 * bChangeRight and bChangeLeft flags, and undo and redo. Each window is closed through
 * DiffTests.Dialogs, so a question raised on close is answered No instead of blocking.
 */
using System.Reflection;
using System.Windows.Forms;
using CompateTreeEffect.Forms;
using QuadaNor;
using Xunit;

namespace QuadaNor.Tests
{
    /// <summary>
    /// Edits made in the right pane.
    /// </summary>
    [Collection("QuadaNor")]
    public class EditTests
    {
        private static readonly string[] Lines = { "alpha", "beta", "gamma" };

        private static object Call(Results r, string name, params object[] args)
        {
            return typeof(Results).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(r, args);
        }

        /// <summary>
        /// x is 100 and y is 20 + row*20 + 5, e.g. row 1 gives 45: 5 pixels into the row, taking
        /// 20-pixel rows below a 20-pixel top.
        /// </summary>
        private static MouseEventArgs RowClick(int row)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, 100, 20 + row * 20 + 5, 0);
        }

        [Fact]
        public void BlankingRightLines_MarksTheRightSideChanged()
        {
            Results r = DiffTests.Compare(Lines, Lines);
            TreeListView right = DiffTests.Field<TreeListView>(r, "TreeRight");

            // Pressing on row 0 and releasing on row 1 selects both; Backspace then blanks them,
            // and a blank row keeps its leading space, reading " ".
            Call(r, "TreeRight_MouseDown", right, RowClick(0));
            Call(r, "TreeRight_MouseMove", right, RowClick(1));
            Call(r, "TreeRight_MouseUp", right, RowClick(1));
            Call(r, "TreeRight_KeyDown", right, new KeyEventArgs(Keys.Back));

            Assert.Equal(" ", right.Nodes[0].SubItems[0].Text);
            Assert.True(DiffTests.Field<bool>(r, "bChangeRight"));
            Assert.False(DiffTests.Field<bool>(r, "bChangeLeft"));
            DiffTests.Dialogs(r, r.Close);
        }

        [Fact]
        public void EditInPlace_AndItsUndo_MarkTheSideChanged()
        {
            Results r = DiffTests.Compare(Lines, Lines);
            TreeListView right = DiffTests.Field<TreeListView>(r, "TreeRight");
            TextBox editor = DiffTests.Field<TextBox>(r, "txtNode");

            // Clicking row 1 opens the txtNode editor on it; clicking row 2 commits the typed "
            // BETA".
            Call(r, "TreeRight_NodeMouseClick", right, right.Nodes[1]);
            editor.Text = " BETA";
            Call(r, "TreeRight_NodeMouseClick", right, right.Nodes[2]);
            Assert.True(DiffTests.Field<bool>(r, "bChangeRight"));
            // Saving and then undoing must still leave only the right side marked changed.
            DiffTests.Field<ToolStripButton>(r, "保存文件2toolStripButton1").PerformClick();
            DiffTests.Field<ToolStripSplitButton>(r, "UndoToolButton").PerformButtonClick();
            Assert.True(DiffTests.Field<bool>(r, "bChangeRight"));
            Assert.False(DiffTests.Field<bool>(r, "bChangeLeft"));
            DiffTests.Dialogs(r, r.Close);
        }

        [Fact]
        public void LineTypedIntoTheRightPane_ComesBackOnRedo()
        {
            Results r = DiffTests.Compare(Lines, Lines);
            TreeListView right = DiffTests.Field<TreeListView>(r, "TreeRight");
            TextBox editor = DiffTests.Field<TextBox>(r, "txtNode");

            // Return in the editor on row 0 inserts a row below it; clicking row 0 again commits "
            // typed" there, pushing beta down.
            Call(r, "TreeRight_NodeMouseClick", right, right.Nodes[0]);
            Call(r, "txtNode_KeyDown", editor, new KeyEventArgs(Keys.Return));
            editor.Text = " typed";
            Call(r, "TreeRight_NodeMouseClick", right, right.Nodes[0]);
            Assert.Equal(" typed", right.Nodes[1].SubItems[0].Text);

            DiffTests.Field<ToolStripSplitButton>(r, "UndoToolButton").PerformButtonClick();
            Assert.Equal(" beta", right.Nodes[1].SubItems[0].Text);
            DiffTests.Field<ToolStripSplitButton>(r, "RedoToolButton").PerformButtonClick();
            Assert.Equal(" typed", right.Nodes[1].SubItems[0].Text);
            // The left row opposite the inserted line takes the None background.
            Assert.Equal(FileColorSet.getInstance().BackgroundColor_None2, DiffTests.Field<TreeListView>(r, "TreeLeft").Nodes[1].BackColor);
            DiffTests.Dialogs(r, r.Close);
        }
    }
}
