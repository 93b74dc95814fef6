/*
 * Opens real files through Results.TwoCompare and waits for the background compare to finish. It
 * then paints the TreeLeft and TreeRight panes into bitmaps and feeds mouse input to their
 * protected handlers through reflection. Pixel checks compare row colours with FileColorSet. Input
 * checks confirm that expanding, scrolling and selecting in one pane are mirrored in the other.
 * Each test closes its Results form at the end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CompateTreeEffect.Forms;
using QuadaNor;
using Xunit;

namespace QuadaNor.Tests
{
    /// <summary>
    /// The two compare panes as the user sees and handles them: Results.TwoCompare fills both
    /// TreeListViews, which are then painted and clicked.
    /// </summary>
    [Collection("QuadaNor")]
    public class TreeListViewTests
    {
        /// <summary>
        /// Reaches private and protected members, such as the dt thread field and OnPaint.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Writes both inputs into a new temp folder, starts the compare and shows the form. It
        /// then pumps messages until Cancontrol is set and the dt worker thread has stopped, giving
        /// up after 20 seconds. A final DoEvents runs messages posted by the worker before the
        /// assertion.
        /// </summary>
        private static Results Open(string[] left, string[] right)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "left.txt"), left);
            File.WriteAllLines(Path.Combine(dir, "right.txt"), right);
            Results r = new Results();
            r.TwoCompare(Path.Combine(dir, "left.txt"), Path.Combine(dir, "right.txt"));
            r.Show();
            Stopwatch sw = Stopwatch.StartNew();
            while (!(r.Cancontrol && ((Thread)typeof(Results).GetField("dt", All).GetValue(r)).ThreadState == System.Threading.ThreadState.Stopped)
                && sw.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            Assert.True(r.Cancontrol);
            return r;
        }

        private static TreeListView Tree(Results r, string name)
        {
            return (TreeListView)typeof(Results).GetField(name, All).GetValue(r);
        }

        private static void Input(TreeListView tree, string method, MouseEventArgs e)
        {
            typeof(TreeListView).GetMethod(method, All).Invoke(tree, new object[] { e });
        }

        /// <summary>
        /// Calls OnPaint directly on an off-screen Graphics the size of the client area, so the
        /// result doesn't depend on the window being drawn on screen.
        /// </summary>
        private static Bitmap Paint(TreeListView tree)
        {
            Bitmap bmp = new Bitmap(tree.ClientSize.Width, tree.ClientSize.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                typeof(TreeListView).GetMethod("OnPaint", All).Invoke(tree, new object[] { new PaintEventArgs(g, tree.ClientRectangle) });
            }
            return bmp;
        }

        /// <summary>
        /// Rows are 20 pixels high after a first 20-pixel band, and this returns a row's vertical
        /// middle: row 2 gives 20 + 40 + 10 = 70.
        /// </summary>
        private static int RowY(int row) { return 20 + row * 20 + 10; }

        [Fact]
        public void ComparedLines_AreDrawnInTheirColours_WithTheDifferentCharactersHighlighted()
        {
            Results r = Open(new[] { "alpha", "the quick brown fox jumps", "delta" },
                             new[] { "alpha", "the quick brown cat jumps", "added line", "delta" });
            FileColorSet colors = FileColorSet.getInstance();
            TreeListView left = Tree(r, "TreeLeft");
            using (Bitmap bmp = Paint(left))
            {
                // Samples just left of the vertical scrollbar, past any text, so the pixel shows
                // the row background. The left side has three lines plus one gap, so row 4 lies
                // past the last row and shows the control's own BackColor.
                int x = bmp.Width - SystemInformation.VerticalScrollBarWidth - 5;
                Assert.Equal(colors.BackgroundColor_Nochange2.ToArgb(), bmp.GetPixel(x, RowY(0)).ToArgb());
                Assert.Equal(colors.BackgroundColor_Replace2.ToArgb(), bmp.GetPixel(x, RowY(1)).ToArgb());
                // Row 2 on the left is the empty partner of the line added on the right, hence the
                // None colour.
                Assert.Equal(colors.BackgroundColor_None2.ToArgb(), bmp.GetPixel(x, RowY(2)).ToArgb());
                Assert.Equal(colors.BackgroundColor_Nochange2.ToArgb(), bmp.GetPixel(x, RowY(3)).ToArgb());
                Assert.Equal(left.BackColor.ToArgb(), bmp.GetPixel(x, RowY(4)).ToArgb());
                // Scans 300 pixels from the end of the first column, 6 pixels above the row
                // middle, for the character-compare colour. The changed row 1 ("fox" against
                // "cat") must show it, and the identical row 0 must not.
                Func<int, bool> highlighted = row => Enumerable.Range(left.Columns[0].Width, 300)
                    .Any(px => bmp.GetPixel(px, RowY(row) - 6).ToArgb() == colors.BackgroundColor_CharCompare2.ToArgb());
                Assert.True(highlighted(1));
                Assert.False(highlighted(0));
            }
            using (Bitmap bmp = Paint(Tree(r, "TreeRight")))
            {
                Assert.Equal(colors.BackgroundColor_Add2.ToArgb(), bmp.GetPixel(bmp.Width - 30, RowY(2)).ToArgb());
            }
            r.Close();
        }

        [Fact]
        public void FoldedLines_UnfoldInBothPanesByTheBox_AndWheelAndClickKeepThePanesInStep()
        {
            string[] lines = Enumerable.Range(1, 60).Select(i => "line " + i).ToArray();
            Results r = Open(lines, lines.Select((s, i) => i == 39 ? "changed" : s).ToArray());
            TreeListView left = Tree(r, "TreeLeft"), right = Tree(r, "TreeRight");
            ((ToolStripButton)typeof(Results).GetField("ShowDifferent", All).GetValue(r)).PerformClick();
            Assert.Equal(3, left.Nodes.Count);
            using (Bitmap bmp = Paint(left))
            {
                // row 0 is line 1 with the lines 2..39 folded under it: a box is drawn; row 1 is line 40
                Assert.Equal(Color.Gray.ToArgb(), bmp.GetPixel(5, RowY(0) - 5).ToArgb());
                Assert.Equal(FileColorSet.getInstance().BackgroundColor_Replace2.ToArgb(), bmp.GetPixel(200, RowY(1)).ToArgb());
            }

            Input(left, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, RowY(0), 0));
            Assert.True(left.Nodes[0].IsExpanded);
            Assert.True(right.Nodes[0].IsExpanded);
            // After row 0 is expanded, the scroll range holds 1 + 38 + 1 + 1 = 41 rows of 20
            // pixels, plus 20 more, and the right pane must match it.
            Assert.Equal(41 * 20 + 20, left.vscrollBar.Maximum);
            Assert.Equal(left.vscrollBar.Maximum, right.vscrollBar.Maximum);

            Input(left, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 100, -120));
            // One wheel notch down (delta -120) moves both panes by 60 pixels, which is three
            // 20-pixel rows.
            Assert.Equal(60, left.vscrollBar.Value);
            Assert.Equal(60, right.vscrollBar.Value);

            // the row under the pointer is now the 3 rows scrolled off plus 2: line 6
            Input(left, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 200, 20 + 2 * 20 + 5, 0));
            // The node text is the line number followed by a colon, and the right pane must select
            // its own matching node.
            Assert.Equal("6:", left.SelectedNode.Text);
            Assert.Equal("6:", right.SelectedNode.Text);
            Assert.True(right.SelectedNode.Selected);
            r.Close();
        }
    }
}
