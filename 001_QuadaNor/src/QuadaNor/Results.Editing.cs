/*
 * Edits, searches, reloads and undoes changes in the two side-by-side comparison trees, TreeLeft
 * and TreeRight, whose top-level rows carry a label such as "12:" and whose text sits in
 * SubItems[0]. ShowAll.Checked picks between two layouts. When it is checked, every line is a
 * top-level node, so line N sits at Nodes[N-1] and labels can be rebuilt from Index. When it is
 * unchecked, lines can be children of parent rows, so nodes are found through
 * Public.FindParentNode and FindMatchNode, and labels are shifted by parsing and adding to the old
 * numbers. Every added or removed row moves vscrollBar.Maximum by 20. Undo peeks the latest record
 * from undoredoall, pops it, and then reverses the change it describes on both trees.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

namespace QuadaNor
{
    public partial class Results : Form
    {
        /// <summary>
        /// Inserts several rows into editTree and keeps line labels and the scroll range in step.
        /// In ShowAll mode, line is the 1-based position, so the rows go to index line - 1. In the
        /// other mode, findNode's index and parent decide where they go.
        /// </summary>
        public void InsertLines( CompateTreeEffect.Forms.TreeListView editTree, CompateTreeEffect.Forms.TreeListNode findNode, int line, List<CompateTreeEffect.Forms.TreeListNode> insertNode_L)
        {
            if (ShowAll.Checked)
            {
                for (int i = insertNode_L.Count - 1; i >= 0; i--)
                {
                    CompateTreeEffect.Forms.TreeListNode node = insertNode_L[i];
                    editTree.Nodes.Insert((int)line - 1, node);
                }
                // Each row is treated as 20 units of scroll range, so the increase is 20 times the
                // number of rows added.
                editTree.vscrollBar.Maximum += 20 * insertNode_L.Count;
                //更新右边区段新增所影响的行号
                for (int i = line; i < editTree.Nodes.Count; i++)
                {
                    // In the flat layout a label is always Index + 1 followed by a colon, so the
                    // rows pushed down are relabelled straight from their new positions.
                    editTree.Nodes[i].Text = (editTree.Nodes[i].Index + 1) + ":";
                }
            }
            else
            {
                // The new rows take findNode's index among its siblings, so they land just before
                // findNode.
                int i = findNode.Index;
                // A parent with non-null Text marks findNode as a child row, so the insertion goes
                // into the parent's collection and not the top level.
                if (findNode.Parent != null && findNode.Parent.Text != null)//子节点
                {
                    // After each insertion, AddLineNumAfterNode adds one to every label that
                    // follows it. After k insertions, the rows below have moved up by k.
                    for (int j = insertNode_L.Count - 1; j >= 0; j--)
                    {
                        CompateTreeEffect.Forms.TreeListNode node = insertNode_L[j];
                        findNode.Parent.Nodes.Insert(i, node);
                        AddLineNumAfterNode(editTree, node);
                    }
                    editTree.vscrollBar.Maximum += 20 * insertNode_L.Count;
                }
                else
                {
                    for (int j = insertNode_L.Count - 1; j >= 0; j--)
                    {
                        CompateTreeEffect.Forms.TreeListNode node = insertNode_L[j];
                        editTree.Nodes.Insert(i, node);
                        AddLineNumAfterNode(editTree, node);
                    }
                    editTree.vscrollBar.Maximum += 20 * insertNode_L.Count;
                }
            }
        }
        /// <summary>
        /// Single-row form of InsertLines. It uses the same placement rules and the same 20-unit
        /// scroll step.
        /// </summary>
        public void InsertLine(CompateTreeEffect.Forms.TreeListView editTree, CompateTreeEffect.Forms.TreeListNode findNode, int line, CompateTreeEffect.Forms.TreeListNode insertNode_L)
        {

            // In the flat layout, line is 1-based. Inserting at line - 1 puts the new row on that
            // line, and the loop below relabels the rows from index line onward.
            if (ShowAll.Checked)
            {
                editTree.Nodes.Insert((int)line - 1, insertNode_L);
                editTree.vscrollBar.Maximum += 20;
                //更新右边区段新增所影响的行号
                for (int i = line; i < editTree.Nodes.Count; i++)
                {
                    editTree.Nodes[i].Text = (editTree.Nodes[i].Index + 1) + ":";
                }
            }
            else
            {//隐藏
                // Hidden layout: the new row goes in front of findNode, in whichever collection
                // holds findNode.
                int i = findNode.Index;
                if (findNode.Parent != null && findNode.Parent.Text != null)//子节点
                {
                    findNode.Parent.Nodes.Insert(i, insertNode_L);
                    editTree.vscrollBar.Maximum += 20;
                    AddLineNumAfterNode(editTree, insertNode_L);
                }
                else
                {
                    editTree.Nodes.Insert(i, insertNode_L);
                    editTree.vscrollBar.Maximum += 20;
                    AddLineNumAfterNode(editTree, insertNode_L);
                }
            }
        }
        /// <summary>
        /// 修改行号后的所有行号
        /// </summary>
        public void AddLineNumAfterNode(CompateTreeEffect.Forms.TreeListView tree, CompateTreeEffect.Forms.TreeListNode node)
        {
            // Adds one to the label of every row after node, in display order, once node has been
            // inserted. It does not set node's own label. Each label is parsed by dropping its
            // final character, which is expected to be the colon, and then passing the rest to
            // Convert.ToInt32. A label that is not a number followed by one character raises an
            // exception.
            CompateTreeEffect.Forms.TreeListView editTree = tree;           
            CompateTreeEffect.Forms.TreeListNode _parent = node;
            Int32 lineNum = 0;
            // For a child row, the later siblings are bumped first. For example, with node at
            // child index 2, siblings 3 and up change from "8:" to "9:" and so on. The outer scan
            // then starts after the parent row.
            if (node.Parent != null && node.Parent.Text != null)
            {                
                //更新前边节点行号
                _parent = node.Parent;
                for (int i = 0; i < _parent.Nodes.Count; i++)
                {
                    if (i <= node.Index)
                    {
                        continue;
                    }
                    // Substring(0, Length - 1) drops the trailing colon, so "15:" parses to 15 and
                    // is rewritten as "16:".
                    lineNum = Convert.ToInt32(_parent.Nodes[i].Text.Substring(0, _parent.Nodes[i].Text.Length - 1));
                    _parent.Nodes[i].Text = (lineNum + 1) + ":";
                }
            }
            // Every top-level row after _parent moves down one, along with all of its children.
            // For a top-level node, _parent is the node itself, so the scan starts just after it.
            for (int i = _parent.Index + 1; i < editTree.Nodes.Count; i++)
            {
                lineNum = Convert.ToInt32(editTree.Nodes[i].Text.Substring(0, editTree.Nodes[i].Text.Length - 1));
                editTree.Nodes[i].Text = (lineNum + 1) + ":";
                // Children of later parent rows carry their own line labels, so each of them also
                // gets one added.
                if (editTree.Nodes[i].Nodes.Count > 0)//为父节点
                {
                    for (int j = 0; j < editTree.Nodes[i].Nodes.Count; j++)
                    {
                        string lineNum_child_str = editTree.Nodes[i].Nodes[j].Text;
                        lineNum = Convert.ToInt32(lineNum_child_str.Substring(0, lineNum_child_str.Length - 1));
                        editTree.Nodes[i].Nodes[j].Text = (lineNum + 1) + ":";
                    }
                }
            }
        }
        /// <summary>
        /// An open inline editor is closed and saved before moving. Otherwise the pending text in
        /// txtNode would stay in the box while the view moves to another block.
        /// </summary>
        private void NextBlock_Click(object sender, EventArgs e)
        {
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                // An AccessibleDescription of "New" picks the SaveNodeEdit(true) path. Any other
                // value picks SaveNodeEdit(false).
                if (txtNode.AccessibleDescription == "New")
                    SaveNodeEdit(true);
                else
                    SaveNodeEdit(false);
            }
            // This runs only after any pending edit has been saved.
            gr.GoNextBlock();
        }
        /// <summary>
        /// Mirror of NextBlock_Click for moving backwards. It uses the same save-before-move rule.
        /// </summary>
        private void PreBlock_Click(object sender, EventArgs e)
        {            
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                if (txtNode.AccessibleDescription == "New")
                    SaveNodeEdit(true);
                else
                    SaveNodeEdit(false);
            }
            gr.GoPreBlock();
        }
        /// <summary>
        /// Each call opens a new modeless Find window owned by this form.
        /// </summary>
        private void 查找ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Find frmFind = new Find();
            frmFind.Show(this);
        }
        private void FindOrReplace_Click(object sender, EventArgs e)
        {
            Find frmFind = new Find();
            frmFind.Show(this);
        }
        /// <summary>
        /// Searches the top-level rows of one tree for searchText, starting at the selection and
        /// wrapping around. If it finds a match, it scrolls to that row and selects it using a
        /// 1-based line number. Child rows are not searched.
        /// </summary>
        internal void Find(string searchText, string range, bool ckAll, bool IgnoreCase, bool Up, bool IsRegex)
        {
            CompateTreeEffect.Forms.TreeListView tree = null;
            
            // The range text decides which tree is searched. "当前" takes TreeRight when it has
            // focus and TreeLeft otherwise.
            if (range == "当前")
            {
                tree = TreeRight.Focused ? TreeRight : TreeLeft;                
            }
            else if (range == "左边")
            {
                tree = TreeLeft;
            }
            else if (range == "右边")
            {
                tree = TreeRight;
            }
            else if (range != "全部")
            {
                // Any range value that is not listed falls back to TreeLeft.
                tree = TreeLeft;
            }
            // The "全部" value leaves tree null, so the method returns without searching.
            if (tree == null)
                return;
            // index is the 1-based line of the selection, or 1 when nothing is selected. The scans
            // below start at 0-based index - 1.
            int index = tree.SelectedNode!=null?tree.SelectedNode.Index + 1:1;
            System.Text.RegularExpressions.Regex reg = null;
            // In regex mode, searchText is treated as a wildcard and not as a raw pattern. The
            // whole-word flag ckAll is not used on this path.
            if (IsRegex)
            {
                System.Text.RegularExpressions.RegexOptions regOp = System.Text.RegularExpressions.RegexOptions.None;
                if (IgnoreCase)
                {
                    regOp = regOp | System.Text.RegularExpressions.RegexOptions.IgnoreCase;
                }

                // The text is escaped first, and then the escaped * and ? are turned back into .*
                // and ., so only those two act as wildcards. For example, "a*b?" becomes the
                // pattern a.*b. and every other regex character matches literally.
                string pattern = System.Text.RegularExpressions.Regex.Escape(searchText).Replace("\\*", ".*").Replace("\\?", ".");
                reg = new System.Text.RegularExpressions.Regex(pattern, regOp);
            }
            

            int findIndex = -1;
            string str = "";
            // Forward search scans from the selected row to the end, then wraps to rows 0 through
            // index - 2. With 10 rows and row 3 selected (index 4), the order is 3 to 9, then 0 to
            // 2.
            if (!Up)
            {                
                for (int i = index - 1; i < tree.Nodes.Count; i++)
                {
                    str = tree.Nodes[i].SubItems[0].Text;
                    
                    if(!IsRegex)
                    {
                        if (IsMatchStr(str, searchText, IgnoreCase,ckAll))
                        {
                            // The selected row itself is skipped, so repeated searches move on to
                            // the next hit.
                            if (tree.SelectedNode != null && tree.SelectedNode.Index == i)
                                continue;
                            // findIndex is stored 1-based because ShowTreeByLineNum and
                            // SelectTreeByLineNum are called with line numbers.
                            findIndex = i + 1;
                            break;
                    }
                    }
                    else
                    {
                        if (reg.IsMatch(str))
                        {
                            if (tree.SelectedNode != null && tree.SelectedNode.Index == i)
                                continue;
                            findIndex = i + 1;
                            break;
                        }
                    }
                }
                // The wrap pass runs only when the first pass found nothing. It stops just before
                // the starting row.
                if (findIndex == -1)
                {                    
                    for (int i = 0; i < index - 1; i++)
                    {
                        str = tree.Nodes[i].SubItems[0].Text;
                        if(!IsRegex)
                        {
                            if (IsMatchStr(str, searchText, IgnoreCase, ckAll))
                        {
                                if (tree.SelectedNode != null && tree.SelectedNode.Index == i)
                                    continue;
                            findIndex = i + 1;
                            break;
                        }
                    }
                        else
                        {
                            if (reg.IsMatch(str))
                            {
                                if (tree.SelectedNode != null && tree.SelectedNode.Index == i)
                                    continue;
                                findIndex = i + 1;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Upward search scans from the selected row down to 0. With 10 rows and row 3
                // selected, it visits 3 down to 0.
                for (int i = index-1; i >= 0; i--)
                {
                    str = tree.Nodes[i].SubItems[0].Text;
                    if(!IsRegex)
                    {
                        if (IsMatchStr(str, searchText, IgnoreCase,ckAll))
                    {
                            if (tree.SelectedNode != null && tree.SelectedNode.Index == i)
                                continue;
                        findIndex = i + 1;
                        break;
                    }
                }
                    else
                    {
                        if (reg.IsMatch(str))
                        {
                            if (tree.SelectedNode != null && tree.SelectedNode.Index == i)
                                continue;
                            findIndex = i + 1;
                            break;
                        }
                    }
                }
                if (findIndex == -1)
                {
                    // The upward wrap runs from the last row down to row index. In the example
                    // above, that is 9 down to 4.
                    for (int i = tree.Nodes.Count-1; i > index-1; i--)
                    {
                        str = tree.Nodes[i].SubItems[0].Text;
                        if(!IsRegex)
                        {
                            if (IsMatchStr(str, searchText, IgnoreCase, ckAll))
                        {
                                if (tree.SelectedNode != null && tree.SelectedNode.Index == i)
                                    continue;
                            findIndex = i + 1;
                            break;
                        }
                    }
                        else
                        {
                            if (reg.IsMatch(str))
                            {
                                if (tree.SelectedNode != null && tree.SelectedNode.Index == i)
                                    continue;
                                findIndex = i + 1;
                                break;
                            }
                        }
                    }
                }

            }
            // The view is scrolled to the row before it is selected.
            if (findIndex != -1)
            {
                ShowTreeByLineNum(findIndex);
                SelectTreeByLineNum(findIndex);
            }
            else
            {
                MessageBox.Show("已到末尾,未找到指定文本:\n" + searchText, "文件对比");
            }
        }
        /// <summary>
        /// Tests whether searchText occurs in text, optionally ignoring case. With ckAll set, it
        /// also requires that occurrence to stand as a whole word.
        /// </summary>
        private bool IsMatchStr(string text, string searchText, bool IsIgnoreCase,bool ckAll)
        {
                bool bFind = false;
            int index = -1;
            if (IsIgnoreCase)
            {
                // A case-insensitive search uses current-culture rules, so "aa" matches "AA" and
                // the other way round.
                index = text.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase);
            }
            else
            {
                // An empty searchText is found at index 0, so it counts as a match.
                index = text.IndexOf(searchText);
            }

            if (index > -1)//忽略大小写时“aa”可以按“AA”找到；“AA”也可以按“aa”找到
            {
                bFind = true;
            }
            //全字匹配
            if (ckAll && bFind)
            {
                //情况1:a-z A-Z
                if (index > 0)
                {
                    // Only the first occurrence is tested for whole-word matching. If the
                    // character before it is an ASCII letter or digit, the result is false.
                    char c1 = text[index - 1];
                    int charCodeBefore = (int)c1;
                    if (IsStrChar(charCodeBefore))
                    {
                        bFind = false;
                    }
                }
                // This check runs only when there is text after the match. A match that ends at
                // the end of the string has no right neighbour and passes.
                if (index + searchText.Length < text.Length)
                {
                    char c2 = text[index + searchText.Length];
                    int charCodeAfter = (int)c2;
                    if (IsStrChar(charCodeAfter) )
                    {
                        bFind = false ;
                    }
                }
            }
            return bFind;
        }
        /// <summary>
        /// Decides which characters break a whole-word match. Only ASCII letters and digits count
        /// as word characters. Underscore, punctuation and non-ASCII letters all count as
        /// boundaries.
        /// </summary>
        private bool IsStrChar(int c)
        {
            // The code ranges are 65 to 90 for A to Z, 97 to 122 for a to z, and 48 to 57 for 0 to
            // 9.
            bool bStrChar = (c >= 65 && c <= 90) || (c >= 97 && c <= 122) || (c >= 48 && c <= 57);
            if (bStrChar)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Rebuilds the comparison from the file names. It resets state, replaces the object in gr,
        /// resets the undo history, and runs gr.DrawText on a new background thread.
        /// </summary>
        private void ReLoad_Click(object sender, EventArgs e)
        {
            gr.ClearText();
            CleanVarious();

            NewInstance();
            this.toolStripProgressBar1.Value = 0;
            this.toolStripStatusLabel1.Visible = true;
            // The curtain form is created on first use and then reused, shown over panel2 while
            // the text is drawn.
            if (myCurtain == null) { myCurtain = new MT.CurtainForm(); }
            myCurtain.Show(this.panel2);
            // The earlier worker thread, if there is one, is interrupted before a new one replaces
            // it in dt.
            if (dt != null) { dt.Interrupt(); }
            Cancontrol = false;

            // A new UndoRedoAll replaces the history, because earlier records refer to rows that
            // the reload discards.
            undoredoall = new UndoRedoAll();
            EnableUndoRedo();           

            // Tree events are removed before the worker starts drawing into the trees.
            RemoveTreeEvent();
            // IsBackground means this thread will not keep the process alive after the form
            // closes.
            this.dt = new Thread(gr.DrawText);//行比较方式
            dt.IsBackground = true;
            dt.Start();
            myCurtain.Fade();
        }

        private void CleanVarious()
        {
        }

        /// <summary>
        /// Replaces gr with a new TwoCompare for the two file names and connects it to this form,
        /// both trees and panel3. Only the TwoCompare status is handled. For any other status, gr
        /// stays as it was.
        /// </summary>
        private void NewInstance()
        {
            if (this.status == Results.Status.TwoCompare)
            {
                this.gr = null;
                this.gr = new TwoCompare(lvSourceName, lvDestinationName);
                this.gr.getThis(this);
                this.gr.lvSource = this.TreeLeft;
                this.gr.lvDestination = this.TreeRight;
                this.gr.panel2 = this.panel3;
            }
        }
        /// <summary>
        /// Opens the folder that holds the left file by passing the directory to Process.Start. If
        /// the directory no longer exists, it shows a message and stops.
        /// </summary>
        private void 打开左边文件toolStripButton1_Click(object sender, EventArgs e)
        {           
            // Path.GetDirectoryName gives only the folder part of lvSourceName.
            string dir  = Path.GetDirectoryName(lvSourceName);            
            if (!Directory.Exists(dir))
            {
            System.Windows.Forms.MessageBox.Show("目录已变更或删除");
                return;
            }

            System.Diagnostics.Process.Start(dir);
        }

        private void 打开右边文件toolStripButton2_Click(object sender, EventArgs e)
        {
            string dir = Path.GetDirectoryName(lvDestinationName);
            if (!Directory.Exists(dir))
            {
                System.Windows.Forms.MessageBox.Show("目录已变更或删除");
                return;
            }

            System.Diagnostics.Process.Start(dir);
        }

        /// <summary>
        /// Toolbar shortcut that forwards to the menu handler with null arguments.
        /// </summary>
        private void compareSorttoolStripButton2_Click(object sender, EventArgs e)
        {
            排列ToolStripMenuItem_Click(null,null);
        }

        private void IsolatetoolStripButton1_Click(object sender, EventArgs e)
        {
            孤立ToolStripMenuItem_Click(null, null);
        }

        //行孤立
        private void 孤立ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Isolation needs a selected left row. InsertBlankLine is given TreeLeft and
            // TreeRight, and the right side is marked changed.
            if (TreeLeft.SelectedNode == null)
                return;
            InsertBlankLine(TreeLeft, TreeRight);
            bChangeRight = true;
        }

        /// <summary>
        /// Sets BCompareSort on the tree opposite the focused one. Nothing happens if neither tree
        /// has focus.
        /// </summary>
        private void 排列ToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // This works only in the ShowAll layout.
            if (!ShowAll.Checked)//不能排列隐藏的节点
                return;
            if (TreeLeft.Focused)
            {
                TreeRight.BCompareSort = true;
            }
            else if (TreeRight.Focused)
            {
                TreeLeft.BCompareSort = true;
            }
        }

        private void CutButton_Click(object sender, EventArgs e)
        {
            // The button's Tag holds the target tree. That tree is focused before the cut handler
            // runs, so the focused tree is the one in Tag.
            if (CutButton.Tag == null)
                return;
            ((CompateTreeEffect.Forms.TreeListView)CutButton.Tag).Focus();
            剪切ToolStripMenuItem1_Click(null, null);
        }

        /// <summary>
        /// Same pattern as cut: focus the tree in Tag, then call the copy handler. A null Tag does
        /// nothing.
        /// </summary>
        private void copy_Click(object sender, EventArgs e)
        {
            if (copy == null || copy.Tag==null)
            {
            }
            else
            {
                ((CompateTreeEffect.Forms.TreeListView)copy.Tag).Focus();
                复制ToolStripMenuItem1_Click(null, null);
            }
        }

        /// <summary>
        /// Focuses the tree stored in Paste.Tag, then runs the paste handler.
        /// </summary>
        private void Paste_Click(object sender, EventArgs e)
        {
            if (Paste.Tag == null)
                return;
            ((CompateTreeEffect.Forms.TreeListView)Paste.Tag).Focus();
            粘贴ToolStripMenuItem1_Click(null, null);
        }
        /// <summary>
        /// Reverses the newest undo record. pra.propertyName is one of EDIT, EDITMORE, INSERT,
        /// ISOLATE or Sort. Each case restores text, rows, labels, colours and scroll range on both
        /// trees.
        /// </summary>
        private void UpdateUI_Undo() //undo.u撤销
        {
            // getPra reads the record to reverse. A null result means there is nothing to undo.
            UndoRedoPra pra = undoredoall.getPra();
            if (pra == null)
                return;
            // The record is popped from the history before its change is reversed.
            undoredoall.Undo();

            String propertyName = pra.propertyName;
            CompateTreeEffect.Forms.TreeListView tree = pra.tree;
            CompateTreeEffect.Forms.TreeListView otherTree ;
            // The other tree is chosen by matching the Name "treeLeft", not by comparing object
            // references.
            if (tree.Name == "treeLeft")
                otherTree = TreeRight;
            else
                otherTree = TreeLeft;
            // The tree that held the original change is marked as changed.
            if (tree == TreeLeft) bChangeLeft = true; else bChangeRight = true;

            // Single-line edit: the old text is restored on the line that was edited.
            if (propertyName == "EDIT")
            {
                // The row is found by its line number, and its partner in the other tree by
                // FindMatchNode, so this works in either layout.
                CompateTreeEffect.Forms.TreeListNode node = Public.FindParentNode( pra.lineNum,tree);
                CompateTreeEffect.Forms.TreeListNode otherNode = Public.FindMatchNode(node, otherTree );

                node.SubItems[0].Text = (string)pra.text_old;
                // Equal texts have their character-level highlight cleared on both sides.
                // Different texts are recoloured with gr.MatchColor.
                if (node.SubItems[0].Text == otherNode.SubItems[0].Text)
                {
                    node.SubItems[0].ColorIndex = null;
                    node.SubItems[0].ColorValue = null;
                    otherNode.SubItems[0].ColorIndex = null;
                    otherNode.SubItems[0].ColorValue = null;
                }
                else
                    gr.MatchColor(node, otherNode, FileColorSet.getInstance().FontColor_CharCompare2, FileColorSet.getInstance().BackgroundColor_CharCompare2);
                
                tree.Invalidate();
                otherTree.Invalidate();
            }
            // Multi-line edit: lineNums[i] and text_olds[i] are paired by position, and each pair
            // is handled like an EDIT.
            if (propertyName == "EDITMORE")
            {
                //line
                for (int i = 0; i < pra.lineNums.Length; i++)
                {
                    int lineNum = pra.lineNums[i];
                    string txt = pra.text_olds[i];


                    CompateTreeEffect.Forms.TreeListNode node = Public.FindParentNode(lineNum, tree);
                    CompateTreeEffect.Forms.TreeListNode otherNode = Public.FindMatchNode(node, otherTree);

                    node.SubItems[0].Text = txt;
                    if (node.SubItems[0].Text == otherNode.SubItems[0].Text)
                    {
                        node.SubItems[0].ColorIndex = null;
                        node.SubItems[0].ColorValue = null;
                        otherNode.SubItems[0].ColorIndex = null;
                        otherNode.SubItems[0].ColorValue = null;
                    }
                    else
                        gr.MatchColor(node, otherNode, FileColorSet.getInstance().FontColor_CharCompare2, FileColorSet.getInstance().BackgroundColor_CharCompare2);
                }
                
                tree.Invalidate();
                otherTree.Invalidate();
            }
            else if (propertyName == "INSERT")
            {
                //空行

                if (ShowAll.Checked)//显示隐藏为true,即TreeView显示全部行
                {
                    // In the flat layout, the inserted blank row is at lineNum - 1 in both trees,
                    // and it is removed from each.
                    CompateTreeEffect.Forms.TreeListNode node = TreeLeft.Nodes[pra.lineNum - 1];//空行
                    CompateTreeEffect.Forms.TreeListNode OnebackgroundCompare_node = TreeRight.Nodes[pra.lineNum - 1];//空行
                    // Rows are removed before relabelling, so the loops below can label each row
                    // as Index + 1 from lineNum - 1 onward.
                    TreeLeft.Nodes.Remove(node);
                    TreeRight.Nodes.Remove(OnebackgroundCompare_node);

                    TreeLeft.vscrollBar.Maximum -= 20;
                    TreeRight.vscrollBar.Maximum -= 20;
                    //更新空行之下的所有行行号
                    for (int i = pra.lineNum - 1; i < TreeLeft.Nodes.Count; i++)
                    {
                        TreeLeft.Nodes[i].Text = (TreeLeft.Nodes[i].Index + 1) + ":";
                    }
                    for (int i = pra.lineNum - 1; i < TreeRight.Nodes.Count; i++)
                    {
                        TreeRight.Nodes[i].Text = (TreeRight.Nodes[i].Index + 1) + ":";
                    }
                }
                else
                {
                    // Hidden layout: the blank row is found by line number on the left, and its
                    // partner by matching on the right.
                    CompateTreeEffect.Forms.TreeListNode node =  Public.FindParentNode(pra.lineNum, TreeLeft);
                    CompateTreeEffect.Forms.TreeListNode OnebackgroundCompare_node = Public.FindMatchNode(node, TreeRight);
                    int i = node.Index;
                    // For a child row, it is removed from its parent's collection. Labels are then
                    // lowered starting from whatever now sits at the same child index, or else
                    // from the top-level row after the parent.
                    if (node.Parent != null && node.Parent.Text != null)//子节点
                    {
                        node.Parent.Nodes.Remove(node);
                        OnebackgroundCompare_node.Parent.Nodes.Remove(OnebackgroundCompare_node);

                        //更新node之下所有的行号
                        if (node.Parent.Nodes[i] != null)
                        {
                            Public.ReduceLineNumAfterNode(TreeLeft, node.Parent.Nodes[i]);
                            Public.ReduceLineNumAfterNode(TreeRight, OnebackgroundCompare_node.Parent.Nodes[i]);
                        }
                        else
                        {
                            Public.ReduceLineNumAfterNode(TreeLeft, TreeLeft.Nodes[node.Parent.Index + 1]);
                            Public.ReduceLineNumAfterNode(TreeRight, TreeRight.Nodes[OnebackgroundCompare_node.Parent.Index + 1]);
                        }
                    }
                    else
                    {
                        // For a top-level row, the row that moved into index i is where label
                        // lowering starts.
                        TreeLeft.Nodes.Remove(node);
                        TreeRight.Nodes.Remove(OnebackgroundCompare_node);
                        //更新node之下所有的行号
                        Public.ReduceLineNumAfterNode(TreeLeft, TreeLeft.Nodes[i]);
                        Public.ReduceLineNumAfterNode(TreeRight, TreeRight.Nodes[i]);
                    }

                    TreeLeft.vscrollBar.Maximum -= 20;
                    TreeRight.vscrollBar.Maximum -= 20;

                }
                //更改全局变量
                gr.ReduceDifferentStart( pra.lineNum, pra.bInsertNext);
                                
                // Both trees are repainted after gr.ReduceDifferentStart has been given the line
                // and pra.bInsertNext.
                TreeLeft.Invalidate();
                TreeRight.Invalidate();

            }
            else if (propertyName == "ISOLATE")
            {
                //孤立
                if (ShowAll.Checked)
                {
                    // ISOLATE undo in the flat layout. On the left, the row after lineNum - 1 is
                    // removed when it exists. On the right, the row at lineNum - 1 is removed.
                    CompateTreeEffect.Forms.TreeListNode node = TreeLeft.Nodes[pra.lineNum - 1];//空行
                    CompateTreeEffect.Forms.TreeListNode OnebackgroundCompare_node = TreeRight.Nodes[pra.lineNum - 1];//空行
                    if (TreeLeft.Nodes.Count > node.Index + 1)
                    {
                        TreeLeft.Nodes.Remove(TreeLeft.Nodes[node.Index + 1]);
                    }
                    TreeRight.Nodes.Remove(OnebackgroundCompare_node);

                    // After the removals, the rows at lineNum - 1 get back the colours saved in
                    // pra.
                    TreeLeft.Nodes[pra.lineNum - 1].BackColor = pra.backColor;
                    TreeLeft.Nodes[pra.lineNum - 1].ForeColor = pra.foreColor;
                    TreeRight.Nodes[pra.lineNum - 1].BackColor = pra.backColor;
                    TreeRight.Nodes[pra.lineNum - 1].ForeColor = pra.foreColor;

                     TreeLeft.vscrollBar.Maximum -= 20;
                    TreeRight.vscrollBar.Maximum -= 20;
                    //更新空行之下的所有行行号
                    for (int i = pra.lineNum - 1; i < TreeLeft.Nodes.Count; i++)
                    {
                        TreeLeft.Nodes[i].Text = (TreeLeft.Nodes[i].Index + 1) + ":";
                    }
                    for (int i = pra.lineNum - 1; i < TreeRight.Nodes.Count; i++)
                    {
                        TreeRight.Nodes[i].Text = (TreeRight.Nodes[i].Index + 1) + ":";
                    }
                    // Lines lineNum and lineNum + 1, at indices lineNum - 1 and lineNum, are
                    // recoloured. Equal text gets the no-change colours with the highlight
                    // cleared. Different text gets the replace colours and a gr.MatchColor pass.
                    for (int i = pra.lineNum ; i < pra.lineNum + 2; i++)
                    {
                        string source = TreeLeft.Nodes[i - 1].SubItems[0].Text;
                        string destin = TreeRight.Nodes[i - 1].SubItems[0].Text;
                        if (source == destin)
                        {
                            TreeLeft.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
                            TreeLeft.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Nochange2;
                            TreeRight.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
                            TreeRight.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Nochange2;

                            TreeLeft.Nodes[i - 1].SubItems[0].ColorIndex = null;
                            TreeLeft.Nodes[i - 1].SubItems[0].ColorValue = null;
                            TreeRight.Nodes[i - 1].SubItems[0].ColorIndex = null;
                            TreeRight.Nodes[i - 1].SubItems[0].ColorValue = null;
                        }
                        else
                        {
                            TreeLeft.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                            TreeLeft.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                            TreeRight.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                            TreeRight.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                            gr.MatchColor(TreeLeft.Nodes[i - 1], TreeRight.Nodes[i - 1], FileColorSet.getInstance().FontColor_CharCompare2, FileColorSet.getInstance().BackgroundColor_CharCompare2);
                        }
                    }


                }
                else
                {
                    // Hidden layout: the next sibling takes over the isolated row's text, then
                    // both rows are removed and the labels below them lowered by one.
                    CompateTreeEffect.Forms.TreeListNode node =   Public.FindParentNode(pra.lineNum, TreeLeft);
                    CompateTreeEffect.Forms.TreeListNode OnebackgroundCompare_node = Public.FindMatchNode(node, TreeRight);
                    int i = node.Index;
                    if (node.Parent != null && node.Parent.Text != null)//子节点
                    {
                        // The text is copied only when a next sibling exists. The collection count
                        // guards index i + 1.
                        if (node.Parent.Nodes.Count > i + 1)
                        {
                            node.Parent.Nodes[i + 1].SubItems[0].Text = node.SubItems[0].Text;
                        }
                        node.Parent.Nodes.Remove(node);
                        OnebackgroundCompare_node.Parent.Nodes.Remove(OnebackgroundCompare_node);

                        Public.ReduceLineNumAfterNode(TreeLeft, node.Parent.Nodes[i]);
                        Public.ReduceLineNumAfterNode(TreeRight, OnebackgroundCompare_node.Parent.Nodes[i]);
                    }
                    else
                    {
                        if (TreeLeft.Nodes.Count > i + 1)
                        {
                            TreeLeft.Nodes[i + 1].SubItems[0].Text = node.SubItems[0].Text;
                        }
                        TreeLeft.Nodes.Remove(node);
                        TreeRight.Nodes.Remove(OnebackgroundCompare_node);

                        //更新node之下所有的行号
                        Public.ReduceLineNumAfterNode(TreeLeft, TreeLeft.Nodes[i]);
                        Public.ReduceLineNumAfterNode(TreeRight, TreeRight.Nodes[i]);

                    }
                    TreeLeft.vscrollBar.Maximum -= 20;
                    TreeRight.vscrollBar.Maximum -= 20;

                    // Both lines are looked up again by line number, because in this layout their
                    // indexes do not match the line numbers.
                    for (int lineNum = pra.lineNum ; lineNum  < pra.lineNum + 2; lineNum++)
                    {
                        CompateTreeEffect.Forms.TreeListNode node1 =  Public.FindParentNode(lineNum, TreeLeft);
                        CompateTreeEffect.Forms.TreeListNode node2 =  Public.FindParentNode(lineNum, TreeRight);
                        string source =  node1.SubItems[0].Text;
                        string destin = node2.SubItems[0].Text;
                        if (source == destin)
                        {
                            node1.BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
                            node1.ForeColor = FileColorSet.getInstance().FontColor_Nochange2;
                            node2.BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
                            node2.ForeColor = FileColorSet.getInstance().FontColor_Nochange2;
                            node1.SubItems[0].ColorIndex = null;
                            node1.SubItems[0].ColorValue = null;
                            node2.SubItems[0].ColorIndex = null;
                            node2.SubItems[0].ColorValue = null;
                        }
                        else
                        {
                            node1.BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                            node1.ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                            node2.BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                            node2.ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                            gr.MatchColor(node1, node2, FileColorSet.getInstance().FontColor_CharCompare2, FileColorSet.getInstance().BackgroundColor_CharCompare2);
                        }
                    }

                }

                // gr.ReduceDifferentStart is given the same line and pra.bInsertNext as in the
                // INSERT case.
                gr.ReduceDifferentStart(pra.lineNum, pra.bInsertNext);


                TreeLeft.Invalidate();
                TreeRight.Invalidate();
            }
            else if (propertyName == "Sort")
            {
                // Sort undo. It needs the flat layout, so it turns ShowAll on first when it is
                // off. pra.blankCount rows inserted by the sort are then removed from both trees.
                if (tree.Name == "treeLeft")
                {
                    if (!ShowAll.Checked)
                    {
                        ShowAll_Click(null, null );
                    }
                    if (ShowAll.Checked)
                    {

                        // On the left, the rows after lineNum - 1 are removed. On the right, the
                        // rows ending before lineNum - 1 are removed. With lineNum 10 and
                        // blankCount 2, left indices 10 and 11 and right indices 7 and 8 are
                        // removed.
                        CompateTreeEffect.Forms.TreeListNode node = TreeLeft.Nodes[pra.lineNum - 1];//空行
                        CompateTreeEffect.Forms.TreeListNode right_node = TreeRight.Nodes[pra.lineNum - 1];//空行
                        // The index after node is recomputed on each pass. Each removal pulls the
                        // next row into that index.
                        for (int i = 0; i < pra.blankCount; i++)
                        {

                            int index = node.Index + 1;
                            if (TreeLeft.Nodes.Count > index)
                            {
                                TreeLeft.Nodes.Remove(TreeLeft.Nodes[index]);
                            }
                        }
                        // rightIndex stays fixed across the loop. Each removal shifts the
                        // following row into it.
                        int rightIndex = right_node.Index - pra.blankCount;
                        for (int i = 0; i < pra.blankCount; i++)
                        {

                            if (TreeRight.Nodes.Count > rightIndex)
                            {
                                TreeRight.Nodes.Remove(TreeRight.Nodes[rightIndex]);
                            }
                        }

                        for (int i = pra.lineNum - pra.blankCount; i <= pra.lineNum; i++)
                        {
                            string source = TreeLeft.Nodes[i - 1].SubItems[0].Text;
                            string destin = TreeRight.Nodes[i - 1].SubItems[0].Text;
                            if (source == destin)
                            {
                                TreeLeft.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
                                TreeLeft.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Nochange2;
                                TreeRight.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
                                TreeRight.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Nochange2;

                                TreeLeft.Nodes[i - 1].SubItems[0].ColorIndex = null;
                                TreeLeft.Nodes[i - 1].SubItems[0].ColorValue = null;
                                TreeRight.Nodes[i - 1].SubItems[0].ColorIndex = null;
                                TreeRight.Nodes[i - 1].SubItems[0].ColorValue = null;
                            }
                            else
                            {
                                TreeLeft.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                                TreeLeft.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                                TreeRight.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                                TreeRight.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                                gr.MatchColor(TreeLeft.Nodes[i - 1], TreeRight.Nodes[i - 1], FileColorSet.getInstance().FontColor_CharCompare2, FileColorSet.getInstance().BackgroundColor_CharCompare2);
                            }
                        }

                        // The scroll range shrinks by 20 for each removed row, on both trees.
                        TreeLeft.vscrollBar.Maximum -= 20 * pra.blankCount;
                        TreeRight.vscrollBar.Maximum -= 20 * pra.blankCount;
                        //更新空行之下的所有行行号
                        for (int i = pra.lineNum - pra.blankCount - 1; i < TreeLeft.Nodes.Count; i++)
                        {
                            // Labels are rebuilt from index lineNum - blankCount - 1 onward. In
                            // the example, that is index 7.
                            TreeLeft.Nodes[i].Text = (TreeLeft.Nodes[i].Index + 1) + ":";
                        }
                        for (int i = pra.lineNum - pra.blankCount - 1; i < TreeRight.Nodes.Count; i++)
                        {
                            TreeRight.Nodes[i].Text = (TreeRight.Nodes[i].Index + 1) + ":";
                        }
                    }
                    else
                    {
                    }
                    gr.ReduceDifferentStart(pra.lineNum, pra.bInsertNext);

                    TreeLeft.Invalidate();
                    TreeRight.Invalidate();
                }
                // Mirror of the left case. Rows ending before lineNum - 1 are removed on the left,
                // and rows after lineNum - 1 are removed on the right.
                if (tree.Name == "treeRight")
                {
                    if (!ShowAll.Checked)
                    {
                        ShowAll_Click(null, null);
                    }
                    if (ShowAll.Checked)
                    {
                        
                        CompateTreeEffect.Forms.TreeListNode node = TreeLeft.Nodes[pra.lineNum - 1];//空行
                        CompateTreeEffect.Forms.TreeListNode right_node = TreeRight.Nodes[pra.lineNum - 1];//空行
                        // leftIndex is fixed, so each removal takes the row that moved into that
                        // index.
                        int leftIndex = node.Index - pra.blankCount;
                        for (int i = 0; i < pra.blankCount; i++)
                        {
                           
                            if (TreeLeft.Nodes.Count > leftIndex)
                            {
                                TreeLeft.Nodes.Remove(TreeLeft.Nodes[leftIndex]);
                            }
                        }
                        for (int i = 0; i < pra.blankCount; i++)
                        {
                             
                            int index = right_node.Index + 1;
                            if (TreeRight.Nodes.Count > index)
                            {
                                TreeRight.Nodes.Remove(TreeRight.Nodes[index]);
                            }
                        }

                        // Same recolouring range as the left case: lines lineNum - blankCount
                        // through lineNum.
                        for (int i = pra.lineNum - pra.blankCount; i <= pra.lineNum; i++)
                        {
                            string source = TreeLeft.Nodes[i - 1].SubItems[0].Text;
                            string destin = TreeRight.Nodes[i - 1].SubItems[0].Text;
                            if (source == destin)
                            {
                                TreeLeft.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
                                TreeLeft.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Nochange2;
                                TreeRight.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Nochange2;
                                TreeRight.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Nochange2;

                                TreeLeft.Nodes[i - 1].SubItems[0].ColorIndex = null;
                                TreeLeft.Nodes[i - 1].SubItems[0].ColorValue = null;
                                TreeRight.Nodes[i - 1].SubItems[0].ColorIndex = null;
                                TreeRight.Nodes[i - 1].SubItems[0].ColorValue = null;
                            }
                            else
                            {
                                TreeLeft.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                                TreeLeft.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                                TreeRight.Nodes[i - 1].BackColor = FileColorSet.getInstance().BackgroundColor_Replace2;
                                TreeRight.Nodes[i - 1].ForeColor = FileColorSet.getInstance().FontColor_Replace2;
                                gr.MatchColor(TreeLeft.Nodes[i - 1], TreeRight.Nodes[i - 1], FileColorSet.getInstance().FontColor_CharCompare2, FileColorSet.getInstance().BackgroundColor_CharCompare2);
                            }
                        }
                        
                        TreeLeft.vscrollBar.Maximum -= 20 * pra.blankCount;
                        TreeRight.vscrollBar.Maximum -= 20 * pra.blankCount;
                        //更新空行之下的所有行行号
                        for (int i = pra.lineNum - pra.blankCount - 1; i < TreeLeft.Nodes.Count; i++)
                        {
                            TreeLeft.Nodes[i].Text = (TreeLeft.Nodes[i].Index + 1) + ":";
                        }
                        for (int i = pra.lineNum - pra.blankCount - 1; i < TreeRight.Nodes.Count; i++)
                        {
                            TreeRight.Nodes[i].Text = (TreeRight.Nodes[i].Index + 1) + ":";
                        }
                    }
                    else
                    {
                    }
                    gr.ReduceDifferentStart(pra.lineNum, pra.bInsertNext);

                    TreeLeft.Invalidate();
                    TreeRight.Invalidate();
                }
            }
        }
    }
}
