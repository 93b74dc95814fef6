/*
 * Implements the two-pane comparison results window. The TreeListView panes TreeLeft and TreeRight
 * show the two files line by line, and one floating TextBox, txtNode, is laid over whichever pane
 * is being edited. Mouse handlers turn pixel positions into 20-pixel rows, keep a drag anchor in
 * muiltClickLine and store the range in each tree's SelectionStartLine and SelectionEndLine;
 * Backspace on a tree blanks that range. Edits in the TextBox are committed through SaveNodeEdit,
 * which adds each change to the shared UndoRedoAll store and sets bChangeLeft or bChangeRight.
 * TwoCompare sets up the gr generator that the Enter handler and both save paths call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using CompateTreeEffect.Forms;
using MT;


namespace QuadaNor
{
    public partial class Results : Form
    {
        /// <summary>
        /// Comparison generator, created fresh by TwoCompare; the Enter handler and both save paths
        /// call into it to update the difference start and to recolour mismatched lines.
        /// </summary>
        private Genarate gr;
        private Thread dt;
        /// <summary>
        /// Built in the constructor around FileCompareSetButton after the rule settings are loaded;
        /// TwoCompare asks it to check the source file's type name.
        /// </summary>
        private ExtenAsscosiateRules exar;
        /// <summary>
        /// Current comparison mode. TwoCompare sets it to Status.TwoCompare, and first re-shows the
        /// form when the previous mode was neither TwoCompare nor None.
        /// </summary>
        public Status status;
        /// <summary>
        /// Cleared by TwoCompare at the start of every new comparison.
        /// </summary>
        public bool Cancontrol;
        private string lvSourceName;
        private string lvDestinationName;
        private Panel anchor_panel1;
        private TextBox anchor_textBox1;
        private Label anchor_lbl1;
        private PictureBox anchor_pictureBox1;
        private PictureBox anchor_pictureBox2;
        private Label anchor_lblSubject;
        private Label anchor_lblTime;
        private Label anchor_lblUser;
        private PictureBox picAnchor;
        private TreeListView TreeLeft;
        private TreeListView TreeRight;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 保存文件3ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem 编辑ToolStripMenuItem;
        private ToolStripMenuItem 剪切ToolStripMenuItem;
        private ToolStripMenuItem 复制ToolStripMenuItem;
        private ToolStripMenuItem 粘贴ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem 视图ToolStripMenuItem;
        private ToolStripMenuItem 重载对比ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStrip toolStrip1;
        private ToolStripButton copy;
        private ToolStripButton CutButton;
        private ToolStripButton Paste;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSplitButton FileCompareSetButton;
        private ToolStripMenuItem C_Rules;
        private ToolStripMenuItem Vb_Rules;
        private ToolStripMenuItem Java_Rules;
        private ToolStripMenuItem DelphiSource_Rules;
        private ToolStripMenuItem DelphiForms_Rules;
        private ToolStripMenuItem Html_Rules;
        private ToolStripMenuItem Xml_Rules;
        private ToolStripMenuItem Python_Rules;
        private ToolStripMenuItem Csv_Rules;
        private ToolStripMenuItem RegistryDump_Rules;
        private ToolStripMenuItem Txt_Rules;
        private ToolStripMenuItem EverythingElse;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripButton FindOrReplace;
        private ToolStripButton NextBlock;
        private ToolStripButton PreBlock;
        private Panel panel1;
        private StatusStrip statusStrip1;
        private Panel panel2;
        private Panel panel4;
        private System.Windows.Forms.Timer timer1;
        private ImageList iconFolder;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;
        private TextBox txtRightPath;
        private TextBox txtLeftPath;
        private Label lblRightPath;
        private Label lblLeftPath;
        private SplitContainer splitContainer1;
        public Panel panel3;
        private ToolStrip toolStrip3;
        private ToolStripButton 锁定文件2toolStripButton1;
        private ToolStrip toolStrip2;
        private ToolStripButton 锁定文件1toolStripButton1;
        private ImageList lockImage;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 复制ToolStripMenuItem1;
        private ToolStripMenuItem 粘贴ToolStripMenuItem1;
        private ToolStripMenuItem 复制到ToolStripMenuItem;
        private ToolStripMenuItem 插入到ToolStripMenuItem;
        private ToolStripMenuItem 复制整段到ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Panel panel6;
        private Panel panel5;
        private TextBox txtEditLeft;
        private TextBox txtEditRight;
        private ToolStripButton 保存文件2toolStripButton1;
        private ToolStripButton 保存文件1toolStripButton1;
        private ToolStripButton 打开文件目录1toolStripButton1;
        private ToolStripButton 打开文件目录2toolStripButton1;
        private ToolStripButton ShowAll;
        private ToolStripButton ShowDifferent;
        private ToolStripButton ShowSame;
        private ToolStripMenuItem 查找ToolStripMenuItem;
        private ToolStripMenuItem 剪切ToolStripMenuItem1;
        private ToolStripMenuItem 显示所有ToolStripMenuItem;
        private ToolStripMenuItem 显示相同ToolStripMenuItem;
        private ToolStripMenuItem 显示不同ToolStripMenuItem;
        private ToolStripMenuItem 上一个变化ToolStripMenuItem;
        private ToolStripMenuItem 下一个变化ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem 保存ToolStripMenuItem1;
        private ToolStripMenuItem 另存为ToolStripMenuItem1;
        private ToolStripStatusLabel toolstriplblChangeInfo;
        private SplitContainer splitContainer2;
        private ImageList imageList1;
        private ToolStripMenuItem 对比该函数ToolStripMenuItem;
        private ToolStripMenuItem 对比选中代码ToolStripMenuItem;
        private ToolStripMenuItem 添加锚点ToolStripMenuItem;
        private ToolStripButton 打开右边文件toolStripButton2;
        private ToolStripButton 打开左边文件toolStripButton1;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 孤立ToolStripMenuItem;
        private ToolStripMenuItem 排列ToolStripMenuItem;
        private ToolStripMenuItem 查找ToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton IsolatetoolStripButton1;
        private ToolStripButton compareSorttoolStripButton2;
        private ToolStrip toolStrip4;
        private ToolStripButton NextBlock2;
        private ToolStripButton PreBlock2;
        private ToolStripSeparator toolStripSeparator13;
        private PathAbbreviate pa = new PathAbbreviate();
        private MT.CurtainForm myCurtain = null;
        public string MergeMapPath = "";
        string LineString = "";

        /// <summary>
        /// Source file's last write time as yyyy-MM-dd HH:mm:ss text, filled by TwoCompare together
        /// with the length fields below.
        /// </summary>
        string lvSourceLastWriteTime = "";
        string lvDestinationLastWriteTime = "";
        long lvSourceLength = 0;
        long lvDestinationLength = 0;

        public bool onUndo = false;
        public bool onUndo1 = false;
        public bool Loading = false;
        /// <summary>
        /// Shared undo/redo store: each committed single-line edit or multi-line blanking adds one
        /// entry here, followed by a call to EnableUndoRedo.
        /// </summary>
        UndoRedoAll undoredoall = new UndoRedoAll();

        private bool bEscCloseEnable = true;
        private bool bSaveSelfPath = true;
        private string leftSavePath = "";
        private string rightSavePath = "";
        private bool bEditSelectedEnable = true;
        private bool bEditBottomEnable = true;
        private bool bShowSpace = false;
        /// <summary>
        /// Set when the left pane's text is altered by an edit, an insert or a deletion;
        /// bChangeRight is the right-pane counterpart.
        /// </summary>
        private bool bChangeLeft = false;
        private bool bChangeRight = false;
        /// <summary>
        /// Floating editor shared by both panes. Its Parent chooses the pane, Tag holds the 1-based
        /// line being edited (null when none), and an AccessibleDescription of "New" marks an
        /// inserted line so that its commit is recorded as INSERT rather than EDIT.
        /// </summary>
        private TextBox txtNode = null;
        /// <summary>
        /// True while the left button is held after a press inside the floating editor;
        /// txtNode_MouseMove extends the selection only then.
        /// </summary>
        private bool muiltTxtDown = false;
        /// <summary>
        /// True between a left press and the release on either tree, and drives drag selection in
        /// the tree MouseMove handlers.
        /// </summary>
        private bool muiltTreeDown = false;
        /// <summary>
        /// Anchor line of the current drag; the selection spans from here to the line under the
        /// pointer.
        /// </summary>
        private int muiltClickLine = 0;
        private Color treeBackColor = Color.White;
        private Color treeForeColor = Color.Black;
        private string oldEditLeft = "";
        private string oldEditRight = "";
        private Dictionary<string, PictureBox> dcPicAnchor = new Dictionary<string, PictureBox>();
        private IContainer components = null;
        private ToggleColumnHeader toggleColumnHeader1 = new ToggleColumnHeader();
        private ToggleColumnHeader toggleColumnHeader1a = new ToggleColumnHeader();
        private ToggleColumnHeader toggleColumnHeader2 = new ToggleColumnHeader();
        private ToggleColumnHeader toggleColumnHeader4 = new ToggleColumnHeader();
        private ToggleColumnHeader toggleColumnHeader4a = new ToggleColumnHeader();
        private ToggleColumnHeader toggleColumnHeader5 = new ToggleColumnHeader();

        public Results()
        {
            InitializeComponent();
            // Layout is suspended and resumed around panel1, so the controls built by
            // InitializeComponent are laid out before the settings load.
            this.SuspendLayout();

            panel1.SuspendLayout();
            panel1.PerformLayout();
            panel1.ResumeLayout(false);
            this.PerformLayout();
            this.ResumeLayout(false);


            // Settings are loaded before exar is built and before ShowEncoding and
            // InitializeButtonFalse run; later code reads the colours through
            // FileColorSet.getInstance.
            CompareRule.Load();
            SomeElseSet.Load();
            FileColorSet.Load();
            exar = new ExtenAsscosiateRules(FileCompareSetButton);
            ShowEncoding();         //显示当前编码模式
            InitializeButtonFalse();//初始化按钮状态
        }
        /// <summary>
        /// 比较结果界面载入
        /// </summary> 
        private void Results_Load(object sender, EventArgs e)
        {
            //创建文本框，用于在添加行时，实现编辑功能
            this.txtNode = new TextBox();
            // The editor is created here with no parent; later handlers attach it to a pane by
            // setting Parent. It shares contextMenuStrip1, so the same context menu appears while
            // editing.
            this.txtNode.BorderStyle = BorderStyle.FixedSingle;
            this.txtNode.ContextMenuStrip = this.contextMenuStrip1;
            this.txtNode.KeyDown += new KeyEventHandler(txtNode_KeyDown);
            this.txtNode.MouseDown += new MouseEventHandler(txtNode_MouseDown);
            this.txtNode.MouseUp += new MouseEventHandler(txtNode_MouseUp);
            this.txtNode.MouseMove += new MouseEventHandler(txtNode_MouseMove);
            // A null Tag means no line is under edit; the Enter and Backspace handlers commit only
            // when Tag is set.
            this.txtNode.Tag = null;
            FormResize();
        }

        /// <summary>
        /// Text of the last edited line before it was overwritten, set by both save paths just
        /// before they record the undo entry.
        /// </summary>
        string text_old = "";

        List<int> colorIndex_old = null;
        List<int> colorValue_old = null;

        /// <summary>
        /// 添加行时删除选中行
        /// </summary>
        private void DeleteSelectioLine(TreeListView tree)
        {
            if (tree.SelectionStartLine != 0 && tree.SelectionEndLine != 0 && tree.SelectionStartLine != tree.SelectionEndLine)
            {
                int[] line = new int[tree.SelectionEndLine - tree.SelectionStartLine + 1];//存储删除的行号
                string[] text_old = new string[line.Length];//存储删除的文本
                string[] text_new = new string[line.Length];//存储删除的文本
                int j = 0;
                for (int i = tree.SelectionStartLine; i <= tree.SelectionEndLine; i++)
                {
                    line[j] = i;//1、保存行号
                    // Line numbers are mapped to nodes through Public.FindParentNode, so the loop
                    // works on the selected line numbers rather than on node indexes.
                    TreeListNode node = Public.FindParentNode(i, tree);
                    text_old[j] = node.SubItems[0].Text;//2、存储被删除行的文本
                    text_new[j] = "";
                    // Rows are kept and set to a single space with no colour runs, so both panes
                    // keep the same row count and stay aligned.
                    node.SubItems[0].Text = " ";//3、不完全删除，仅将选中行文本全变成空格
                    node.SubItems[0].ColorIndex = null;//4、仅将文本变为空格
                    node.SubItems[0].ColorValue = null;//5、仅将文本变为空格
                    j++;
                }

                // The whole range becomes a single EDITMORE undo entry, so one undo restores every
                // blanked line; the colours are taken from the first selected node.
                TreeListNode node1 = Public.FindParentNode(tree.SelectionStartLine, tree);

                undoredoall.AddPra("EDITMORE", tree, line, text_old, text_new,
                    node1.SubItems[0].ColorIndex, node1.SubItems[0].ColorValue, node1.BackColor, node1.ForeColor, "删除多行");
                EnableUndoRedo();
                tree.Invalidate();
                if (tree == TreeLeft) bChangeLeft = true; else bChangeRight = true;
            }
        }

        private void TreeRight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                // Backspace blanks the right pane's selection only while the right lock button's
                // tooltip reads 锁定; with any other tooltip text the pane is left unchanged.
                if (锁定文件2toolStripButton1.ToolTipText == "锁定")
                {
                    DeleteSelectioLine(this.TreeRight);
                }
            }
        }
        private void TreeLeft_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                // Same rule as the right pane, gated by the left lock button's tooltip.
                if (锁定文件1toolStripButton1.ToolTipText == "锁定")
                {
                    DeleteSelectioLine(this.TreeLeft);
                }
            }
        }

        private void TreeLeft_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends drag selection; TreeLeft_MouseMove stops extending the range once this is
            // false.
            muiltTreeDown = false;
        }
        private void TreeLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A new left press drops any multi-line range in both panes before a fresh anchor
                // is set.
                ClearSelectionLine();

                // Rows are 20 pixels high below a 20-pixel strip, offset by the scroll value. For
                // example, e.Y 65 with scroll 40 gives (65 - 20 + 40) / 20 = 4, which
                // Public.FindLine then converts; a result below 1 ends the handler.
                int Line = (e.Y - 20 + TreeLeft.vscrollBar.Value) / 20;
                int Real = Public.FindLine(Line, TreeLeft);
                if (Real < 1) return;

                // When compare-sort is pending, the right pane's selected node text, such as
                // "12:", loses its last character and is parsed as a line number. InsertBlankLines
                // is then called with the pane holding the larger number first, and nothing is
                // inserted when both numbers match.
                if (TreeLeft.BCompareSort)
                {
                    string TxtRightLineNum = this.TreeRight.SelectedNode.Text;
                    int RightLine = Convert.ToInt32(TxtRightLineNum.Substring(0, TxtRightLineNum.Length - 1));

                    if (RightLine > Real)
                    {
                        InsertBlankLines(TreeRight, TreeLeft, RightLine, Real);

                    }
                    else if (RightLine < Real)
                    {
                        InsertBlankLines(TreeLeft, TreeRight, Real, RightLine);
                    }
                    // Compare-sort acts on one click only.
                    TreeLeft.BCompareSort = false;
                }
                // This line becomes the drag anchor for TreeLeft_MouseMove.
                muiltClickLine = Real;
                muiltTreeDown = true;
            }
        }

        private void TreeLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (muiltTreeDown)
            {
                int mclick = 0;
                // mclick is the editor's line. A null Tag leaves it at 0, which no reachable line
                // equals, because lines below 1 return first.
                if (txtNode.Tag != null)
                {
                    mclick = (int)(txtNode.Tag);
                }
                int Line = (e.Y - 20 + TreeLeft.vscrollBar.Value) / 20;
                int Real = Public.FindLine(Line, TreeLeft);
                if (Real < 1) return;
                // Staying on the editor's own line does nothing, so pressing inside the edited row
                // does not start a range.
                if (mclick == Real) return;
                // Dragging onto another line hides the editor and commits its text first, as
                // INSERT when the editor was opened for a new line.
                if (txtNode.Visible)
                {
                    txtNode.Visible = false;
                    if (this.txtNode.AccessibleDescription == "New")
                        SaveNodeEdit(true);
                    else
                        SaveNodeEdit(false);
                }
                TreeListNode exthis = Public.FindParentNode(Real, TreeLeft);
                // Start is the smaller of the anchor and the current line, whichever way the
                // pointer moved.
                if (Real > muiltClickLine)
                {
                    TreeLeft.SelectionStartLine = muiltClickLine;
                    TreeLeft.SelectionEndLine = Real;
                }
                else
                {
                    TreeLeft.SelectionEndLine = muiltClickLine;
                    TreeLeft.SelectionStartLine = Real;
                }

                // Within 20 pixels of the bottom edge the pane scrolls down by 20 (one row in the
                // row formula), clamped to Maximum, and the scroll handler is called to apply it.
                // The top edge scrolls up the same way, floored at 0.
                if (e.Y > TreeLeft.Height - 20)
                {
                    TreeLeft.vscrollBar.Value = Math.Min(TreeLeft.vscrollBar.Value + 20, TreeLeft.vscrollBar.Maximum);
                    TreeLeft_vscrollBar_Scroll(TreeLeft, null);
                }
                if (e.Y < 20)
                {
                    if (TreeLeft.vscrollBar.Value >= 20)
                    {
                        TreeLeft.vscrollBar.Value -= 20;
                    }
                    else
                    {
                        TreeLeft.vscrollBar.Value = 0;
                    }
                    TreeLeft_vscrollBar_Scroll(TreeLeft, null);
                }
                // The node under the pointer becomes the pane's selected node while dragging.
                TreeLeft.SelectedNode = exthis;
            }
        }
        private void TreeRight_MouseMove(object sender, MouseEventArgs e)
        {
            // Mirror of TreeLeft_MouseMove for the right pane, using the same shared anchor and
            // the same editor line.
            if (muiltTreeDown)
            {
                int mclick = 0;
                if (txtNode.Tag != null)
                {
                    mclick = (int)(txtNode.Tag);
                }
                int Line = (e.Y - 20 + TreeRight.vscrollBar.Value) / 20;
                int Real = Public.FindLine(Line, TreeRight);
                if (Real < 1) return;
                if (mclick == Real) return;
                if (txtNode.Visible)
                {
                    txtNode.Visible = false;
                    if (this.txtNode.AccessibleDescription == "New")
                        SaveNodeEdit(true);
                    else
                        SaveNodeEdit(false);
                }
                TreeListNode exthis = Public.FindParentNode(Real, TreeRight);
                if (Real > muiltClickLine)
                {
                    TreeRight.SelectionStartLine = muiltClickLine;
                    TreeRight.SelectionEndLine = Real;
                }
                else
                {
                    TreeRight.SelectionEndLine = muiltClickLine;
                    TreeRight.SelectionStartLine = Real;
                }

                // Same edge auto-scroll as the left pane, 20 per step.
                if (e.Y > TreeRight.Height - 20)
                {
                    TreeRight.vscrollBar.Value = Math.Min(TreeRight.vscrollBar.Value + 20, TreeRight.vscrollBar.Maximum);
                    TreeRight_vscrollBar_Scroll(TreeLeft, null);
                }
                if (e.Y < 20)
                {
                    if (TreeRight.vscrollBar.Value >= 20)
                    {
                        TreeRight.vscrollBar.Value -= 20;
                    }
                    else
                    {
                        TreeRight.vscrollBar.Value = 0;
                    }
                    TreeRight_vscrollBar_Scroll(TreeLeft, null);
                }
                TreeRight.SelectedNode = exthis;
            }
        }

        private void TreeRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ClearSelectionLine();

                int Line = (e.Y - 20 + TreeRight.vscrollBar.Value) / 20;
                int Real = Public.FindLine(Line, TreeRight);
                if (Real < 1) return;

                // Compare-sort pairing in the other direction: the left pane's selected line is
                // parsed from its text, and the pane with the larger line number is passed first
                // to InsertBlankLines.
                if (TreeRight.BCompareSort)
                {
                    string TxtRightLineNum = TreeLeft.SelectedNode.Text;
                    int LeftLine = Convert.ToInt32(TxtRightLineNum.Substring(0, TxtRightLineNum.Length - 1));

                    if (LeftLine > Real)
                    {
                        InsertBlankLines(TreeLeft, TreeRight, LeftLine, Real);
                    }
                    else if (LeftLine < Real)
                    {
                        InsertBlankLines(TreeRight, TreeLeft, Real, LeftLine);
                    }
                    TreeRight.BCompareSort = false;
                }
                // Anchor for drag selection in TreeRight_MouseMove.
                muiltClickLine = Real;
                muiltTreeDown = true;
            }
        }

        private void TreeRight_MouseUp(object sender, MouseEventArgs e)
        {
            muiltTreeDown = false;
        }



        private void txtNode_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends a drag that began inside the editor.
            muiltTxtDown = false;//按下标认为false
        }
        private void txtNode_MouseMove(object sender, MouseEventArgs e)
        {

            if (muiltTxtDown)
            {
                TreeListView tree = TreeLeft;
                // The pane is found from the editor's Parent name; any name other than treeRight
                // falls back to the left pane.
                if (this.txtNode.Parent.Name == "treeRight")
                {
                    tree = TreeRight;
                }
                // Selection starts only once the pointer leaves the editor above or below it;
                // moving inside the editor does nothing here.
                if (e.Y > txtNode.Height || e.Y < 0)
                {
                    if (txtNode.Visible)
                    {
                        txtNode.Visible = false;
                        if (this.txtNode.AccessibleDescription == "New")
                            SaveNodeEdit(true);
                        else
                            SaveNodeEdit(false);
                    }


                    // e.Y is relative to the editor, so the editor's top is added before the usual
                    // row formula. For example, an editor at Y 100 with e.Y 25 and scroll 0 gives
                    // (100 + 25 - 20) / 20 = 5.
                    int Line = (txtNode.Location.Y + e.Y - 20 + tree.vscrollBar.Value) / 20;
                    int Real = Public.FindLine(Line, tree);
                    if (Real < 1) return;
                    TreeListNode exthis = Public.FindParentNode(Real, tree);
                    // Leaving below the editor makes the anchor the start of the range; leaving
                    // above makes it the end.
                    if (e.Y > txtNode.Height)
                    {
                        tree.SelectionStartLine = muiltClickLine;
                        tree.SelectionEndLine = Real;
                    }
                    else
                    {
                        tree.SelectionEndLine = muiltClickLine;
                        tree.SelectionStartLine = Real;
                    }

                    // Auto-scroll uses the pointer's position within the pane, and the tree's Name
                    // picks which pane's scroll handler is called.
                    if (txtNode.Location.Y + e.Y > tree.Height - 20)
                    {
                        tree.vscrollBar.Value = Math.Min(tree.vscrollBar.Value + 20, tree.vscrollBar.Maximum);
                        if (tree.Name == "treeLeft")
                        {
                            TreeLeft_vscrollBar_Scroll(TreeLeft, null);
                        }
                        else
                        {
                            TreeRight_vscrollBar_Scroll(TreeLeft, null);
                        }
                    }
                    if (txtNode.Location.Y + e.Y < 20)
                    {
                        if (tree.vscrollBar.Value >= 20)
                        {
                            tree.vscrollBar.Value -= 20;
                        }
                        else
                        {
                            tree.vscrollBar.Value = 0;
                        }
                        if (tree.Name == "treeLeft")
                        {
                            TreeLeft_vscrollBar_Scroll(TreeLeft, null);
                        }
                        else
                        {
                            TreeRight_vscrollBar_Scroll(TreeLeft, null);
                        }
                    }
                    tree.SelectedNode = exthis;
                }
            }
        }

        private void txtNode_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListView tree = TreeLeft;
            if (this.txtNode.Parent.Name == "treeRight")
            {
                tree = TreeRight;
            }

            // A press inside the editor sets the drag anchor from the editor's row, using the same
            // offset formula as the move handler.
            int Line = (txtNode.Location.Y + e.Y - 20 + tree.vscrollBar.Value) / 20;
            int Real = Public.FindLine(Line, tree);
            if (Real < 1) return;
            muiltClickLine = Real;
            muiltTxtDown = true;
        }

        /// <summary>
        /// 清楚多行选择
        /// </summary>
        private void ClearSelectionLine()
        {
            // Zero start and end is the no-selection state tested by DeleteSelectioLine; both
            // panes are repainted so the highlight disappears.
            TreeLeft.SelectionStartLine = 0;
            TreeLeft.SelectionEndLine = 0;
            TreeRight.SelectionStartLine = 0;
            TreeRight.SelectionEndLine = 0;
            TreeLeft.Invalidate();
            TreeRight.Invalidate();
        }
        /// <summary>
        /// 响应边添加边编辑功能
        /// </summary>
        private void txtNode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)//如果是回车键
            {
                // Tag + 1 is computed before the null test. Convert.ToInt32 turns a null Tag into
                // 0, so with no line under edit the new line is 1.
                int lin = System.Convert.ToInt32(txtNode.Tag) + 1;//取得插入行的行标

                if (txtNode.Tag != null)
                {
                    // The pending text is saved before any rows shift: as INSERT for a line opened
                    // by an earlier Enter, as EDIT otherwise.
                    if (this.txtNode.AccessibleDescription == "New")
                        SaveNodeEdit(true);
                    else
                        SaveNodeEdit(false);
                }
                TreeListView exTreeNodeList = this.TreeLeft;
                TreeListView exTreeNodeList2 = this.TreeRight;
                // The editor's pane receives the real new line and the other pane a placeholder.
                if (this.txtNode.Parent.Name == "treeRight")
                {
                    exTreeNodeList = this.TreeRight;
                    exTreeNodeList2 = this.TreeLeft;
                }
                TreeListNode exNode = Public.FindParentNode(lin, exTreeNodeList);
                // The other pane's row is found through the matching node, so the placeholder
                // lands on the paired row and both panes keep equal row counts.
                TreeListNode exNode3 = Public.FindMatchNode(exNode, exTreeNodeList2);
                TreeListNode exNode1 = new TreeListNode(lin + ":");
                exNode1.SubItems.Add("");
                exNode1.UseItemStyleForSubItems = true;
                // The new row uses the Ignore3 colours and the placeholder the None2 colours from
                // FileColorSet.
                exNode1.BackColor = FileColorSet.getInstance().BackgroundColor_Ignore3;
                exNode1.ForeColor = FileColorSet.getInstance().FontColor_Ignore3;
                exNode1.ImageIndex = -1;
                exNode1.SelectedImageIndex = exNode1.ImageIndex;
                InsertLine(exTreeNodeList, exNode, lin, exNode1);
                TreeListNode exNode2 = new TreeListNode(lin + ":");
                exNode2.SubItems.Add("");
                exNode2.UseItemStyleForSubItems = true;
                exNode2.BackColor = FileColorSet.getInstance().BackgroundColor_None2;
                exNode2.ForeColor = FileColorSet.getInstance().FontColor_None2;
                exNode2.ImageIndex = -1;
                exNode2.SelectedImageIndex = exNode1.ImageIndex;
                InsertLine(exTreeNodeList2, exNode3, lin, exNode2);

                exNode1.Selected = true;
                exTreeNodeList.SelectedNode = exNode1;
                exTreeNodeList2.Invalidate();
                exTreeNodeList.Invalidate();


                // The editor moves down one 20-pixel row onto the new line (for example, from Y
                // 140 to 160). It starts with one space and is marked New, so its commit is
                // recorded as INSERT.
                txtNode.Text = " ";
                txtNode.Tag = lin;
                txtNode.AccessibleDescription = "New";
                int left = this.txtNode.Location.X;
                int top = this.txtNode.Location.Y + 20;
                txtNode.Location = new Point(left, top);
                txtNode.BackColor = exNode1.BackColor;
                txtNode.ForeColor = exNode1.ForeColor;
                txtNode.Parent = exTreeNodeList;
                txtNode.Focus();
                txtNode.Select(txtNode.Text.Length, 0);

                txtNode.Visible = true;

                // gr.UpdateDifferentStart receives the inserted line number only after both panes
                // hold their new rows.
                gr.UpdateDifferentStart(lin, true);

                if (exTreeNodeList == TreeLeft) bChangeLeft = true; else bChangeRight = true;

                return;
            }

            //backspace下删除行
            if (e.KeyCode == Keys.Back)
            {
                string txt = txtNode.Text;
                // Backspace on an empty editor commits it and moves editing to the previous line;
                // while text remains, the key edits normally.
                if (txt.Length < 1)
                {
                    if (txtNode.Tag != null)
                    {
                        if (this.txtNode.AccessibleDescription == "New")
                            SaveNodeEdit(true);
                        else
                            SaveNodeEdit(false);
                    }
                    TreeListView tree = TreeLeft;
                    TreeListView anotherTree = TreeRight;
                    if (this.txtNode.Parent.Name == "treeRight")
                    {
                        tree = TreeRight;
                        anotherTree = TreeLeft;
                    }
                    int Line = System.Convert.ToInt32(txtNode.Tag) - 1;
                    if (Line > 0)
                    {
                        TreeListNode exTreeNode = Public.FindParentNode(Line, tree);
                        tree.SelectedNode = exTreeNode;

                        // The previous line opens with a trailing space and the caret at the end,
                        // and is marked Replace so its commit is an EDIT; the editor moves up 20
                        // pixels to that row.
                        txtNode.Text = exTreeNode.SubItems[0].Text + " ";
                        txtNode.Tag = Line;
                        txtNode.AccessibleDescription = "Replace";
                        int left = this.txtNode.Location.X;
                        int top = this.txtNode.Location.Y - 20;
                        txtNode.Location = new Point(left, top);
                        txtNode.BackColor = exTreeNode.BackColor;
                        txtNode.ForeColor = exTreeNode.ForeColor;
                        txtNode.Parent = tree;
                        txtNode.Focus();
                        txtNode.Select(txtNode.Text.Length, 0);
                        txtNode.Visible = true;
                    }
                    if (tree == TreeLeft) bChangeLeft = true; else bChangeRight = true;
                }
            }
        }
        /// <summary>
        /// 保存编辑内容 第一行
        /// </summary>
        private void SaveEditShowAll(TreeListView tree, TreeListView anotherTree, int line, string SX)//在显示所有行时调用
        {
            // With all rows shown, line N is node index N - 1 in both panes, so the same index
            // gives the paired row. Nothing is recorded when the text is unchanged.
            if (tree.Nodes[line - 1].SubItems[0].Text != txtNode.Text)
            {
                text_old = tree.Nodes[line - 1].SubItems[0].Text;
                tree.Nodes[line - 1].SubItems[0].Text = txtNode.Text;
                if (tree.Nodes[line - 1].SubItems[0].Text !=
                    anotherTree.Nodes[line - 1].SubItems[0].Text)
                {
                    // Paired rows that now differ are recoloured with the CharCompare2 colours
                    // through gr.MatchColor.
                    gr.MatchColor(tree.Nodes[line - 1], anotherTree.Nodes[line - 1],
                        FileColorSet.getInstance().FontColor_CharCompare2,
                        FileColorSet.getInstance().BackgroundColor_CharCompare2);
                }
                // The undo entry stores the line, the old and new text and the row colours. Its
                // label is 编辑行 for EDIT, and 插入行 plus the new text for INSERT.
                undoredoall.AddPra(SX, tree,
                    line,
                    text_old, txtNode.Text,
                    tree.Nodes[line - 1].BackColor, tree.Nodes[line - 1].ForeColor,
                    SX == "EDIT" ? "编辑行" : "插入行" + txtNode.Text);
                EnableUndoRedo();
                if (tree == TreeLeft) bChangeLeft = true; else bChangeRight = true;
            }
        }
        /// <summary>
        /// 保存编辑内容 第二行
        /// </summary>
        private void SaveEditHide(TreeListView tree, TreeListView anotherTree, int line, string SX)//在隐藏相同行时调用
        {
            //line是理论行，需要转换成显示行
            TreeListNode exNode = Public.FindParentNode(line, tree);


            // With identical rows hidden, node indexes no longer match line numbers, so the row is
            // found through Public.FindParentNode and its partner through Public.FindMatchNode.
            if (exNode.SubItems[0].Text != txtNode.Text)
            {
                TreeListNode exNodeMatch = Public.FindMatchNode(exNode, anotherTree);
                text_old = exNode.SubItems[0].Text;
                exNode.SubItems[0].Text = txtNode.Text;
                if (exNode.SubItems[0].Text != exNodeMatch.SubItems[0].Text)
                {
                    gr.MatchColor(exNode, exNodeMatch,
                       FileColorSet.getInstance().FontColor_CharCompare2,
                       FileColorSet.getInstance().BackgroundColor_CharCompare2);
                }
                // Unlike SaveEditShowAll, the label is always 编辑行 plus the text, while SX still
                // records EDIT or INSERT.
                undoredoall.AddPra(SX, tree,
                    line,
                    text_old, txtNode.Text,
                    exNode.BackColor, exNode.ForeColor, "编辑行" + txtNode.Text);
                EnableUndoRedo();
                if (tree == TreeLeft) bChangeLeft = true; else bChangeRight = true;
            }
        }

        /// <summary>
        /// 保存对节点的编辑内容
        /// </summary>
        private void SaveNodeEdit(bool bNewNode)
        {
            // The editor's pane and the ShowAll button decide which save path runs; an editor with
            // no parent, or with any other parent name, saves nothing.
            string sx = bNewNode ? "INSERT" : "EDIT";

            if (txtNode.Parent != null && txtNode.Parent.Name == "treeLeft")
            {
                // Precondition: Tag holds a boxed int line number, because unboxing a null Tag
                // throws.
                int line = (int)txtNode.Tag;
                if (ShowAll.Checked)
                {
                    SaveEditShowAll(TreeLeft, TreeRight, line, sx);
                }
                else
                {
                    SaveEditHide(TreeLeft, TreeRight, line, sx);
                }
            }
            else if (txtNode.Parent != null && txtNode.Parent.Name == "treeRight")
            {
                int line = (int)txtNode.Tag;
                if (ShowAll.Checked)
                {
                    SaveEditShowAll(TreeRight, TreeLeft, line, sx);
                }
                else
                {
                    SaveEditHide(TreeRight, TreeLeft, line, sx);
                }
            }
        }



        /// <summary>
        /// 两个文件进行对比
        /// </summary>
        /// <param name="SourceName">源路径</param>
        /// <param name="DestinationName">目标路径</param>
        public void TwoCompare(string SourceName, string DestinationName)
        {
            // Paths, last write times and lengths of both files are kept in fields.
            // FileInfo.Length throws FileNotFoundException for a path that does not exist, so both
            // files must exist.
            lvSourceName = SourceName;
            lvDestinationName = DestinationName;

            FileInfo fi = new FileInfo(SourceName);
            lvSourceLastWriteTime = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
            lvSourceLength = fi.Length;

            fi = new FileInfo(DestinationName);
            lvDestinationLastWriteTime = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
            lvDestinationLength = fi.Length;

            // The file-type rules are chosen from the source path only.
            exar.CheckFileTypeName(SourceName);
            InitializeFolderCompareComponent();
            // When coming from another comparison mode, the form is hidden and shown again before
            // it is reused.
            if (status != Status.TwoCompare && status != Status.None)
            {
                this.Hide();
                this.Show();
            }
            Cancontrol = false;
            // Each comparison gets a new generator wired to both panes and to panel3, and both
            // panes are emptied before timer1 is started.
            gr = null;
            gr = new TwoCompare(SourceName, DestinationName);
            gr.getThis(this);
            gr.lvSource = TreeLeft;
            gr.lvDestination = TreeRight;
            gr.panel2 = panel3;
            TreeLeft.Nodes.Clear();
            TreeRight.Nodes.Clear();
            timer1.Enabled = true;
            status = Status.TwoCompare;

            FormResize();

            // Button and menu states are reset last, after status is TwoCompare and the panes are
            // wired.
            InitializeButtontrue();//初始化按钮状态
            UnLockEnable(SourceName, DestinationName);
            MenuStripButtonStateChange(TreeRight);
            ToolsButtonEnable(false, TreeRight);
        }
    }
}
