/*
 * Drives the QuadaNor compare window the way its command line does. Each test writes two temporary
 * files, calls TwoCompare and shows the window, then pumps messages until the comparison has
 * finished. Private fields and handlers are reached by reflection (F, Call), and the assertions
 * read the two TreeListView panes, the status label and the files on disk. Modal dialogs are
 * answered by a polling WinForms timer (Answer). Windows are shut through Close, which answers No
 * to the save prompt, so a test writes its files only when it asks to. Some tests change
 * singletons such as SomeElseSet and CompareRule._compareRule and restore them afterwards.
 */
using System;
using System.Diagnostics;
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
    /// The jobs of the compare window, run as QuadaNor.exe LEFT RIGHT runs them: Results is
    /// created, TwoCompare is called, the window is shown and its timer starts the comparison.
    /// </summary>
    [Collection("QuadaNor")]
    public class ResultsJobsTests
    {
        private static readonly string[] Left = { "alpha", "the quick brown fox jumps", "gamma", "delta" };
        private static readonly string[] Right = { "alpha", "the quick brown cat jumps", "gamma", "added line", "delta" };

        /// <summary>
        /// Open sets both paths and tests read them back after saving. Each Open overwrites them,
        /// so they always name the files of the most recently opened window.
        /// </summary>
        private string leftFile, rightFile;

        /// <summary>
        /// The Rules folder that ships beside QuadaNor.exe (copied beside this assembly) is put
        /// beside the test host too, which is the program's Application.StartupPath here.
        /// </summary>
        static ResultsJobsTests()
        {
            // The static constructor runs once for the class. Each file keeps its path relative to
            // Rules: Substring(from.Length + 1) drops the source folder and the separator after
            // it, so "<base>\Rules\a\b.nfb" becomes "a\b.nfb". Copying with overwrite replaces the
            // copies left by an earlier run.
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Rules");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(Application.StartupPath, "Rules", file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
        }

        /// <summary>
        /// Each call gets its own random temporary folder, so windows never share files. The
        /// extension ext is kept on both files because the window picks its rule set from it (see
        /// RuleSet_IsChosenByTheFileExtension). Show must come before Loaded, since the window's
        /// timer starts the comparison only once the window is shown.
        /// </summary>
        private Results Open(string[] left, string[] right, string ext = ".txt")
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            leftFile = Path.Combine(dir, "left" + ext);
            rightFile = Path.Combine(dir, "right" + ext);
            File.WriteAllLines(leftFile, left);
            File.WriteAllLines(rightFile, right);
            Results r = new Results();
            r.TwoCompare(leftFile, rightFile);
            r.Show();
            Loaded(r);
            return r;
        }

        private static void Loaded(Results r)
        {
            // The window counts as loaded only when it reports Cancontrol and the thread in its
            // private field dt has stopped. Reload and the second windows run this thread again,
            // so their tests call Loaded again.
            Pump(() => r.Cancontrol && F<Thread>(r, "dt").ThreadState == System.Threading.ThreadState.Stopped);
        }

        private static void Pump(Func<bool> done)
        {
            // Polls done every 10 ms, pumping the message loop with DoEvents so that the window's
            // timers and marshalled callbacks run on this test thread. After 20 seconds it stops
            // waiting and the assertion fails, so a hang becomes a failed test. The final DoEvents
            // flushes messages posted in the last step.
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            Assert.True(done());
        }

        private static T F<T>(object o, string name)
        {
            // Reads an instance field, public or not, by its name on the object's runtime type. If
            // no such field exists, GetField returns null and the call throws.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            // Invokes an instance method by name. An exception thrown inside the method reaches
            // the test wrapped in a TargetInvocationException, and a name with several overloads
            // throws AmbiguousMatchException.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Answers the next modal dialog (a message box) with result.
        /// </summary>
        private static System.Windows.Forms.Timer Answer(Form owner, DialogResult result)
        {
            // The timer ticks every 100 ms, including while a modal loop is running. It sets
            // DialogResult on the first modal form other than owner, which ends that ShowDialog,
            // and then stops itself so only one dialog is answered. The open forms are copied with
            // ToList because closing a form changes Application.OpenForms during the loop. The
            // timer is returned so the caller can stop it when no dialog appeared.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f != owner && f.Modal) { t.Stop(); f.DialogResult = result; }
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Closes the window, answering No to the save prompt.
        /// </summary>
        private static void Close(Results r)
        {
            // The answering timer must be started before Close, because the save prompt is modal
            // and Close does not return until it is answered. When nothing was changed no prompt
            // opens, so the timer is stopped afterwards by hand.
            System.Windows.Forms.Timer no = Answer(r, DialogResult.No);
            r.Close();
            no.Stop();
        }

        private static TreeListView L(Results r) { return F<TreeListView>(r, "TreeLeft"); }
        private static TreeListView R(Results r) { return F<TreeListView>(r, "TreeRight"); }
        private static FileColorSet Colors { get { return FileColorSet.getInstance(); } }

        /// <summary>
        /// Converts a row number into a point inside that row. It assumes a 20-pixel header and
        /// 20-pixel rows and aims 5 pixels into the row: row 1 gives y = 20 + 20 + 5 = 45. The
        /// tests use x = 30 to click the copy arrow and x = 100 to click the line text.
        /// </summary>
        private static MouseEventArgs RowClick(int row, int x)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, 20 + row * 20 + 5, 0);
        }

        [Fact]
        public void Compare_ShowsColouredBlocksAndCharacterHighlights()
        {
            // Expected result: row 0 has the unchanged colour. Row 1 has the replace colour and a
            // character highlight (ColorIndex). The left row 3 is an empty row with the None
            // colour, facing the right's added line with the Add colour. The status label counts 2
            // blocks.
            Results r = Open(Left, Right);

            Assert.Equal(5, L(r).Nodes.Count);
            Assert.Equal(5, R(r).Nodes.Count);
            Assert.Equal(Colors.BackgroundColor_Nochange2, L(r).Nodes[0].BackColor);
            Assert.Equal(Colors.BackgroundColor_Replace2, L(r).Nodes[1].BackColor);
            Assert.NotNull(L(r).Nodes[1].SubItems[0].ColorIndex);
            Assert.Equal(Colors.BackgroundColor_None2, L(r).Nodes[3].BackColor);
            Assert.Equal(Colors.BackgroundColor_Add2, R(r).Nodes[3].BackColor);
            Assert.Equal("载入完毕 (2 处差异段)", F<ToolStripStatusLabel>(r, "toolStripStatusLabel1").Text);
            Close(r);
        }

        [Fact]
        public void ShowDifferentAndSame_FoldTheOtherLines_ShowAllUnfolds()
        {
            // One line is replaced at index 3 and the right side adds two lines at the end, so the
            // full aligned view has 8 rows. The test expects 5 rows after ShowDifferent, 7 after
            // ShowSame and 8 after ShowAll. The toolbar button must also check the matching menu
            // item.
            Results r = Open(new[] { "1", "2", "3", "old", "4", "5" }, new[] { "1", "2", "3", "new", "4", "5", "6", "7" });

            F<ToolStripButton>(r, "ShowDifferent").PerformClick();
            Assert.Equal(5, L(r).Nodes.Count);
            Assert.True(F<ToolStripMenuItem>(r, "显示不同ToolStripMenuItem").Checked);
            F<ToolStripButton>(r, "ShowSame").PerformClick();
            Assert.Equal(7, L(r).Nodes.Count);
            F<ToolStripButton>(r, "ShowAll").PerformClick();
            Assert.Equal(8, L(r).Nodes.Count);
            Close(r);
        }

        [Fact]
        public void NextAndPreviousDifference_SelectAChangedLine()
        {
            Results r = Open(Left, Right);

            // Both navigation buttons must leave the selection on a coloured row, never on an
            // unchanged one.
            F<ToolStripButton>(r, "NextBlock").PerformClick();
            Assert.NotEqual(Colors.BackgroundColor_Nochange2, L(r).SelectedNode.BackColor);
            F<ToolStripButton>(r, "PreBlock").PerformClick();
            Assert.NotEqual(Colors.BackgroundColor_Nochange2, L(r).SelectedNode.BackColor);
            Close(r);
        }

        [Fact]
        public void Ruler_DrawsTheBlocksAndAClickScrollsThePanes()
        {
            // 200 lines with only index 180 changed. On the ruler the block's mark is placed at
            // 180 * (Height - 35) / 201 + 24 in integer arithmetic; with a height of 235 that is
            // 180 * 200 / 201 + 24 = 179 + 24 = 203. The ruler is painted into a bitmap of the
            // same size so its pixels can be read without the screen.
            string[] many = Enumerable.Range(1, 200).Select(i => "line " + i).ToArray();
            string[] changed = many.Select((s, i) => i == 180 ? "changed" : s).ToArray();
            Results r = Open(many, changed);
            Panel ruler = F<Panel>(r, "panel3");

            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ruler.Width, ruler.Height))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                Call(r, "panel3_Paint", ruler, new PaintEventArgs(g, ruler.ClientRectangle));
                int y = 180 * (ruler.Height - 35) / 201 + 24;
                Assert.Equal(Colors.FontColor_Replace2.ToArgb(), bmp.GetPixel(10, y).ToArgb());
            }
            // A press near the bottom of the ruler must scroll the left pane down and move the
            // right pane to the same scroll value.
            Call(r, "panel3_MouseDown", ruler, new MouseEventArgs(MouseButtons.Left, 1, 10, ruler.Height - 20, 0));
            Assert.True(L(r).vscrollBar.Value > 0);
            Assert.Equal(L(r).vscrollBar.Value, R(r).vscrollBar.Value);
            Close(r);
        }

        [Fact]
        public void ArrowClick_CopiesTheLineToTheOtherSide_UndoAndRedoReplayIt()
        {
            // Every pane text carries one leading space in front of the file's line, as all the
            // text assertions in this file expect. Clicking the arrow on left row 1 copies the
            // left line over the right one. Undo brings the right text back and Redo replays the
            // copy.
            Results r = Open(Left, Right);

            Call(r, "TreeLeft_MouseClick", L(r), RowClick(1, 30));
            Assert.Equal(" the quick brown fox jumps", R(r).Nodes[1].SubItems[0].Text);
            F<ToolStripSplitButton>(r, "UndoToolButton").PerformButtonClick();
            Assert.Equal(" the quick brown cat jumps", R(r).Nodes[1].SubItems[0].Text);
            F<ToolStripSplitButton>(r, "RedoToolButton").PerformButtonClick();
            Assert.Equal(" the quick brown fox jumps", R(r).Nodes[1].SubItems[0].Text);
            Close(r);
        }

        [Fact]
        public void ClickOnALine_EditsItInPlace_EnterInsertsALineOnBothSides()
        {
            // A click on row 2 opens the txtNode editor over it with the row's text. Enter writes
            // the text back and adds a line on both sides (5 to 6 rows). Enter on the last row
            // (index 5) adds another one (7 rows).
            Results r = Open(Left, Right);
            TextBox editor = F<TextBox>(r, "txtNode");

            Call(r, "TreeLeft_NodeMouseClick", L(r), L(r).Nodes[2]);
            Assert.True(editor.Visible);
            Assert.Equal(" gamma", editor.Text);
            editor.Text = " GAMMA";
            Call(r, "txtNode_KeyDown", editor, new KeyEventArgs(Keys.Return));
            Assert.Equal(" GAMMA", L(r).Nodes[2].SubItems[0].Text);
            Assert.Equal(6, L(r).Nodes.Count);
            Assert.Equal(6, R(r).Nodes.Count);

            Call(r, "TreeLeft_NodeMouseClick", L(r), L(r).Nodes[5]);
            Call(r, "txtNode_KeyDown", editor, new KeyEventArgs(Keys.Return));
            Assert.Equal(7, L(r).Nodes.Count);
            Close(r);
        }

        [Fact]
        public void DraggedLines_AreBlankedByBackspace_AndSavedOnCloseWhenTheUserSaysYes()
        {
            // Pressing on row 0 and releasing on row 1 selects both rows, and Backspace blanks
            // them. Saving on close with Yes writes the blanks as empty lines without the leading
            // space. It writes 4 lines, not 5, so the empty padding row opposite the added line is
            // left out of the file.
            Results r = Open(Left, Right);

            Call(r, "TreeLeft_MouseDown", L(r), RowClick(0, 100));
            Call(r, "TreeLeft_MouseMove", L(r), RowClick(1, 100));
            Call(r, "TreeLeft_MouseUp", L(r), RowClick(1, 100));
            Call(r, "TreeLeft_KeyDown", L(r), new KeyEventArgs(Keys.Back));
            Assert.Equal(" ", L(r).Nodes[0].SubItems[0].Text);
            Assert.Equal(" ", L(r).Nodes[1].SubItems[0].Text);

            System.Windows.Forms.Timer yes = Answer(r, DialogResult.Yes);
            r.Close();
            yes.Stop();
            Assert.Equal(new[] { "", "", "gamma", "delta" }, File.ReadAllLines(leftFile));
        }

        [Fact]
        public void EscapeCloses_WithoutChangesNoPrompt()
        {
            Results r = Open(Left, Right);
            // 0x100 is WM_KEYDOWN. Escape must close the window without a prompt when nothing
            // changed; no answering timer is set here, so a prompt would block the test. The
            // window may be disposed or only hidden afterwards.
            Message msg = Message.Create(r.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);

            Call(r, "ProcessCmdKey", msg, Keys.Escape);
            Assert.True(r.IsDisposed || !r.Visible);
        }

        [Fact]
        public void CutCopyPasteDelete_WorkOnTheSelectedLines()
        {
            // Pressing on right row 2 and moving to row 3, then clicking row 3, selects rows 2 and
            // 3. Copy puts each row's shown text followed by CRLF on the clipboard. Cut blanks
            // both rows, Paste at row 0 puts the copied text there, and the delete menu item
            // blanks row 0 again.
            Results r = Open(Left, Right);
            Call(r, "TreeRight_MouseDown", R(r), RowClick(2, 100));
            Call(r, "TreeRight_MouseMove", R(r), RowClick(3, 100));
            Call(r, "TreeRight_NodeMouseClick", R(r), R(r).Nodes[3]);

            F<ToolStripButton>(r, "copy").PerformClick();
            Assert.Equal(" gamma\r\n added line\r\n", Clipboard.GetText());
            F<ToolStripButton>(r, "CutButton").PerformClick();
            Assert.Equal(" ", R(r).Nodes[2].SubItems[0].Text);
            Assert.Equal(" ", R(r).Nodes[3].SubItems[0].Text);
            Call(r, "TreeRight_MouseDown", R(r), RowClick(0, 100));
            R(r).SelectedNode = R(r).Nodes[0];
            F<ToolStripButton>(r, "Paste").PerformClick();
            Assert.StartsWith(" gamma", R(r).Nodes[0].SubItems[0].Text);
            F<ToolStripMenuItem>(r, "删除ToolStripMenuItem").PerformClick();
            Assert.Equal(" ", R(r).Nodes[0].SubItems[0].Text);
            Close(r);
        }

        [Fact]
        public void Isolate_SeparatesALineFromItsPartner_UndoJoinsThemAgain()
        {
            // Isolate keeps the left line at row 1 facing a blank, and pushes its right partner
            // down to row 2, so there are 6 rows. Undo joins them again into 5 rows.
            Results r = Open(Left, Right);
            L(r).SelectedNode = L(r).Nodes[1];

            F<ToolStripButton>(r, "IsolatetoolStripButton1").PerformClick();
            Assert.Equal(6, L(r).Nodes.Count);
            Assert.Equal(" the quick brown fox jumps", L(r).Nodes[1].SubItems[0].Text);
            Assert.Equal(" ", R(r).Nodes[1].SubItems[0].Text);
            Assert.Equal(" the quick brown cat jumps", R(r).Nodes[2].SubItems[0].Text);
            F<ToolStripSplitButton>(r, "UndoToolButton").PerformButtonClick();
            Assert.Equal(5, L(r).Nodes.Count);
            Assert.Equal(" the quick brown cat jumps", R(r).Nodes[1].SubItems[0].Text);
            Close(r);
        }

        [Fact]
        public void LineUp_MovesTheClickedLineToFaceTheSelectedOne()
        {
            // x is at a different row on each side. rightLine is the 1-based row of x on the
            // right. Clicking that row opens its editor and the line-up button then waits for a
            // left row. Clicking the left x must add as many rows as the two positions differ and
            // leave both x rows at the same index. Saving both sides must write the files
            // unchanged, because the added padding rows are never written.
            Results r = Open(new[] { "a", "b", "c", "x" }, new[] { "a", "x", "b", "c" });
            int before = L(r).Nodes.Count;
            int rightLine = R(r).Nodes.Cast<TreeListNode>().First(n => n.SubItems[0].Text == " x").Index + 1;
            TreeListNode leftX = L(r).Nodes.Cast<TreeListNode>().First(n => n.SubItems[0].Text == " x");
            Call(R(r), "OnMouseDown", RowClick(rightLine - 1, 100));
            Call(R(r), "OnMouseClick", RowClick(rightLine - 1, 100));   // the row editor opens on the right x
            F<ToolStripButton>(r, "compareSorttoolStripButton2").PerformClick();

            Call(L(r), "OnMouseDown", RowClick(leftX.Index, 100));
            Call(L(r), "OnMouseClick", RowClick(leftX.Index, 100));
            Assert.Equal(before + Math.Abs(leftX.Index + 1 - rightLine), L(r).Nodes.Count);
            Assert.Equal(leftX.Index, R(r).Nodes.Cast<TreeListNode>().First(n => n.SubItems[0].Text == " x").Index);
            F<ToolStripButton>(r, "保存文件1toolStripButton1").PerformClick();
            F<ToolStripButton>(r, "保存文件2toolStripButton1").PerformClick();
            Assert.Equal(new[] { "a", "b", "c", "x" }, File.ReadAllLines(leftFile));
            Assert.Equal(new[] { "a", "x", "b", "c" }, File.ReadAllLines(rightFile));
            Close(r);
        }

        [Fact]
        public void SaveButton_WritesTheSideBackToItsFile()
        {
            Results r = Open(Left, Right);

            Call(r, "TreeLeft_MouseClick", L(r), RowClick(1, 30));
            F<ToolStripButton>(r, "保存文件2toolStripButton1").PerformClick();
            Assert.Equal(new[] { "alpha", "the quick brown fox jumps", "gamma", "added line", "delta" }, File.ReadAllLines(rightFile));
            Close(r);
        }

        [Fact]
        public void SaveButton_WithAutoRecognise_WritesTheFileInTheEncodingItWasReadIn()
        {
            // The file bytes are kept as written by WriteAllLines. With automatic recognition on,
            // saving the unchanged left side must write back exactly those bytes, in the encoding
            // the file was read in. The finally block turns the setting off again, so later tests
            // use the default encoding.
            Results r = Open(Left, Right);
            byte[] read = File.ReadAllBytes(leftFile);
            SomeElseSet.getInstance().IsAutoRecognize = true;   // 自动识别
            try { F<ToolStripButton>(r, "保存文件1toolStripButton1").PerformClick(); }
            finally { SomeElseSet.getInstance().IsAutoRecognize = false; }
            Assert.Equal(read, File.ReadAllBytes(leftFile));
            Close(r);
        }

        [Fact]
        public void Reload_ReadsTheFilesAgain()
        {
            // The right file is overwritten with the left content. The reload must re-read both
            // files, giving 4 rows and 0 blocks, and Loaded waits for the reload's comparison
            // thread.
            Results r = Open(Left, Right);
            File.WriteAllLines(rightFile, Left);

            F<ToolStripMenuItem>(r, "重载对比ToolStripMenuItem").PerformClick();
            Loaded(r);
            Assert.Equal(4, R(r).Nodes.Count);
            Assert.Equal("载入完毕 (0 处差异段)", F<ToolStripStatusLabel>(r, "toolStripStatusLabel1").Text);
            Close(r);
        }

        [Fact]
        public void FindButton_OpensTheDialogWhoseSearchSelectsTheLine()
        {
            // The button must open a Find dialog owned by the window. Searching the right side
            // (右边) for "delta" must select the right row whose text is "5:", the row number of
            // that line.
            Results r = Open(Left, Right);

            F<ToolStripButton>(r, "FindOrReplace").PerformClick();
            Find dialog = r.OwnedForms.OfType<Find>().Single();
            r.Find("delta", "右边", false, true, false, false);
            Assert.Equal("5:", R(r).SelectedNode.Text);
            dialog.Close();
            Close(r);
        }

        [Fact]
        public void Report_WritesTheHtmlPage()
        {
            // The report is written under StartupPath\Report before the browser is launched, so a
            // missing browser (Win32Exception) does not stop the check. The newest page by write
            // time is taken, because earlier runs leave pages behind.
            Results r = Open(Left, Right);
            string reportDir = Path.Combine(Application.StartupPath, "Report");

            try { F<ToolStripButton>(r, "BrowserInAssociation").PerformClick(); }
            catch (System.ComponentModel.Win32Exception) { }   // no browser on this machine
            string page = Directory.GetFiles(reportDir, "*.html").OrderBy(File.GetLastWriteTime).Last();
            Assert.Contains("the quick brown cat jumps", File.ReadAllText(page));
            Close(r);
        }

        [Fact]
        public void ThreeWayReport_WritesEachRowsOwnStatusPair()
        {
            // This test needs no window. The Report gets two status lists and three text objects.
            // WriteRep writes Rules\Report_3.xml, in which each Status element must pair row i of
            // the first list (P_AStatus) with row i of the second (A_CStatus).
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "a", "b" });
            DifferenceEngine.DiffList_TextFile text = new DifferenceEngine.DiffList_TextFile(file);
            Report rp = new Report(new System.Collections.ArrayList { "DeleteSource", "Replace" },
                new System.Collections.ArrayList { "DeleteSource", "NoChange" }, text, text, text);
            rp.WriteRep("p.txt", "a.txt", "c.txt");
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            xml.Load(Path.Combine(Application.StartupPath, "Rules", "Report_3.xml"));
            Assert.Equal(new[] { "DeleteSource/DeleteSource", "Replace/NoChange" }, xml.SelectNodes("//Status").Cast<System.Xml.XmlElement>()
                .Select(s => s["P_AStatus"].InnerText + "/" + s["A_CStatus"].InnerText));
        }

        [Fact]
        public void Reload_OfAFileThatCannotBeReadShowsAMessage()
        {
            // With the left file deleted, the reload must show a message. The timer stops itself
            // only after answering a dialog, so Enabled being false proves that one was shown.
            Results r = Open(Left, Right);
            File.Delete(leftFile);
            System.Windows.Forms.Timer ok = Answer(r, DialogResult.OK);
            F<ToolStripMenuItem>(r, "重载对比ToolStripMenuItem").PerformClick();
            Loaded(r);
            Assert.False(ok.Enabled);   // the message box was shown and answered
            ok.Stop();
            Close(r);
        }

        [Fact]
        public void CompareFunction_OpensASecondWindowOnTheFunction()
        {
            // The two .cs files differ only in the body line a++ versus a--. Clicking left row 4
            // puts the row editor and focus on that line. Compare-function must open a second
            // Results on the enclosing method: 4 rows (header, brace, body, brace), with the body
            // at row 2 holding the pane's leading space plus the file's 8 spaces. The second
            // window is the only other open Results.
            string[] code = { "class A", "{", "    public void Run(int a)", "    {", "        a++;", "    }", "}" };
            string[] code2 = code.Select(s => s.Replace("a++", "a--")).ToArray();
            Results r = Open(code, code2, ".cs");
            Call(L(r), "OnMouseDown", RowClick(4, 100));
            Call(L(r), "OnMouseClick", RowClick(4, 100));   // the row editor opens on the left line and has the focus

            F<ToolStripButton>(r, "compareFucntiontoolStripButton2").PerformClick();
            Results second = Application.OpenForms.OfType<Results>().Single(f => f != r);
            Loaded(second);
            Assert.Equal(4, L(second).Nodes.Count);
            Assert.Equal("         a++;", L(second).Nodes[2].SubItems[0].Text);
            Assert.Equal("         a--;", R(second).Nodes[2].SubItems[0].Text);
            Close(second);
            Close(r);
        }

        [Fact]
        public void CompareSelection_OpensASecondWindowOnTheSelectedLines()
        {
            // Rows 1 and 2 are selected on both sides. The second window must compare only those
            // lines: 2 rows, the fox/cat line marked as replaced and gamma as unchanged.
            Results r = Open(Left, Right);
            foreach (TreeListView tree in new[] { L(r), R(r) })
            {
                tree.Nodes[1].Selected = true;   // Ctrl+click on lines 2 and 3 of each side
                tree.Nodes[2].Selected = true;
            }

            F<ToolStripMenuItem>(r, "对比选中代码ToolStripMenuItem").PerformClick();
            Results second = Application.OpenForms.OfType<Results>().Single(f => f != r);
            Loaded(second);
            Assert.Equal(2, L(second).Nodes.Count);
            Assert.Equal(Colors.BackgroundColor_Replace2, L(second).Nodes[0].BackColor);
            Assert.Equal(Colors.BackgroundColor_Nochange2, L(second).Nodes[1].BackColor);
            Close(second);
            Close(r);
        }

        [Fact]
        public void LockButton_KeepsTheSideFromBeingEdited()
        {
            // Locking the right side flips the tooltip to 解锁. An arrow copy onto it must then be
            // refused with a message, answered OK here, and leave the right text as it was.
            // Unlocking flips the tooltip back.
            Results r = Open(Left, Right);
            ToolStripButton lockRight = F<ToolStripButton>(r, "锁定文件2toolStripButton1");

            lockRight.PerformClick();
            Assert.Equal("解锁", lockRight.ToolTipText);
            System.Windows.Forms.Timer ok = Answer(r, DialogResult.OK);   // 右边文件处于锁定状态
            Call(r, "TreeLeft_MouseClick", L(r), RowClick(1, 30));
            ok.Stop();
            Assert.Equal(" the quick brown cat jumps", R(r).Nodes[1].SubItems[0].Text);
            lockRight.PerformClick();
            Assert.Equal("锁定", lockRight.ToolTipText);
            Close(r);
        }

        [Fact]
        public void RuleSet_IsChosenByTheFileExtension()
        {
            // The rule set is chosen by extension: .cs checks C_Rules. In a new .txt window
            // Txt_Rules is checked and C_Rules is not.
            Results r = Open(Left, Right, ".cs");
            Assert.True(F<ToolStripMenuItem>(r, "C_Rules").Checked);
            Close(r);
            r = Open(Left, Right, ".txt");
            Assert.True(F<ToolStripMenuItem>(r, "Txt_Rules").Checked);
            Assert.False(F<ToolStripMenuItem>(r, "C_Rules").Checked);
            Close(r);
        }

        [Fact]
        public void SettingsDialog_SavesToRulesAndTheNextCompareUsesIt()
        {
            // The two lines differ only in case. The timer waits until the FileCompareSet dialog
            // is open, turns on IgnoreCaps, empties the tab width and presses OK;
            // PerformButtonClick does not return until the dialog has closed. The settings are
            // saved to the two .nfb files, and after a reload row 0 must count as unchanged.
            Results r = Open(new[] { "Hello World" }, new[] { "hello world" });
            string someElse = Path.Combine(Application.StartupPath, "Rules", "SomeElseSet.nfb");
            string rule = Path.Combine(Application.StartupPath, "Rules", "Rule_Txt.nfb");
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 100 };
            ok.Tick += delegate
            {
                FileCompareSet set = Application.OpenForms.OfType<FileCompareSet>().FirstOrDefault();
                if (set == null) return;
                ok.Stop();
                F<CheckBox>(set, "IgnoreCaps").Checked = true;
                // An emptied tab width keeps the stored one, and the rest is still saved.
                F<TextBox>(set, "TabsNum").Text = "";
                F<Button>(set, "OK").PerformClick();
            };
            ok.Start();
            try
            {
                F<ToolStripSplitButton>(r, "FileCompareSetButton").PerformButtonClick();
                Assert.True(File.Exists(someElse));
                Assert.True(File.Exists(rule));
                F<ToolStripMenuItem>(r, "重载对比ToolStripMenuItem").PerformClick();
                Loaded(r);
                Assert.Equal(Colors.BackgroundColor_Nochange2, L(r).Nodes[0].BackColor);
            }
            finally
            {
                // The finally block deletes the written settings files and replaces the rule
                // singleton, so later tests compare with default rules again.
                ok.Stop();
                File.Delete(someElse);
                File.Delete(rule);
                File.Delete(Path.Combine(Application.StartupPath, "Rules", "FileColorSet.nfb"));
                CompareRule._compareRule = new CompareRule();
                Close(r);
            }
        }
    }
}
