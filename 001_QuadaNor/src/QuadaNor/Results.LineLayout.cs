/*
 * Part of the Results form that handles two side-by-side line trees (TreeLeft and TreeRight), one
 * row per line with an "N:" label and the text in the first subitem. It scrolls both trees to a
 * line number, selects a line, and opens the inline editor txtNode over a clicked row. It inserts
 * blank filler rows to isolate a line or to align lines across the two sides, records each change
 * with undoredoall, and has gr refresh its differences. It saves a tree back to its file and keeps
 * each side's lock state in its lock button's tooltip text. Rows with the BackgroundColor_None2
 * background count as fillers: recolouring and saving skip them, and any open edit in txtNode is
 * committed before rows are added or saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CompateTreeEffect.Forms;

namespace QuadaNor
{
    public partial class Results : Form
    {
        #region 定位行
        /// <summary>
        /// 滚动两边的树，使指定行显示在最上面
        /// </summary>
        public void ShowTreeByLineNum(int line)
        {
            if (TreeLeft == null || TreeLeft.Nodes.Count < 1)
                return;
            // Clamps the line into 1..TotalCount; for example, 0 becomes 1 and 500 in a 300-line
            // tree becomes 300.
            if (line > TreeLeft.Nodes.TotalCount) line = TreeLeft.Nodes.TotalCount;
            if (line < 1) line = 1;
            TreeListNode node = Public.FindParentNode(line, TreeLeft);
            // Rows are 20 px high and the scroll value counts pixels, as in the mouse handlers.
            int value = (node == null ? line - 1 : ShowRowOfNode(TreeLeft, node)) * 20;
            // The largest value a WinForms scrollbar reaches by dragging is Maximum - LargeChange
            // + 1; for example, Maximum 999 and LargeChange 400 give 600. Clamping keeps the
            // wanted row from scrolling past the end.
            int max = Math.Max(0, TreeLeft.vscrollBar.Maximum - TreeLeft.vscrollBar.LargeChange + 1);
            TreeLeft.vscrollBar.Value = Math.Min(value, max);
            // The scroll handler brings the right tree and the ruler to the same position.
            TreeLeft_vscrollBar_Scroll(TreeLeft, null);
            TreeLeft.Invalidate();
        }

        /// <summary>
        /// 选中两边树的指定行
        /// </summary>
        public void SelectTreeByLineNum(int line)
        {
            TreeListNode node = Public.FindParentNode(line, TreeRight);
            if (node == null)
                return;
            // Clears the old selection flag so that only one row is drawn as selected.
            if (TreeRight.SelectedNode != null) TreeRight.SelectedNode.Selected = false;
            TreeRight.SelectedNode = node;
            node.Selected = true;
            // As a click on the row does: the left partner, the line boxes and the change label follow.
            TreeRight_SelectedIndexChanged(TreeRight, EventArgs.Empty);
            TreeRight.Invalidate();
        }

        /// <summary>
        /// 节点在树中显示的行（从0开始），折叠的节点不计
        /// </summary>
        private int ShowRowOfNode(TreeListView tree, TreeListNode node)
        {
            // Counts top-level rows and the children of expanded nodes only, so the tree is walked
            // two levels deep. For example, with A expanded over two children and then B, B is row
            // 3. A node that is not found gets the row after the last visible one.
            int row = 0;
            for (int i = 0; i < tree.Nodes.Count; i++)
            {
                if (tree.Nodes[i] == node) return row;
                row++;
                if (tree.Nodes[i].IsExpanded)
                {
                    for (int j = 0; j < tree.Nodes[i].Nodes.Count; j++)
                    {
                        if (tree.Nodes[i].Nodes[j] == node) return row;
                        row++;
                    }
                }
            }
            return row;
        }
        #endregion

        #region 孤立和排列
        /// <summary>
        /// 行孤立：选中行与对面的行不再对应，选中行下面和对面行上面各插入一个空行
        /// </summary>
        public void InsertBlankLine(TreeListView tree, TreeListView otherTree)
        {
            TreeListNode node = tree.SelectedNode;
            if (node == null)
                return;
            // The label is "N:", so dropping its last character gives the number ("12:" gives 12).
            int line = Convert.ToInt32(node.Text.Substring(0, node.Text.Length - 1));
            TreeListNode otherNode = Public.FindMatchNode(node, otherTree);
            string text = node.SubItems[0].Text;
            FileColorSet fcs = FileColorSet.getInstance();
            // The undo entry holds the line, its text and the delete colours, so undo and redo can
            // rebuild this state.
            undoredoall.AddPra("ISOLATE", tree, line, text, text, fcs.BackgroundColor_Delete2, fcs.FontColor_Delete2, "孤立" + text);
            EnableUndoRedo();

            // As the redo of "ISOLATE" does: the text moves to a new row above, and the old row
            // becomes the blank one under it.
            TreeListNode newNode = new TreeListNode(line + ":");
            newNode.SubItems.Add(text);
            newNode.UseItemStyleForSubItems = true;
            newNode.BackColor = fcs.BackgroundColor_Delete2;
            newNode.ForeColor = fcs.FontColor_Delete2;
            newNode.ImageIndex = (int)ArrowTo.ToRight;
            newNode.SelectedImageIndex = newNode.ImageIndex;
            InsertLine(tree, node, line, newNode);
            // The original row stays as the blank filler. Its per-character colouring is cleared
            // so that the plain blank colours show.
            node.SubItems[0].Text = " ";
            node.SubItems[0].ColorIndex = null;
            node.SubItems[0].ColorValue = null;
            node.BackColor = fcs.BackgroundColor_None2;
            node.ForeColor = fcs.FontColor_None2;
            node.ImageIndex = -1;
            node.SelectedImageIndex = -1;

            TreeListNode newNode2 = new TreeListNode(line + ":");
            newNode2.SubItems.Add(" ");
            newNode2.UseItemStyleForSubItems = true;
            newNode2.BackColor = fcs.BackgroundColor_None2;
            newNode2.ForeColor = fcs.FontColor_None2;
            newNode2.ImageIndex = -1;
            newNode2.SelectedImageIndex = -1;
            // The other side gets a filler at the same line. Its own line gets the "added" colours
            // and a left arrow, so it no longer pairs with the isolated text.
            InsertLine(otherTree, otherNode, line, newNode2);
            otherNode.SubItems[0].ColorIndex = null;
            otherNode.SubItems[0].ColorValue = null;
            otherNode.BackColor = fcs.BackgroundColor_Add2;
            otherNode.ForeColor = fcs.FontColor_Add2;
            otherNode.ImageIndex = (int)ArrowTo.ToLeft;
            otherNode.SelectedImageIndex = otherNode.ImageIndex;

            // Differences are recomputed from this line on, because every row below it has moved.
            gr.UpdateDifferentStart(line, true);
            tree.Invalidate();
            otherTree.Invalidate();
        }

        /// <summary>
        /// 排列：对面的 otherLine 行移到 line 行对齐。tree 是行号较大的一边，
        /// 对面在 otherLine 行上面插入空行，本边在 line 行下面插入同样多的空行。
        /// </summary>
        public void InsertBlankLines(TreeListView tree, TreeListView otherTree, int line, int otherLine)
        {
            int blankCount = line - otherLine;
            if (blankCount < 1 || !ShowAll.Checked)
                return;
            // 编辑框中未保存的内容先存入它的行，插入空行后行号会变（同回车插入行）
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                SaveNodeEdit(txtNode.AccessibleDescription == "New");
            }
            FileColorSet fcs = FileColorSet.getInstance();
            List<TreeListNode> blanks = new List<TreeListNode>();
            List<TreeListNode> blanks2 = new List<TreeListNode>();
            for (int i = 0; i < blankCount; i++)
            {
                blanks.Add(NewBlankNode(otherLine + i));
                blanks2.Add(NewBlankNode(line + 1 + i));
            }
            InsertLines(otherTree, Public.FindParentNode(otherLine, otherTree), otherLine, blanks);
            InsertLines(tree, null, line + 1, blanks2);

            // Lines facing a blank row belong to one side only: deleted on the left, added on the right.
            bool bLeft = tree.Name == "treeLeft";
            // This side's rows otherLine..line-1 now face the other side's fillers.
            for (int i = otherLine; i < line; i++)
            {
                SetNodeColor(Public.FindParentNode(i, tree), bLeft ? fcs.BackgroundColor_Delete2 : fcs.BackgroundColor_Add2,
                    bLeft ? fcs.FontColor_Delete2 : fcs.FontColor_Add2);
            }
            // The other side's rows line+1..line+blankCount now face this side's fillers.
            for (int i = line + 1; i <= line + blankCount; i++)
            {
                SetNodeColor(Public.FindParentNode(i, otherTree), bLeft ? fcs.BackgroundColor_Add2 : fcs.BackgroundColor_Delete2,
                    bLeft ? fcs.FontColor_Add2 : fcs.FontColor_Delete2);
            }
            TreeListNode node = Public.FindParentNode(line, tree);
            TreeListNode otherNode = Public.FindParentNode(line, otherTree);
            // The two rows now paired at line are compared. Equal text gets the no-change colours.
            // Different text gets the replace colours plus character-level marking by gr.
            if (node.SubItems[0].Text == otherNode.SubItems[0].Text)
            {
                SetNodeColor(node, fcs.BackgroundColor_Nochange2, fcs.FontColor_Nochange2);
                SetNodeColor(otherNode, fcs.BackgroundColor_Nochange2, fcs.FontColor_Nochange2);
            }
            else
            {
                SetNodeColor(node, fcs.BackgroundColor_Replace2, fcs.FontColor_Replace2);
                SetNodeColor(otherNode, fcs.BackgroundColor_Replace2, fcs.FontColor_Replace2);
                gr.MatchColor(node, otherNode, fcs.FontColor_CharCompare2, fcs.BackgroundColor_CharCompare2);
            }

            // The undo entry stores the line and the filler count, which are enough to remove the
            // fillers again.
            undoredoall.AddPra("Sort", tree, line, blankCount, "排列");
            EnableUndoRedo();
            gr.UpdateDifferentStart(line, true);
            tree.Invalidate();
            otherTree.Invalidate();
        }

        private TreeListNode NewBlankNode(int line)
        {
            // A filler is built like a real row but holds a single space, uses the blank colours
            // and has no arrow image.
            TreeListNode node = new TreeListNode(line + ":");
            node.SubItems.Add(" ");
            node.UseItemStyleForSubItems = true;
            node.BackColor = FileColorSet.getInstance().BackgroundColor_None2;
            node.ForeColor = FileColorSet.getInstance().FontColor_None2;
            node.ImageIndex = -1;
            node.SelectedImageIndex = -1;
            return node;
        }

        private void SetNodeColor(TreeListNode node, Color backColor, Color foreColor)
        {
            // 占位的空白行保持空白行的颜色，保存时不写
            if (node.BackColor == FileColorSet.getInstance().BackgroundColor_None2)
                return;
            // Clearing ColorIndex and ColorValue drops any character-level highlight, so the whole
            // row shows the new colours.
            node.BackColor = backColor;
            node.ForeColor = foreColor;
            node.SubItems[0].ColorIndex = null;
            node.SubItems[0].ColorValue = null;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 将树中的文本写回文件，对面有而本边没有的空白行不写
        /// </summary>
        public void SaveTreeText(string fileName, TreeListView tree)
        {
            if (string.IsNullOrEmpty(fileName))
                return;
            // A pending edit is stored into its row first, so the text being edited is included in
            // the saved file.
            if (txtNode != null && txtNode.Visible)
            {
                txtNode.Visible = false;
                SaveNodeEdit(txtNode.AccessibleDescription == "New");
            }
            Encoding encode = gr.GetSettingEncode() ?? Encoding.Default;
            // Opens the file with append set to false, so the file is overwritten. The encoding
            // comes from the setting and falls back to Encoding.Default when none is set.
            using (StreamWriter sw = new StreamWriter(fileName, false, encode))
            {
                // Unlike ShowRowOfNode, children are written whether or not they are expanded.
                for (int i = 0; i < tree.Nodes.Count; i++)
                {
                    WriteTreeLine(sw, tree.Nodes[i]);
                    for (int j = 0; j < tree.Nodes[i].Nodes.Count; j++)
                    {
                        WriteTreeLine(sw, tree.Nodes[i].Nodes[j]);
                    }
                }
            }
        }

        private void WriteTreeLine(StreamWriter sw, TreeListNode node)
        {
            string text = node.SubItems[0].Text;
            // A filler row has the blank colour and no text.
            if (node.BackColor == FileColorSet.getInstance().BackgroundColor_None2 && text.Trim().Length == 0)
                return;
            // Each row carries one leading space after the "N:" label.
            if (text.StartsWith(" "))
                text = text.Substring(1);
            sw.WriteLine(text);
        }

        private void 保存文件1toolStripButton1_Click(object sender, EventArgs e)
        {
            SaveTreeText(lvSourceName, TreeLeft);
            // The change flag is cleared after the save so the side no longer counts as modified.
            bChangeLeft = false;
        }

        private void 保存文件2toolStripButton1_Click(object sender, EventArgs e)
        {
            SaveTreeText(lvDestinationName, TreeRight);
            bChangeRight = false;
        }
        #endregion

        #region 锁定和按钮状态
        /// <summary>
        /// 按文件的只读属性设置两边的锁定状态。按钮提示"锁定"表示未锁定，"解锁"表示已锁定。
        /// </summary>
        private void UnLockEnable(string sourceName, string destinationName)
        {
            // A read-only file starts locked.
            SetLockState(锁定文件1toolStripButton1, new FileInfo(sourceName).IsReadOnly);
            SetLockState(锁定文件2toolStripButton1, new FileInfo(destinationName).IsReadOnly);
        }

        private void SetLockState(ToolStripButton lockButton, bool bLock)
        {
            lockButton.Checked = bLock;
            // The button shows the action it offers: "解锁" while locked and "锁定" while unlocked.
            // The other code reads the tooltip to learn the state, so the tooltip must match the
            // text.
            lockButton.Text = bLock ? "解锁" : "锁定";
            lockButton.ToolTipText = lockButton.Text;
        }

        private void 锁定文件1toolStripButton1_Click(object sender, EventArgs e)
        {
            // Flips the state: a tooltip of "锁定" means the side is unlocked now, so it becomes
            // locked.
            SetLockState(锁定文件1toolStripButton1, 锁定文件1toolStripButton1.ToolTipText == "锁定");
            MenuStripButtonStateChange(TreeLeft);
        }

        private void 锁定文件2toolStripButton1_Click(object sender, EventArgs e)
        {
            SetLockState(锁定文件2toolStripButton1, 锁定文件2toolStripButton1.ToolTipText == "锁定");
            MenuStripButtonStateChange(TreeRight);
        }

        /// <summary>
        /// 菜单和工具栏中修改文本的项随该边的锁定状态启用或禁用
        /// </summary>
        private void MenuStripButtonStateChange(TreeListView tree)
        {
            ToolStripButton lockButton = tree == TreeLeft ? 锁定文件1toolStripButton1 : 锁定文件2toolStripButton1;
            bool bEdit = lockButton.ToolTipText == "锁定";
            // Cut, paste and delete change text, so they follow the lock state. Copy is left
            // enabled.
            剪切ToolStripMenuItem.Enabled = 粘贴ToolStripMenuItem.Enabled = 删除ToolStripMenuItem.Enabled = bEdit;
            剪切ToolStripMenuItem1.Enabled = 粘贴ToolStripMenuItem1.Enabled = bEdit;
            // The toolbar cut and paste buttons stay enabled only for the tree stored in their
            // Tag.
            CutButton.Enabled = Paste.Enabled = bEdit && CutButton.Tag == tree;
        }

        /// <summary>
        /// 剪切、复制、粘贴按钮作用于 tree
        /// </summary>
        private void ToolsButtonEnable(bool enable, TreeListView tree)
        {
            // The Tag tells the cut, copy and paste handlers which tree they act on.
            CutButton.Tag = copy.Tag = Paste.Tag = tree;
            CutButton.Enabled = copy.Enabled = Paste.Enabled = enable;
        }
        #endregion

        #region 点击行编辑
        private void TreeLeft_NodeMouseClick(object sender, TreeListNode e)
        {
            ShowNodeEditor(TreeLeft, e, 锁定文件1toolStripButton1);
        }

        private void TreeRight_NodeMouseClick(object sender, TreeListNode e)
        {
            ShowNodeEditor(TreeRight, e, 锁定文件2toolStripButton1);
        }

        /// <summary>
        /// 把编辑框 txtNode 放在点击的行上
        /// </summary>
        private void ShowNodeEditor(TreeListView tree, TreeListNode node, ToolStripButton lockButton)
        {
            // The Tag is set before MenuStripButtonStateChange, because that method checks
            // CutButton.Tag against this tree.
            ToolsButtonEnable(true, tree);
            MenuStripButtonStateChange(tree);
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                SaveNodeEdit(txtNode.AccessibleDescription == "New");
            }
            // A drag over several lines or a Ctrl/Shift click selects and opens no editor; a locked side is not edited.
            if (node == null || tree.SelectionStartLine != tree.SelectionEndLine || Control.ModifierKeys != Keys.None
                || lockButton.ToolTipText == "解锁")
            {
                tree.Focus();
                return;
            }
            // The editor covers only the text column. It starts after the label column and moves
            // with horizontal scrolling.
            int left = tree.Columns[0].Width - tree.hscrollBar.Value;
            // Rows are 20 px high below a first 20 px band. For example, row 3 with a vertical
            // scroll of 20 gives 20 + 60 - 20 = 60.
            int top = 20 + ShowRowOfNode(tree, node) * 20 - tree.vscrollBar.Value;
            txtNode.Parent = tree;
            txtNode.Location = new Point(left, top);
            // The width stops at the vertical scrollbar when it is visible.
            txtNode.Width = tree.Width - left - (tree.vscrollBar.Visible ? tree.vscrollBar.Width : 0);
            txtNode.Text = node.SubItems[0].Text;
            // Tag holds the edited line number. "Replace" marks an edit of an existing row, while
            // "New" makes SaveNodeEdit receive true when the edit is committed.
            txtNode.Tag = Convert.ToInt32(node.Text.Substring(0, node.Text.Length - 1));
            txtNode.AccessibleDescription = "Replace";
            txtNode.BackColor = node.BackColor;
            txtNode.ForeColor = node.ForeColor;
            txtNode.Visible = true;
            txtNode.BringToFront();
            txtNode.Focus();
            // Puts the caret at the end of the text without selecting it.
            txtNode.Select(txtNode.Text.Length, 0);
        }
        #endregion

        #region 差异标尺
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            // The difference ruler in panel3 is drawn by gr, and only once gr exists and
            // Cancontrol is set.
            if (gr != null && Cancontrol)
                gr.Paint(e);
        }

        private void panel3_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks on the ruler are passed to gr under the same conditions as painting.
            if (gr != null && Cancontrol)
                gr.Paint_MouseDown(e);
        }
        #endregion
    }
}
