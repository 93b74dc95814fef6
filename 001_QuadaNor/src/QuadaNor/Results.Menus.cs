/*
 * Handles the toolbar, menu and context-menu events of the Results form, which shows two
 * line-numbered TreeListView panes side by side (TreeLeft and TreeRight) plus an inline txtNode
 * text box. Delete, cut, copy and paste act on txtNode while it is visible, and otherwise on
 * whichever tree has focus, working on either a multi-line selection range or the single selected
 * node. Every tree edit records an entry in undoredoall through AddPra, then changes the row text
 * and marks that side dirty through bChangeLeft or bChangeRight. UpdateUI_Redo replays a recorded
 * entry according to its kind string and recolors each touched row against its matching row in the
 * other tree. The remaining handlers toggle the view mode, close the form on Escape, save a pane's
 * text to a file and step undo or redo.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using CompateTreeEffect.Forms;
using CompateTreeEffect.Domain;

namespace QuadaNor
{
    public partial class Results : Form
    {
        #region 语种切换

        #endregion

        #region 事件函数

        #region 1.ToolBar

        #region  空间树
        /// <summary>
        /// Keeps the three toolbar buttons and the three menu items in step, so that exactly one
        /// mode is checked in each set, and then calls gr.ShowAll. The Sort branch of UpdateUI_Redo
        /// also calls this handler directly with null arguments to force the all-lines view.
        /// </summary>
        private void ShowAll_Click(object sender, EventArgs e)
        {
            this.ShowAll.Checked = true;
            this.ShowDifferent.Checked = false;
            this.ShowSame.Checked = false;
            this.显示所有ToolStripMenuItem.Checked = true;
            this.显示不同ToolStripMenuItem.Checked = false;
            this.显示相同ToolStripMenuItem.Checked = false;
            gr.ShowAll();
        }

        /// <summary>
        /// Follows the same exclusive-check pattern as ShowAll_Click, but checks the "different"
        /// pair before calling gr.ShowDiff.
        /// </summary>
        private void ShowDifferent_Click(object sender, EventArgs e)
        {
            this.ShowAll.Checked = false;
            this.ShowDifferent.Checked = true;
            this.ShowSame.Checked = false;
            this.显示所有ToolStripMenuItem.Checked = false;
            this.显示不同ToolStripMenuItem.Checked = true;
            this.显示相同ToolStripMenuItem.Checked = false;
            gr.ShowDiff();
        }

        /// <summary>
        /// Follows the same exclusive-check pattern, but checks the "same" pair before calling
        /// gr.ShowSame.
        /// </summary>
        private void ShowSame_Click(object sender, EventArgs e)
        {

            this.ShowAll.Checked = false;
            this.ShowDifferent.Checked = false;
            this.ShowSame.Checked = true;
            this.显示所有ToolStripMenuItem.Checked = false;
            this.显示不同ToolStripMenuItem.Checked = false;
            this.显示相同ToolStripMenuItem.Checked = true;
            gr.ShowSame();
        }
        #endregion

        #region 菜单栏:选项功能

        private void 选项ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }
        #region [内部函数] 应用选项

        /// <summary>
        /// Copies seven option values into form fields in a single call. Within these handlers,
        /// ProcessCmdKey reads bEscCloseEnable to decide whether Escape closes the form.
        /// </summary>
        internal void SetNoneSaveOption(bool bEscCloseEnable, bool bSaveSelfPath,
                            string leftSavePath, string rightSavePath, bool bEditSelectedEnable,
                            bool bEditBottomEnable, bool bShowSpace)
        {
            this.bEscCloseEnable = bEscCloseEnable;
            this.bSaveSelfPath = bSaveSelfPath;
            this.leftSavePath = leftSavePath;
            this.rightSavePath = rightSavePath;
            this.bEditSelectedEnable = bEditSelectedEnable;
            this.bEditBottomEnable = bEditBottomEnable;
            this.bShowSpace = bShowSpace;
        }
        #endregion
        /// <summary>
        /// 捕获键盘事件，激活辅助功能
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // These are the Win32 message codes for an ordinary key press and for a key pressed
            // with Alt or F10 held (system key). Both are checked, so that Escape is caught
            // whichever kind of message carries it.
            const int WM_KEYDOWN = 0X100;
            const int WM_SYSKEYDOWN = 0X104;
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                // Escape closes the form only while the option set through SetNoneSaveOption
                // allows it. Other keys fall through unchanged.
                if (bEscCloseEnable)
                {
                    switch (keyData)
                    {
                        case Keys.Escape:
                            Close();
                            break;
                    }
                }
            }
            // The base handler still runs after Close(), and its result is returned. This method
            // therefore never marks the key as handled by itself.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 拖放功能
        private void TreeLeft_DragDrop(object sender, DragEventArgs e)
        {
            string filePath;
            filePath = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
        }

        /// <summary>
        /// Offers a Link effect only when the dragged data is in file-drop format. Any other data
        /// gets None, so Windows Forms shows the no-drop cursor and does not raise DragDrop for it.
        /// </summary>
        private void TreeLeft_DragEnter(object sender, DragEventArgs e)
        {
 			if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void TreeRight_DragDrop(object sender, DragEventArgs e)
        {
            string filePath;
            filePath = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
        }

        /// <summary>
        /// Uses the same rule as TreeLeft_DragEnter: file drops are accepted as Link, and
        /// everything else is refused.
        /// </summary>
        private void TreeRight_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        #endregion

        #region 右键菜单
        /// <summary>
        /// Deletes text without removing rows. In the inline editor it cuts out the selected
        /// characters. In a focused tree it blanks either the selected line range or the selected
        /// node, recording an undo step each time.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string text_old = "";
            // While the inline editor is visible, deleting changes only its selected characters.
            // The tree is not touched and no undo entry is added.
            if (txtNode.Visible)
            {
                text_old=" "+txtNode.SelectedText;
                txtNode.Text = txtNode.Text.Remove(txtNode.SelectionStart, txtNode.SelectionLength);
            }
            else
            {
                TreeListView tree = null;
                // TreeRight is tested after TreeLeft, so if both report focus the right tree wins.
                // If neither is focused, tree stays null and nothing happens.
                if (TreeLeft.Focused)
                    tree = TreeLeft;
                if (TreeRight.Focused)
                    tree = TreeRight;
                if (tree != null)
                {
                    if (tree.SelectionStartLine != 0 && tree.SelectionEndLine != 0 && tree.SelectionStartLine != tree.SelectionEndLine)
                    {
                        int[] lineNums = new int[tree.SelectionEndLine - tree.SelectionStartLine + 1];
                        string[] text_olds = new string[lineNums.Length];
                        string[] text_news = new string[lineNums.Length];
                        int m = 0;
                        for (int i = tree.SelectionStartLine; i <= tree.SelectionEndLine; i++)
                        {
                            lineNums[m] = i;
                            // Each line number in the range is turned into its row through
                            // Public.FindParentNode. The old text is saved in text_olds before the
                            // row is blanked, so that undo and redo can restore or reapply it.
                            TreeListNode node = Public.FindParentNode(i, tree);
                            text_olds[m] = node.SubItems[0].Text;
                            text_news[m] = "";
                          
                            // The row keeps existing but its text becomes a single space, and its
                            // per-character coloring is cleared. Line numbering in both trees
                            // therefore stays aligned after a delete.
                            node.SubItems[0].Text = " ";
                            node.SubItems[0].ColorIndex = null;
                            node.SubItems[0].ColorValue = null;
                            m++;
                        }
                        // The colors stored with an EDITMORE entry are taken from the first line
                        // of the range alone. They are not recorded for each line.
                        TreeListNode lvI0 = Public.FindParentNode(tree.SelectionStartLine, tree);
                        undoredoall.AddPra("EDITMORE", tree, lineNums, text_olds, text_news, lvI0.SubItems[0].ColorIndex, lvI0.SubItems[0].ColorValue, lvI0.BackColor, lvI0.ForeColor, "删除多行");
                        EnableUndoRedo();
                        tree.Invalidate();
                    }
                    else
                    {
                        if (tree.SelectedNode == null)
                            return;
                        // Node text holds the line number followed by one trailing character. For
                        // example, "115:" drops its last character to give 115. Convert.ToInt32
                        // throws if the remaining text is not a number.
                        int lineNum = Convert.ToInt32(tree.SelectedNode.Text.Substring(0, tree.SelectedNode.Text.Length - 1));
                        text_old = tree.SelectedNode.SubItems[0].Text;

                        if (txtNode.Visible)
                        {
                            txtNode.Visible = false;
                        }
                        // The undo entry is added before the node is changed, so it captures the
                        // old text together with the current back and fore colors. The new text
                        // recorded is " ", the same value written just below.
                        undoredoall.AddPra("EDIT", tree, lineNum, text_old, " ", tree.SelectedNode.BackColor, tree.SelectedNode.ForeColor, "编辑行" + text_old);
                        EnableUndoRedo();
                        tree.SelectedNode.SubItems[0].Text = " ";
                        tree.SelectedNode.SubItems[0].ColorIndex = null;
                        tree.SelectedNode.SubItems[0].ColorValue = null;
                        tree.Invalidate();
                    }
                    // Any tree other than TreeLeft counts as the right side when the dirty flag is
                    // set.
                    if (tree == TreeLeft) bChangeLeft = true; else bChangeRight = true;
                }
            }
        }

        /// <summary>
        /// Works like the delete handler, but the removed text is gathered and placed on the
        /// clipboard at the end. The undo entry for a single line is labelled as a cut rather than
        /// as an edit.
        /// </summary>
        private void 剪切ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string text_old = "";
            if (txtNode.Visible)
            {
                 // In the inline-editor case, the clipboard text is the selected characters with a
                 // single leading space added.
                 text_old=" "+txtNode.SelectedText;
               txtNode.Text=txtNode.Text.Remove(txtNode.SelectionStart,txtNode.SelectionLength);
            }
            else
            {
                TreeListView tree = null;
                if (TreeLeft.Focused)
                    tree = TreeLeft;
                if (TreeRight.Focused)
                    tree = TreeRight;
                if (tree != null)
                {
                    if (tree.SelectionStartLine != 0 && tree.SelectionEndLine != 0 && tree.SelectionStartLine != tree.SelectionEndLine)
                    {
                        int[] lineNums = new int[tree.SelectionEndLine - tree.SelectionStartLine + 1];
                        string[] text_olds = new string[lineNums.Length];
                        string[] text_news = new string[lineNums.Length];
                        int m = 0;
                        System.Text.StringBuilder b = new System.Text.StringBuilder();
                        for (int i = tree.SelectionStartLine; i <= tree.SelectionEndLine; i++)
                        {
                            lineNums[m] = i;
                            TreeListNode node = Public.FindParentNode(i, tree);
                            // Each line is followed by "\r\n", including the last one. For
                            // example, lines "a" and "b" become "a\r\nb\r\n" on the clipboard.
                            b.Append(node.SubItems[0].Text+"\r\n");
                            text_olds[m] = node.SubItems[0].Text;
                            text_news[m] = "";
                           
                            node.SubItems[0].Text = " ";
                            node.SubItems[0].ColorIndex = null;
                            node.SubItems[0].ColorValue = null;
                            m++;
                        }
                        // The joined text replaces text_old, so the clipboard receives every line
                        // of the range and not just one of them.
                        text_old = b.ToString();
                        TreeListNode lvI0 = Public.FindParentNode(tree.SelectionStartLine, tree);
                        undoredoall.AddPra("EDITMORE", tree, lineNums, text_olds, text_news, lvI0.SubItems[0].ColorIndex, lvI0.SubItems[0].ColorValue, lvI0.BackColor, lvI0.ForeColor, "删除多行");
                        EnableUndoRedo();
                        tree.Invalidate();
                    }
                    else
                    {
                        if (tree.SelectedNode == null)
                            return;
                        int lineNum = Convert.ToInt32(tree.SelectedNode.Text.Substring(0, tree.SelectedNode.Text.Length - 1));
                        text_old = tree.SelectedNode.SubItems[0].Text;

                        if (txtNode.Visible)
                        {
                            txtNode.Visible = false;
                        }
                        undoredoall.AddPra("EDIT", tree, lineNum, text_old, " ", tree.SelectedNode.BackColor, tree.SelectedNode.ForeColor, "剪切" + text_old);
                        EnableUndoRedo();
                        tree.SelectedNode.SubItems[0].Text = " ";
                        tree.SelectedNode.SubItems[0].ColorIndex = null;
                        tree.SelectedNode.SubItems[0].ColorValue = null;
                        tree.Invalidate();
                    } 
                    if (tree == TreeLeft) bChangeLeft = true; else bChangeRight = true;
                }
             }
            // This runs on every path. When neither tree is focused and the editor is hidden,
            // text_old is still an empty string and that is what gets written.
            Clipboard.SetData(DataFormats.Text, text_old);
            EnableUndoRedo();
        }
        /// <summary>
        /// Copies the selected text without changing anything and without adding an undo entry. The
        /// range and single-node rules match the cut handler, and TreeRight is checked before
        /// TreeLeft.
        /// </summary>
        private void 复制ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string text_old="";
            if (txtNode.Visible)
            {
                text_old = " " + txtNode.SelectedText;
            }
            else
            {
                if (TreeRight.Focused)
                {
                    // Uses the same multi-line test as delete and cut: both ends must be non-zero
                    // and different. Otherwise the selected node's text is used, if there is a
                    // selected node.
                    if (TreeRight.SelectionStartLine != 0 && TreeRight.SelectionEndLine != 0 && TreeRight.SelectionStartLine != TreeRight.SelectionEndLine)
                    {
                        System.Text.StringBuilder b = new System.Text.StringBuilder();
                        for (int i = TreeRight.SelectionStartLine; i <= TreeRight.SelectionEndLine; i++)
                        {
                            TreeListNode node = Public.FindParentNode(i, TreeRight);
                            b.Append(node.SubItems[0].Text+"\r\n");
                        }
                        text_old = b.ToString();
                    }
                    else if (TreeRight.SelectedNode != null)
                    {
                        text_old = TreeRight.SelectedNode.SubItems[0].Text;
                    }
                }
                else if (TreeLeft.Focused)
                {
                    if (TreeLeft.SelectionStartLine != 0 && TreeLeft.SelectionEndLine != 0 && TreeLeft.SelectionStartLine != TreeLeft.SelectionEndLine)
                    {
                        System.Text.StringBuilder b = new System.Text.StringBuilder();
                        for (int i = TreeLeft.SelectionStartLine; i <= TreeLeft.SelectionEndLine; i++)
                        {
                            TreeListNode node = Public.FindParentNode(i, TreeLeft);
                            b.Append(node.SubItems[0].Text+"\r\n");
                        }
                        text_old = b.ToString();
                    }
                    else if (TreeLeft.SelectedNode != null)
                    {
                        text_old = TreeLeft.SelectedNode.SubItems[0].Text;
                    }
                }
            }
            // Writes whatever was gathered. This is an empty string when the editor is hidden and
            // no tree has focus.
            Clipboard.SetData(DataFormats.Text, text_old);
        }
        private void 粘贴ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Returns early when the clipboard holds no data object at all.
            IDataObject iData = Clipboard.GetDataObject();
            if (iData == null) return;
            // Data that is not plain text gives null here, and then nothing is pasted.
            string newText = (string)iData.GetData(DataFormats.Text);
            if (newText == null) return;
            // Unlike delete and cut, pasting into the editor requires it to be both visible and
            // focused. The clipboard text is inserted at the caret, and selected text is not
            // replaced.
            if (txtNode.Visible && txtNode.Focused)
            {
                txtNode.Text =txtNode.Text.Insert(txtNode.SelectionStart, newText);
            }
            else
            {
                if (TreeRight.Focused)
                {
                    if (TreeRight.SelectedNode == null)
                        return;
                    // The line number comes from the node text, for example "42:" becomes 42. The
                    // undo entry is recorded before the row text is overwritten, so it holds the
                    // previous text as the old value.
                    int lineNum = Convert.ToInt32(TreeRight.SelectedNode.Text.Substring(0, TreeRight.SelectedNode.Text.Length - 1));
                    undoredoall.AddPra("EDIT", TreeRight, lineNum, TreeRight.SelectedNode.SubItems[0].Text, newText, TreeRight.SelectedNode.BackColor, TreeRight.SelectedNode.ForeColor, "粘帖" + newText);
                    EnableUndoRedo();
                    if (txtNode.Visible)
                    {
                        txtNode.Visible = false;
                    }
                    // The whole clipboard text, including any line breaks, goes into this one row.
                    // Pasting does not spread text over several lines.
                    TreeRight.SelectedNode.SubItems[0].Text = newText;
                    bChangeRight = true;
                    // Per-character coloring is cleared because the old character-level match no
                    // longer applies to the new text.
                    TreeRight.SelectedNode.SubItems[0].ColorIndex = null;
                    TreeRight.SelectedNode.SubItems[0].ColorValue = null;
                    TreeRight.Invalidate();
                }
                else if (TreeLeft.Focused)
                {
                    if (TreeLeft.SelectedNode == null)
                        return;
                    int lineNum = Convert.ToInt32(TreeLeft.SelectedNode.Text.Substring(0, TreeLeft.SelectedNode.Text.Length - 1));
                    undoredoall.AddPra("EDIT", TreeLeft, lineNum, TreeLeft.SelectedNode.SubItems[0].Text, newText, TreeLeft.SelectedNode.BackColor, TreeLeft.SelectedNode.ForeColor, "粘帖" + newText);
                    EnableUndoRedo();
                    if (txtNode.Visible)
                    {
                        txtNode.Visible = false;
                    }
                    TreeLeft.SelectedNode.SubItems[0].Text = newText;
                    bChangeLeft = true;
                    TreeLeft.SelectedNode.SubItems[0].ColorIndex = null;
                    TreeLeft.SelectedNode.SubItems[0].ColorValue = null;
                    TreeLeft.Invalidate();
                }
            }
        }
        #endregion

        #region  FileCompareSetButton动作维持模式打开和保存
        private void FileCompareSetButton_ButtonClick(object sender, EventArgs e)
        {
            // The compare-settings dialog is shown modally over this form and is disposed when the
            // using block ends.
            using (FileCompareSet fcs = new FileCompareSet())
            {
                fcs.ShowDialog(this);
            }
        }

        private void FileCompareSetButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
        #endregion

        #endregion

        #region 1.菜单栏:文件功能

        #region 1.1 [剪切][复制][粘贴]功能

        #endregion

        #region 1.2 另存为左侧框中的内容
        private void 另存为1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog myDialog = new SaveFileDialog())
            {
                myDialog.InitialDirectory = "d:\\" ;
                // FilterIndex is 1-based, so 1 selects the first pair, "所有文件|*.*" (all files).
                // DefaultExt is added when the user types a name without an extension.
                myDialog.Filter = "所有文件|*.*|C#(.cs)|*.cs|Java Sources(.java)|*.java|C Sources(.c .h)|*.C;*.h|C++ Sources(.cpp .cxx .hpp .hxx)|*.cpp;*.cxx;*.hpp;*.hxx|W3C Sources(.htm .html .wrl .xml)|*.htm;*.html;*.wrl;*.xml|GEMBASE Sources(.dml .gem)|*.dml;*.gem|Perl Sources(.pl)|*.pl|Rexx Scripts(.cmd)|*.cmd";
                myDialog.FilterIndex = 1;
                myDialog.DefaultExt = "cs";
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so browsing here does not change relative paths elsewhere.
                myDialog.RestoreDirectory = true;
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = myDialog.FileName;
                    // The save is only attempted when the dialog returns OK. Cancel leaves
                    // everything unchanged.
                    SaveTreeText(fileName, TreeLeft);
                }
            }
        }

        #endregion

        #region 1.3 另存为右侧框中的内
        /// <summary>
        /// Same dialog setup as the left-side save, but it writes TreeRight.
        /// </summary>
        private void 另存为2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog myDialog = new SaveFileDialog())
            {
                myDialog.InitialDirectory = "d:\\";
                myDialog.Filter = "所有文件|*.*|C#(.cs)|*.cs|Java Sources(.java)|*.java|C Sources(.c .h)|*.C;*.h|C++ Sources(.cpp .cxx .hpp .hxx)|*.cpp;*.cxx;*.hpp;*.hxx|W3C Sources(.htm .html .wrl .xml)|*.htm;*.html;*.wrl;*.xml|GEMBASE Sources(.dml .gem)|*.dml;*.gem|Perl Sources(.pl)|*.pl|Rexx Scripts(.cmd)|*.cmd";
                myDialog.FilterIndex = 1;
                myDialog.DefaultExt = "cs";
                myDialog.RestoreDirectory = true;
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = myDialog.FileName;
                    SaveTreeText(fileName, TreeRight);
                }
            }
        }
        #endregion

        #region 1.4 保存框中的内容

        /// <summary>
        /// Saves the focused pane to the name stored for that side, without showing a dialog.
        /// TreeRight uses lvDestinationName and TreeLeft uses lvSourceName.
        /// </summary>
        private void 保存ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string fileName = "";
            if (TreeRight.Focused)
            {
                fileName = lvDestinationName;
            }
            else  if (TreeLeft.Focused)
            {
                fileName = lvSourceName;
            }
            // The tree passed here follows the same focus test as the name chosen above. When
            // neither tree is focused, fileName stays empty and TreeLeft is passed.
            SaveTreeText(fileName, TreeRight.Focused ? TreeRight : TreeLeft);
        }

        private void 另存为ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The default is TreeLeft, and it switches to TreeRight only when the right tree has
            // focus.
            TreeListView tree = TreeLeft;
            if (TreeRight.Focused)
            {
                tree = TreeRight;
            }
            using (SaveFileDialog myDialog = new SaveFileDialog())
            {
                myDialog.InitialDirectory = "d:\\";
                myDialog.Filter = "所有文件|*.*|C#(.cs)|*.cs|Java Sources(.java)|*.java|C Sources(.c .h)|*.C;*.h|C++ Sources(.cpp .cxx .hpp .hxx)|*.cpp;*.cxx;*.hpp;*.hxx|W3C Sources(.htm .html .wrl .xml)|*.htm;*.html;*.wrl;*.xml|GEMBASE Sources(.dml .gem)|*.dml;*.gem|Perl Sources(.pl)|*.pl|Rexx Scripts(.cmd)|*.cmd";
                myDialog.FilterIndex = 1;
                myDialog.DefaultExt = "*.cs";
                myDialog.RestoreDirectory = true;
               
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
               
                    string fileName = myDialog.FileName;
                    SaveTreeText(fileName, tree);
                }
            }
        }
        #endregion

        #region 1.5 对比报告

        #endregion

        /// <summary>
        /// Both this menu item and BrowserInAssociation_Click call gr.对比报告HTML, so the two act the
        /// same.
        /// </summary>
        private void 对比报告HTMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
             gr.对比报告HTML();
        }

        private void BrowserInAssociation_Click(object sender, EventArgs e)
        {
             gr.对比报告HTML();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 2.菜单栏:工具功能

        #region 2.1.语法着色
        private void ColorSet_Click(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region 2.2.拆分模式
        /// <summary>
        /// Re-runs FormResize whenever the splitter between the panes moves, so the layout follows
        /// the new split.
        /// </summary>
        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            FormResize();
        }
        #endregion

        #region 2.3.注释列表

        /// <summary>
        /// Forwards to the toolbar button's handler with null arguments, so the menu item and the
        /// button share one code path.
        /// </summary>
        private void 显示注释列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showAnchortoolStripButton1_Click(null, null);
        }
        #endregion

        #region 2.4.定位文件
        private void showAnchortoolStripButton1_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #endregion

        #region 4.菜单栏:浏览功能

        #region 4.2.撤销重做
        private void UndoToolButton_DropDownOpening(object sender, EventArgs e)
        {
           
        }
        private void RedoToolButton_DropDownOpening(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Performs one undo step. onUndo is true only while UpdateUI_Undo runs and is reset
        /// straight after, and then EnableUndoRedo is called to refresh the buttons.
        /// </summary>
        private void UndoToolButton_ButtonClick(object sender, EventArgs e)
        {
            onUndo = true;
            UpdateUI_Undo();
            onUndo = false;
            EnableUndoRedo();
            
        }

        /// <summary>
        /// Performs one redo step with the same onUndo bracketing as the undo button, and then
        /// calls EnableUndoRedo.
        /// </summary>
        private void RedoToolButton_ButtonClick(object sender, EventArgs e)
        {
            onUndo = true;
            UpdateUI_Redo();
            onUndo = false;
            EnableUndoRedo();
        }

        private void UndoToolButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Each drop-down item's Tag must hold a boxed int step index. Any other Tag value
            // makes this cast throw.
            int stepIndex = (int)e.ClickedItem.Tag;
            if (undoredoall.CanUndo())
            {
                int index = undoredoall.Index;
                // Undoes from the current index down to the clicked step, inclusive. For example,
                // Index 5 and a step of 3 run three undo calls. CanUndo is checked once before the
                // loop, not before each step.
                for (int i = index; i >= stepIndex; i--)
                {
                    onUndo = true;
                    UpdateUI_Undo();
                    onUndo = false;
                }
            }
            EnableUndoRedo();
        }

        private void RedoToolButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int stepIndex = (int)e.ClickedItem.Tag;
            if (undoredoall.CanRedo())
            {
                int index = undoredoall.Index;
                // Redoes from the step after the current index up to the clicked step, inclusive.
                // For example, Index 2 and a step of 4 run two redo calls, for steps 3 and 4. If
                // the clicked step is not above the index, the loop does nothing.
                for (int i = index + 1; i <= stepIndex; i++)
                {
                    onUndo = true;
                    UpdateUI_Redo();
                    onUndo = false;
                }
            }
            EnableUndoRedo();
        }
        #region [内部函数] 撤销重做

        void EnableUndoRedo()
        {
        }

        /// <summary>
        /// Advances undoredoall by one step and then applies that step's entry to the trees. The
        /// entry's propertyName selects the branch: EDIT, EDITMORE, INSERT, ISOLATE or Sort. Each
        /// branch rewrites the affected rows and repaints the trees.
        /// </summary>
        private void UpdateUI_Redo()
        {
            if (!undoredoall.CanRedo())
                return;
            undoredoall.Redo();
            // The entry is read after Redo() has moved the position, so it describes the step
            // being reapplied. A null entry stops the method without changing the trees.
            UndoRedoPra p = undoredoall.getPra();
            if (p == null)
                return;
            string propertyName = p.propertyName;
            TreeListView lv = p.tree;
            TreeListView othertree;
            // The other tree is chosen by comparing the control's Name with "treeLeft", while the
            // dirty flag below compares the reference with TreeLeft.
            if (lv.Name == "treeLeft")
                othertree = TreeRight;
            else
                othertree = TreeLeft;
            if (lv == TreeLeft) bChangeLeft = true; else bChangeRight = true;

            if (propertyName == "EDIT")
            {
                TreeListNode node = Public.FindParentNode(p.lineNum, lv);
                // The matching row in the other tree is found before the text changes, so the two
                // rows can be compared afterwards to decide how to color them.
                TreeListNode matchnode = Public.FindMatchNode(node, othertree);
                node.SubItems[0].Text = p.text_new;
                // When the texts are equal, character highlighting is removed from both rows. When
                // they differ, gr.MatchColor is given the CharCompare2 font and background colors
                // from the shared FileColorSet instance.
                if (node.SubItems[0].Text == matchnode.SubItems[0].Text)
                {
                    node.SubItems[0].ColorIndex = null;
                    node.SubItems[0].ColorValue = null;
                    matchnode.SubItems[0].ColorIndex = null;
                    matchnode.SubItems[0].ColorValue = null;
                }
                else
                {
                    gr.MatchColor(node, matchnode, FileColorSet.getInstance().FontColor_CharCompare2,
                      FileColorSet.getInstance().BackgroundColor_CharCompare2);
                }

                lv.Invalidate();
                othertree.Invalidate();

            }
            // Reapplies a multi-line edit one line at a time from the parallel lineNums and
            // text_news arrays. Each row gets the same equal-or-differ coloring as EDIT, and both
            // trees are repainted once after the loop.
            if (propertyName == "EDITMORE")
            {
                for (int i = 0; i < p.lineNums.Length; i++)
                {
                    int lineNum = p.lineNums[i];
                    string text = p.text_news[i];
                        TreeListNode node = Public.FindParentNode(lineNum, lv);
                        TreeListNode matchnode = Public.FindMatchNode(node, othertree);
                        node.SubItems[0].Text = text;
                        if (node.SubItems[0].Text == matchnode.SubItems[0].Text)
                        {
                            node.SubItems[0].ColorIndex = null;
                            node.SubItems[0].ColorValue = null;
                            matchnode.SubItems[0].ColorIndex = null;
                            matchnode.SubItems[0].ColorValue = null;
                        }
                        else
                        {
                            gr.MatchColor(node, matchnode, FileColorSet.getInstance().FontColor_CharCompare2,
                          FileColorSet.getInstance().BackgroundColor_CharCompare2);
                        }
                }
                lv.Invalidate();
                othertree.Invalidate();

            }
            // Reinserts a line on the side it was recorded for, and adds a blank shadow row at the
            // same line number in the other tree so the two panes stay aligned. The real row takes
            // the recorded colors, and the shadow row uses the None2 colors from FileColorSet.
            if (propertyName == "INSERT")
            {
                if (lv.Name == "treeLeft")
                {
                    //左树插入新节点(右树同步阴影节点)
                    //在树的指定位置插入节点后,树的节点还是按照树的开始到结束顺序就行编号
                    //(插入节点后,后面节点的编号116,117也对应插入前的编号115,116,但是它们的Text属性已经由"115"变成了"116")
                    int lineNum = p.lineNum;
                    TreeListNode parent = Public.FindParentNode(lineNum,TreeLeft);
                    TreeListNode otherNode = Public.FindMatchNode(parent, TreeRight);
                    // The new node's text is the line number plus ":", which is the same format
                    // the edit handlers parse back, for example 115 gives "115:". ImageIndex 0
                    // marks the left side here and 1 marks the right.
                    TreeListNode newNode = new TreeListNode(p.lineNum + ":");//左树一个新节点
                    newNode.SubItems.Add(p.text_new);
                    newNode.UseItemStyleForSubItems = true;
                    newNode.BackColor = p.backColor;
                    newNode.ForeColor = p.foreColor;
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = newNode.ImageIndex;
                    InsertLine(TreeLeft,parent,p.lineNum, newNode);

                    TreeListNode newNode2 = new TreeListNode(p.lineNum + ":");//右树同步一个阴影节点
                    newNode2.SubItems.Add("");
                    newNode2.UseItemStyleForSubItems = true;
                    newNode2.BackColor = FileColorSet.getInstance().BackgroundColor_None2;
                    newNode2.ForeColor = FileColorSet.getInstance().FontColor_None2;
                    newNode2.ImageIndex = 1;
                    newNode2.SelectedImageIndex = newNode2.ImageIndex;
              
                    InsertLine(TreeRight,otherNode, p.lineNum, newNode2);
                }
                else if (lv.Name == "treeRight")
                {
                    //右树插入新节点(左树同步阴影节点)
                    int lineNum = p.lineNum;
                    // For a right-side insert, the anchor row is still found in TreeLeft first and
                    // then matched across into TreeRight, so both insertions use positions that
                    // correspond.
                    TreeListNode parent = Public.FindParentNode(lineNum, TreeLeft);
                    TreeListNode otherNode = Public.FindMatchNode(parent, TreeRight);

                    TreeListNode newNode = new TreeListNode(p.lineNum + ":");
                    newNode.SubItems.Add(p.text_new);
                    newNode.UseItemStyleForSubItems = true;
                    newNode.BackColor = p.backColor;
                    newNode.ForeColor = p.foreColor;
                    newNode.ImageIndex = 1;
                    newNode.SelectedImageIndex = newNode.ImageIndex;
                    InsertLine(TreeRight, otherNode, lineNum, newNode);

                    TreeListNode newnode2 = new TreeListNode(p.lineNum + ":");
                    newnode2.SubItems.Add("");
                    newnode2.UseItemStyleForSubItems = true;
                    newnode2.BackColor = FileColorSet.getInstance().BackgroundColor_None2;
                    newnode2.ForeColor = FileColorSet.getInstance().FontColor_None2;
                    newnode2.ImageIndex = 0;
                    newnode2.SelectedImageIndex = newnode2.ImageIndex;
                    InsertLine(TreeLeft, parent, lineNum, newnode2);
                }
                // After either branch, gr.UpdateDifferentStart is told the line number and the
                // recorded bInsertNext value, and both trees are repainted.
                gr.UpdateDifferentStart(p.lineNum, p.bInsertNext);
                TreeLeft.Invalidate();
                TreeRight.Invalidate();
            }
            // The TreeLeft branch inserts the recorded text as a new left row and blanks the
            // original left row, coloring it None2. It adds a shadow row on the right and colors
            // the matching right row with the Add2 colors.
            if (propertyName == "ISOLATE")
            {
                if (lv.Name == "treeLeft")
                {
                    //左树插入新节点(右树同步阴影节点)
                    int lineNum = p.lineNum;
                    TreeListNode parent = Public.FindParentNode(lineNum, TreeLeft);
                    TreeListNode otherNode = Public.FindMatchNode(parent, TreeRight);
                    TreeListNode newNode = new TreeListNode(p.lineNum + ":");//左树一个新节点
                    newNode.SubItems.Add(p.text_new);
                    newNode.UseItemStyleForSubItems = true;
                    newNode.BackColor = p.backColor;
                    newNode.ForeColor = p.foreColor;
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = newNode.ImageIndex;
                    InsertLine(TreeLeft, parent, p.lineNum, newNode);
                    // The anchor row is blanked and recolored after the new row has been inserted
                    // next to it, so the moved text appears only in the new row.
                    parent.SubItems[0].Text = " ";
                    parent.BackColor = FileColorSet.getInstance().BackgroundColor_None2;
                    parent.ForeColor = FileColorSet.getInstance().FontColor_None2;



                    TreeListNode newNode2 = new TreeListNode(p.lineNum + ":");//右树同步一个阴影节点
                    newNode2.SubItems.Add("");
                    newNode2.UseItemStyleForSubItems = true;
                    newNode2.BackColor = FileColorSet.getInstance().BackgroundColor_None2;
                    newNode2.ForeColor = FileColorSet.getInstance().FontColor_None2;
                    newNode2.ImageIndex = 1;
                    newNode2.SelectedImageIndex = newNode2.ImageIndex;

                    InsertLine(TreeRight, otherNode, p.lineNum, newNode2);
                    otherNode.BackColor = FileColorSet.getInstance().BackgroundColor_Add2;
                    otherNode.ForeColor = FileColorSet.getInstance().FontColor_Add2;
                    
                }
                gr.UpdateDifferentStart(p.lineNum, p.bInsertNext);
                TreeLeft.Invalidate();
                TreeRight.Invalidate();
            }
            // Replays a line move. The moved line is shown as a block of Delete2-colored copies in
            // its own tree, with None2 shadow rows opposite them, and it ends with character-level
            // coloring of the line against its counterpart.
            if (propertyName == "Sort") //移动行
            {
                //如果当前是隐藏相同行,则显示相同行
                if (!ShowAll.Checked)
                {
                    ShowAll_Click(null, null);
                }
                int from = 0;
                int to = 0;
                TreeListView othertree1 = null;
                if (lv.Name == "treeLeft")
                {
                    othertree1 = TreeRight;
                    from = p.lineNum;//从150移到100
                    // The target is blankCount lines above the source. For example, lineNum 150
                    // and blankCount 50 give from 150 and to 100, which is a block of 50 rows.
                    to = p.lineNum - p.blankCount;
                    
                }
                if (lv.Name == "treeRight")
                {
                    othertree1 = TreeLeft;
                    from = p.lineNum;
                    to = p.lineNum - p.blankCount;
                    
                }

                // Both the source row and its match in the other tree are looked up before any
                // insertion, and they serve as the anchors for the two InsertLines calls.
                TreeListNode toI0 = Public.FindParentNode(from,lv);
                TreeListNode toIReference0 = Public.FindMatchNode(toI0, othertree1);

                int count = 0;

                // This branch handles upward moves, where from is greater than to. When blankCount
                // is zero or negative, the counts are not positive and the trees are left
                // unchanged.
                if (from > to)
                {
                    count = from - to;
                    //1.在原始位置增加阴影节点,在对应的other树插入产生移动的行
                    List<TreeListNode> lvIs1 = new List<TreeListNode>();
                    // Copies count rows starting at line to, keeping their line-number text and
                    // cell text and coloring them with the Delete2 colors. The copies are built
                    // first and then inserted together by InsertLines at position to.
                    int pos = to;
                    for (int i = 0; i < count; i++)
                    {
                        TreeListNode tmpI0 = Public.FindParentNode(pos, lv);
                        TreeListNode toI00 = new TreeListNode(tmpI0.Text);
                        toI00.SubItems.Add(tmpI0.SubItems[0].Text);
                        toI00.UseItemStyleForSubItems = true;
                        toI00.BackColor = FileColorSet.getInstance().BackgroundColor_Delete2;
                        toI00.ForeColor = FileColorSet.getInstance().FontColor_Delete2;
                        lvIs1.Add(toI00);
                        
                        pos++;
                    }
                    InsertLines(lv, toI0, to, lvIs1);


                    List<TreeListNode> lvIs2 = new List<TreeListNode>();
                    // Builds the same number of blank None2 shadow rows from the other tree's line
                    // texts, so both panes gain the same number of rows at the same position.
                    int pos2 = to;
                    for (int i = 0; i < count; i++)
                    {
                        TreeListNode tmpI0 = Public.FindParentNode(pos2, othertree1);
                        TreeListNode toI00 = new TreeListNode(tmpI0.Text);
                        toI00.SubItems.Add(" ");
                        toI00.UseItemStyleForSubItems = true;
                        toI00.BackColor = FileColorSet.getInstance().BackgroundColor_None2;
                        toI00.ForeColor =FileColorSet.getInstance().FontColor_None2;
                        lvIs2.Add(toI00);
                        
                        pos2++;
                    }
                    InsertLines(othertree1, toIReference0, to, lvIs2);


                    //2.修改原始节点的颜色
                    TreeListNode toI00000 = Public.FindParentNode(from,lv);
                    // The row now at line from receives the moved text from the original anchor
                    // node, and the anchor itself is blanked.
                    toI00000.SubItems[0].Text = toI0.SubItems[0].Text;
                    toI0.SubItems[0].Text = " ";
                    for (int i = from + 1; i <= from + count; i++)
                    {
                        TreeListNode lvI = Public.FindParentNode(i,lv);
                        lvI.SubItems[0].Text = " ";
                        lvI.BackColor = FileColorSet.getInstance().BackgroundColor_None2;
                        lvI.ForeColor = FileColorSet.getInstance().FontColor_None2;
                        TreeListNode lvreferenceI = Public.FindParentNode(i, othertree1);
                        lvreferenceI.BackColor = FileColorSet.getInstance().BackgroundColor_Add2;
                        lvreferenceI.ForeColor = FileColorSet.getInstance().FontColor_Add2;
                    }
                    //3.单行的对比颜色
                    TreeListNode toI011 = Public.FindParentNode(from,lv);
                    TreeListNode toIReference011 = Public.FindParentNode(from,othertree1);
                    // If the line at from still differs from the other tree's line at from, both
                    // rows get the Replace2 colors and character-level matching. If they are
                    // equal, their colors are left as they are.
                    if (toI011.SubItems[0].Text != toIReference011.SubItems[0].Text)
                    {
                        toI011.BackColor = toIReference011.BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                        toI011.ForeColor = toIReference011.ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                        gr.MatchColor(toI011, toIReference011, FileColorSet.getInstance().FontColor_CharCompare2,
                        FileColorSet.getInstance().BackgroundColor_CharCompare2);
                    }
                    //4.重新定位不同开始的位置
                    gr.UpdateDifferentStart(from, false);
                    //5.刷新左右树显示
                    othertree1.Invalidate();
                    lv.Invalidate();
                }
               
            }

        }
        #endregion

        #endregion

        #endregion

        #endregion

        #region 工具栏Toolbar

        #region 常用功能


        #region  添加删除隐藏锚点
        /// <summary>
        /// Forwards to the add-anchor menu handler with null arguments, so the toolbar button and
        /// the menu share one code path.
        /// </summary>
        private void AddAnchortoolStripButton1_Click(object sender, EventArgs e)
        {
            添加锚点ToolStripMenuItem_Click(null, null);
        }
        #endregion

        #region 比较函数功能
        /// <summary>
        /// Forwards to the compare-this-function menu handler with null arguments, so the toolbar
        /// button behaves exactly like the menu item.
        /// </summary>
        private void compareFucntiontoolStripButton2_Click(object sender, EventArgs e)
        {
            对比该函数ToolStripMenuItem_Click(null, null);
        }
        #endregion
        #endregion

        #endregion
    }
}
