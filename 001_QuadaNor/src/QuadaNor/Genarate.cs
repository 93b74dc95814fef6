/*
 * Serves as the shared base for the comparison views. It holds the tree list views, panels, diff
 * level and Results object that a concrete view works on. It also declares empty virtual hooks for
 * the display, navigation, merge, save, paint and mouse actions that a subclass overrides. Its own
 * working methods turn character matches between paired lines into colour runs stored on tree
 * nodes: MatchString and MatchColor both feed AddNodeColor. It also toggles strike-out deletion
 * marks over the lines a RichTextBox selection covers, maps a line to its block number and picks
 * the text encoding from the settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DifferenceEngine;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Drawing;
using System.Text.RegularExpressions;

namespace QuadaNor
{
    abstract class Genarate
    {
        /// <summary>
        /// Results object supplied through getThis; no method in this class reads it, so it is kept
        /// for subclasses.
        /// </summary>
        public Results r;
        public bool refrush=false;
        /// <summary>
        /// 解决砖头问题
        /// </summary>
        public int jishu = 0;
    
        private CompateTreeEffect.Forms.TreeListView LvSource;
        public CompateTreeEffect.Forms.TreeListView lvSource
        {
            get { return LvSource; }
            set { LvSource = value; }
        }
        private CompateTreeEffect.Forms.TreeListView LvDestination;
        public CompateTreeEffect.Forms.TreeListView lvDestination
        {
            get { return LvDestination; }
            set { LvDestination = value; }
        }
        private CompateTreeEffect.Forms.TreeListView LvBoth;
        public CompateTreeEffect.Forms.TreeListView lvBoth
        {
            get { return LvBoth; }
            set { LvBoth = value; }
        }
        private CompateTreeEffect.Forms.TreeListView parents;
        public CompateTreeEffect.Forms.TreeListView Parents
        {
            get { return parents; }
            set { parents = value; }
        }
        private CompateTreeEffect.Forms.TreeListView ancestor;
        public CompateTreeEffect.Forms.TreeListView Ancestor
        {
            get { return ancestor; }
            set { ancestor = value; }
        }
        private CompateTreeEffect.Forms.TreeListView child;
        public CompateTreeEffect.Forms.TreeListView Child
        {
            get { return child; }
            set { child = value; }
        }
        private CompateTreeEffect.Forms.TreeListView merge_3;
        public CompateTreeEffect.Forms.TreeListView Merge_3
        {
            get { return merge_3; }
            set { merge_3 = value; }
        }
        private Panel Panel2;
        public Panel panel2
        {
            get { return Panel2; }
            set { Panel2 = value; }
        }
        private Panel Panel2_3;
        public Panel panel2_3
        {
            get { return Panel2_3; }
            set { Panel2_3 = value; }
        }
        private Panel Panel3_3;
        public Panel panel3_3
        {
            get { return Panel3_3; }
            set { Panel3_3 = value; }
        }
        private Panel Panel1;
        public Panel panel1
        {
            get { return Panel1; }
            set { Panel1 = value; }
        }
        private DiffEngineLevel _Level = DiffEngineLevel.Medium;
        public DiffEngineLevel _level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        public void getThis(Results r)
        {
            this.r = r;
        }
        /// <summary>
        /// Members with empty bodies from here on are hooks that do nothing in the base class;
        /// GetCount returns null and IsNoChangeStatus returns false unless a subclass overrides
        /// them, so callers of GetCount must cope with null.
        /// </summary>
        public virtual void DrawText() { }
        public virtual void ClearText() { }
        public virtual int[] GetCount() { return null; }
        public int FindBlock(int line, ArrayList MatchRowNum)
        {
            int x = 0; int block = 0;
            for (int i = 0; i <= MatchRowNum.Count - 1; i++)
            {
                x += (int)MatchRowNum[i];
                if (line == x)
                {
                    block = i + 1;
                }
            }
            return block;
        }
        public virtual bool IsNoChangeStatus(int line)
        { return false; }
        public virtual void ShowAll() { }
        public virtual void ShowDiff() { }
        public virtual void ShowSame() { }
        public virtual void ShowConflict() { }
        public virtual void GoNextBlock() { }
        public virtual void GoPreBlock() { }
        public virtual void GoNextConflict() { }
        public virtual void GoPreConflict() { }
        public virtual void ClickBlock(int line) { }

        public virtual void MergeBottonTextChange() { }
        public virtual void modifyF1accordingF2() { }
        public virtual void modifyF2accordingF1() { }
        public virtual void SaveLvSourceFile() { }
        public virtual void SaveLvDestinationFile() { }
        public virtual void SaveParentsFile() { }
        public virtual void SaveAncestorFile() { }
        public virtual void SaveChildFile() { }
        public virtual void SaveMerge() { }
        public virtual void KeepSource_MouseClick() { }
        public virtual void KeepDestination_MouseClick() {}
        public virtual void KeepBoth_MouseClick(){ }
        public virtual void AncestorToParent_Click() { }
        public virtual void ParentToAncestor_Click() { }
        public virtual void ChildToAncestor_Click() { }
        public virtual void AncestorToChild_Click() { }
        public virtual void RemainParent_Click() { }
        public virtual void 对比报告HTML() { }
        public virtual void DeleteMarkRow_Click(string Control) { }
        /// <summary>
        /// Toggles a strike-out deletion mark over every line the current selection touches. It
        /// records those line indices in DeleteLineIndex_, then adds them to or removes them from
        /// DeleteLineIndex. The selection is widened to whole lines before the font changes, and
        /// afterwards the caret returns to the old start with nothing selected.
        /// </summary>
        public void DeleteMark(RichTextBox rtb, ArrayList DeleteLineIndex, ArrayList DeleteLineIndex_)
        {
            // The original start is kept so the caret can be put back there at the end.
            int ss = rtb.SelectionStart;
            int curLine = rtb.GetLineFromCharIndex(ss);
            int curFirstCharIndex = rtb.GetFirstCharIndexFromLine(curLine);
            // The last line has no following line, so its end is taken from the end of the text.
            for (int i = curLine; i <= rtb.Lines.Length - 1; i++)
            {
                int start = rtb.GetFirstCharIndexFromLine(i);
                int end = i + 1 < rtb.Lines.Length ? rtb.GetFirstCharIndexFromLine(i + 1) - 1 : rtb.TextLength - 1;
                int count = end - start + 1;
                if (rtb.SelectionLength + ss - start <= count)
                {
                    rtb.Select(curFirstCharIndex, end - curFirstCharIndex + 1);
                    DeleteLineIndex_.Add(i);
                    break;
                }
                else
                {
                    DeleteLineIndex_.Add(i);
                }
            }
            // SelectionFont is null when the widened selection mixes fonts; that case is marked
            // just like plain text, so only a selection that is wholly struck out gets unmarked.
            // Every index in DeleteLineIndex_, including any the caller had put there before, is
            // applied.
            if (rtb.SelectionFont == null || rtb.SelectionFont.Strikeout == false)
            {
                rtb.SelectionFont = new Font("SimSun", FileColorSet.getInstance().FontSet2.Size, FontStyle.Strikeout);
                for (int i = 0; i <= DeleteLineIndex_.Count - 1; i++)
                {
                    // An index already present is skipped, so marking the same lines again does
                    // not duplicate them.
                    if (DeleteLineIndex.IndexOf((int)DeleteLineIndex_[i]) != -1) { }
                    else { DeleteLineIndex.Add((int)DeleteLineIndex_[i]); }
                }
            }
            else
                {
                rtb.SelectionFont = new Font("SimSun", FileColorSet.getInstance().FontSet2.Size);
                for (int i = 0; i <= DeleteLineIndex_.Count - 1; i++)
                {
                    DeleteLineIndex.Remove((int)DeleteLineIndex_[i]);
                }
            }
            // Sorting keeps DeleteLineIndex in ascending line order however the lines were marked.
            DeleteLineIndex.Sort();
            rtb.Select(ss, 0);
        }
        public virtual void RemainBoth_Click() { }
        public virtual void RemainChild_Click() { }
        public virtual void Paint(PaintEventArgs e) { }
        public virtual void Paint2_3(PaintEventArgs e) { }
        public virtual void Paint3_3(PaintEventArgs e) { }
        public virtual void Paint_MouseDown(MouseEventArgs e) { }
        public virtual void Paint2_3_MouseDown(MouseEventArgs e) { }
        public virtual void Paint3_3_MouseDown(MouseEventArgs e) { }
        public virtual void Paint_MouseMove(MouseEventArgs e) { }
        public virtual void Paint2_3_MouseMove(MouseEventArgs e) { }
        public virtual void Paint3_3_MouseMove(MouseEventArgs e) { }
        /// <summary>
        /// Uses the encoding last detected by EncodingTools when automatic recognition is switched
        /// on, otherwise the encoding chosen in the settings.
        /// </summary>
        public Encoding GetSettingEncode()
        {
            Encoding encode;
            if (SomeElseSet.getInstance().IsAutoRecognize)
            { encode = href.Utils.EncodingTools.detectedEncoding; }
            else
            { encode = SomeElseSet.getInstance().SelectedEncoding; }
            return encode;
        }

        #region 突出显示文本差异
        /// <summary>
        /// Treats TextS, TextD and LineNum as parallel lists: entry i is a source line, its
        /// destination counterpart and the 1-based row both views show it on. For each pair,
        /// stringMatching.Match returns matched blocks; when it returns null the rows are left
        /// uncoloured. Each character covered by a block is set to 1 in a per-side byte map, and
        /// AddNodeColor turns each map into colour runs on the node's first subitem.
        /// </summary>
        public void MatchString(ArrayList TextS, ArrayList TextD, ArrayList LineNum, CompateTreeEffect.Forms.TreeListView Source, CompateTreeEffect.Forms.TreeListView Destination, Color CharCompareFontColor, Color CharCompareBackColor)
        {

            for (int i = 0; i <= TextS.Count - 1; i++)
            {
                stringMatching compare = new stringMatching(System.Convert.ToString((string)TextS[i]), System.Convert.ToString((string)TextD[i]));
                ArrayList list = new ArrayList();
                list = compare.Match();
                if (list != null)
                {
                    // Row numbers are 1-based, hence row - 1 as the node index in both views.
                    int row = (int)LineNum[i];
                    CompateTreeEffect.Forms.TreeListNode node = Source.Nodes[row - 1];
                    CompateTreeEffect.Forms.TreeListNode node_right = Destination.Nodes[row - 1];
                    string textS = TextS[i].ToString(); string textD = TextD[i].ToString();
                    byte[] diffS = new byte[textS.Length];
                    for (int n = 0; n < diffS.Length; n++)
                    {
                        diffS[n] = 0;
                    }
                    byte[] diffD = new byte[textD.Length];
                    for (int n = 0; n < diffD.Length; n++)
                    {
                        diffD[n] = 0;
                    }
                    foreach (object obj in list)
                    {
                        object[] arr = (object[])obj;
                        // Each block is read as {offset in the source text, offset in the
                        // destination text, length}; marking stops at the text's end, so a block
                        // reaching past it is clipped.
                        int roffset = (int)arr[0]; int rend = roffset + (int)arr[2];
                        int loffset = (int)arr[1]; int lend = loffset + (int)arr[2];
                        for (int m = roffset; m < rend && m < diffS.Length; m++)
                        { diffS[m] = 1; }
                        for (int m = loffset; m < lend && m < diffD.Length; m++)
                        { diffD[m] = 1; }
                    }
                    AddNodeColor(diffS, node, textS);
                    AddNodeColor(diffD, node_right, textD);
                }
            }
        }

        /// <summary>
        /// Converts a per-character match map into run starts (ColorIndex) and run kinds
        /// (ColorValue). A value of 1 starts a run of characters outside every match, and 0 starts
        /// a run of matched characters. The lists always open with position 0 and value 0, and
        /// changes are looked for from position 2 on. Example: text "3: abXcd" with only X
        /// unmatched gives starts 0, 5, 6 and values 0, 1, 0. The prefix is 2 characters, so the
        /// starts become 0, 3, 4, which index X and c in " abXcd".
        /// </summary>
        public void AddNodeColor(byte[] diff, CompateTreeEffect.Forms.TreeListNode node, string text)
        {
            List<int> indexList = new List<int>();
            List<int> valueList = new List<int>();
            indexList.Add(0);
            valueList.Add(0);
            for (int i = 2; i < diff.Length; i++)
            {
                if (diff[i] == 0 && diff[i - 1] == 1)
                {
                    indexList.Add(i);
                    valueList.Add(1);
                }
                if (diff[i] == 1 && diff[i - 1] == 0)
                {
                    indexList.Add(i);
                    valueList.Add(0);
                }
            }
            // Positions after the first are shifted left by the length up to and including the
            // first colon, so they index the text after it; with no colon IndexOf gives -1 and the
            // shift is 0.
            int prefixLength = text.IndexOf(":") + 1;
            for (int i = 1; i < indexList.Count; i++)
            {
                indexList[i] = indexList[i] - prefixLength;
            }
            node.SubItems[0].ColorIndex = indexList;
            node.SubItems[0].ColorValue = valueList;
        }

        /// <summary>
        /// Compares two nodes directly: each side's text is the node text followed by its first
        /// subitem text and a newline, and the match result is coloured exactly as in MatchString.
        /// When Match returns null the nodes keep their current colours.
        /// </summary>
        public void MatchColor(CompateTreeEffect.Forms.TreeListNode node, CompateTreeEffect.Forms.TreeListNode node_right, Color CharCompareFontColor, Color CharCompareBackColor)
        {
            string left = node.Text + node.SubItems[0].Text + "\n"; string right = node_right.Text + node_right.SubItems[0].Text + '\n';
            stringMatching compare = new stringMatching(left, right);
            ArrayList list = new ArrayList();
            list = compare.Match();
            if (list != null)
            {
                byte[] diffLeft = new byte[left.Length];
                for (int i = 0; i < diffLeft.Length; i++)
                {
                    diffLeft[i] = 0;
                }
                byte[] diffRight = new byte[right.Length];
                for (int i = 0; i < diffRight.Length; i++)
                {
                    diffRight[i] = 0;
                }
                foreach (object obj in list)
                {
                    object[] arr = (object[])obj;
                    int roffset = (int)arr[0]; int rend = roffset + (int)arr[2];
                    int loffset = (int)arr[1]; int lend = loffset + (int)arr[2];
                    for (int m = roffset; m < rend && m < diffLeft.Length; m++)
                    { diffLeft[m] = 1; }
                    for (int m = loffset; m < lend && m < diffRight.Length; m++)
                    { diffRight[m] = 1; }
                }
                AddNodeColor(diffLeft, node, left);
                AddNodeColor(diffRight, node_right, right);
            }
        }
        #endregion
        #region 突出显示Three
        public virtual void DrawPAndASameString() { }
        public virtual void DrawAAndCSameString() { }
        #endregion
        #region used to Hack window's repaint bug (never bounded with User-Action)
        public virtual void RemoveEvent() { }
        public virtual void AddEvent() { }
        #endregion

        public virtual void UpdateDifferentStart(int line, bool bInsertNextLine) { }
        public virtual void ReduceDifferentStart(int line, bool bInsertNextLine) { }
        public virtual void UpdateIndexColor(int i) { }

    }

}
