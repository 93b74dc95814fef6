/*
 * Builds a hidden annotation panel that floats over the code trees, and compares code between the
 * two TreeListView panes. It writes the chosen lines of each pane to two temp files under
 * Rules\temp and opens a new Results window that runs TwoCompare on them. A whole function is
 * found by scanning upward for a header line and then counting braces down to its end; an explicit
 * multi-line selection is written as is. Every line read from a tree drops its first character,
 * and a lone space becomes an empty line. Closing the form is refused while the worker thread
 * runs, and pending edits in either pane can be saved first.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Security;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using CompateTreeEffect.Forms;

namespace QuadaNor
{
    public partial class Results : System.Windows.Forms.Form
    {
        #region 锚点界面初始化

        /// <summary>
        /// Creates the panel, its children and picAnchor, and must run before anything touches
        /// those fields. It reads imageList1.Images[0], [4] and [5], so imageList1 needs at least
        /// six images by then or the indexer throws. The panel is created with Visible false, and
        /// nothing here shows it.
        /// </summary>
        private void InitialAnchor()
        {
            this.anchor_panel1 = new System.Windows.Forms.Panel();
            this.anchor_textBox1 = new System.Windows.Forms.TextBox();
            this.anchor_lbl1 = new System.Windows.Forms.Label();
            this.anchor_pictureBox1 = new System.Windows.Forms.PictureBox();
            this.anchor_pictureBox2 = new System.Windows.Forms.PictureBox();
            this.anchor_lblSubject = new System.Windows.Forms.Label();
            this.anchor_lblTime = new System.Windows.Forms.Label();
            this.anchor_lblUser = new System.Windows.Forms.Label();
            this.picAnchor = new System.Windows.Forms.PictureBox();

            // 
            //anchor_panel1
            // 
            this.anchor_panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            // Child locations are relative to the panel: the two 18x18 icons sit at its top-left
            // (1,1) and top-right (209,1) corners of the 229-pixel width.
            this.anchor_panel1.Controls.Add(this.anchor_textBox1);
            this.anchor_panel1.Controls.Add(this.anchor_lbl1);
            this.anchor_panel1.Controls.Add(this.anchor_pictureBox1);
            this.anchor_panel1.Controls.Add(this.anchor_pictureBox2);
            this.anchor_panel1.Controls.Add(this.anchor_lblSubject);
            this.anchor_panel1.Controls.Add(this.anchor_lblTime);
            this.anchor_panel1.Controls.Add(this.anchor_lblUser);
            this.anchor_panel1.Name = "panel1";
            this.anchor_panel1.Size = new System.Drawing.Size(229, 130);
            this.anchor_panel1.Visible = false;
            // 
            // textBox1
            // 
            this.anchor_textBox1.Location = new System.Drawing.Point(3, 36);
            // Multiline lets the note wrap vertically; the KeyDown handler below grows the box and
            // the panel to fit it.
            this.anchor_textBox1.Multiline = true;
            this.anchor_textBox1.Name = "textBox1";
            this.anchor_textBox1.Size = new System.Drawing.Size(223, 70);
            this.anchor_textBox1.TabIndex = 3;
            this.anchor_textBox1.KeyDown += new KeyEventHandler(anchor_textBox1_KeyDown);

            // 
            // label1
            // 
            this.anchor_lbl1.AutoSize = true;
            this.anchor_lbl1.Location = new System.Drawing.Point(23, 5);
            this.anchor_lbl1.Name = "anchor_lbl1";
            this.anchor_lbl1.Size = new System.Drawing.Size(29, 12);
            this.anchor_lbl1.TabIndex = 0;
            this.anchor_lbl1.Text = "锚点";
            // 
            // pictureBox1
            // 
            this.anchor_pictureBox1.BackgroundImage = this.imageList1.Images[4];
            this.anchor_pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.anchor_pictureBox1.Location = new System.Drawing.Point(209, 1);
            this.anchor_pictureBox1.Name = "anchor_pictureBox1";
            this.anchor_pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.anchor_pictureBox1.TabIndex = 1;
            this.anchor_pictureBox1.TabStop = false;
            this.anchor_pictureBox1.Click += new EventHandler(this.anchor_pictureBox1_Click);
            ;
            // 
            // pictureBox2
            // 
            this.anchor_pictureBox2.BackgroundImage = this.imageList1.Images[5];
            this.anchor_pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.anchor_pictureBox2.Location = new System.Drawing.Point(1, 1);
            this.anchor_pictureBox2.Name = "anchor_pictureBox2";
            this.anchor_pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.anchor_pictureBox2.TabIndex = 1;
            this.anchor_pictureBox2.TabStop = false;
            this.anchor_pictureBox2.Click += new EventHandler(this.anchor_pictureBox2_Click);
            ;
            // 
            // lblSubject
            // 
            this.anchor_lblSubject.AutoSize = true;
            this.anchor_lblSubject.Location = new System.Drawing.Point(61, 5);
            this.anchor_lblSubject.Name = "anchor_lblSubject";
            this.anchor_lblSubject.Size = new System.Drawing.Size(41, 12);
            this.anchor_lblSubject.TabIndex = 4;
            this.anchor_lblSubject.Text = "label4";
            // 
            // lblTime
            // 
            this.anchor_lblTime.AutoSize = true;
            this.anchor_lblTime.Location = new System.Drawing.Point(107, 112);
            this.anchor_lblTime.Name = "anchor_lblTime";
            this.anchor_lblTime.Size = new System.Drawing.Size(119, 12);
            this.anchor_lblTime.TabIndex = 2;
            this.anchor_lblTime.Text = "2013-07-31 14:59:12";
            // Bottom anchoring keeps the time label at the panel's lower edge when
            // anchor_textBox1_KeyDown changes the panel height.
            this.anchor_lblTime.Anchor = AnchorStyles.Bottom;
            // 
            // lblUser
            // 
            this.anchor_lblUser.AutoSize = true;
            this.anchor_lblUser.Location = new System.Drawing.Point(23, 21);
            this.anchor_lblUser.Name = "anchor_lblUser";
            this.anchor_lblUser.Size = new System.Drawing.Size(83, 12);
            this.anchor_lblUser.TabIndex = 0;
            this.anchor_lblUser.Text = "Administrator";
            // 
            //pictureBox3
            //
            this.picAnchor.BackgroundImage = this.imageList1.Images[0];
            this.picAnchor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAnchor.Name = "pictureBox3";
            this.picAnchor.Size = new System.Drawing.Size(22, 22);
            this.picAnchor.TabIndex = 1;
            this.picAnchor.TabStop = false;
        }

        /// <summary>
        /// Resizes the note from the text measured when the key goes down, before that key's
        /// character is in the box. Growth happens only while the text still fits within TreeLeft's
        /// height minus 20, counted from the panel's top.
        /// </summary>
        private void anchor_textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            Size size = TextRenderer.MeasureText(anchor_textBox1.Text, anchor_textBox1.Font);
            if (size.Height + anchor_panel1.Location.Y < TreeLeft.Height - 20)
            {
                // The text box is at least 70 high, with 20 pixels of slack and 60 more for the
                // panel's header and footer. Example: a measured height of 12 gives 32, so 70 is
                // used and the panel is 130 (its initial size); a height of 80 gives a box of 100
                // and a panel of 160.
                int height = size.Height + 20 > 70 ? size.Height + 20 : 70;
                anchor_panel1.Height = height + 60;
                anchor_textBox1.Height = height;
            }

        }

        private void anchor_pictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void anchor_pictureBox2_Click(object sender, EventArgs e)
        {
        }

        private void UpdateAnchorTree()
        {
        }

        private void 添加锚点ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void LoadAnchor()
        {
        }

        private void pic_Click(object sender, EventArgs e)
        {
        }

        private void treeAnchorPoint_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

        }

        private void treeAnchorPoint_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            return;
        }

        private void btnSearchPoint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Layout is recomputed whenever panel9 changes size.
        /// </summary>
        private void panel9_SizeChanged(object sender, EventArgs e)
        {
            FormResize();
        }

        #endregion

        #region 比较数据

        /// <summary>
        /// Compares one function across the panes: the focused tree is the source and the other
        /// tree the target. If TreeLeft lacks focus, TreeRight is taken as the source.
        /// </summary>
        private void 对比该函数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListView tree; TreeListView tree2;
            if (TreeLeft.Focused)
            {
                tree = TreeLeft; tree2 = TreeRight;
            }
            else
            {
                tree = TreeRight; tree2 = TreeLeft;
            }
            if (tree == null || tree.SelectedNode == null)
            {
                MessageBox.Show("请选择函数");
                return;
            }

            //文本方式为文件路径
            string str = tree.SelectedNode.SubItems[0].Text;
            // The node Text is the line number followed by one extra character, which the
            // Substring drops before parsing; a non-numeric rest makes Convert.ToInt32 throw.
            string _lineindex = tree.SelectedNode.Text;
            //当前函数左侧所在行数
            int currLine = Convert.ToInt32(_lineindex.Substring(0, _lineindex.Length - 1));

            int methodStartLine = -1;
            int methodEndLine = -1;
            //如果选定行为方法名行
            if (IsMethodLine(str))
            {
                methodStartLine = currLine;
            }
            else//选定行为方法体内行，寻找父节点
            {
                string parentstr = "";
                for (int i = currLine - 1; i >= 0; i--)
                {
                    if (i < 1)
                    {
                        MessageBox.Show("请选择函数");
                        return;
                    }
                    // Each candidate row is fetched through Public.FindParentNode by its line
                    // index.
                    parentstr = Public.FindParentNode(i, tree).SubItems[0].Text;
                    if (IsMethodLine(parentstr))
                    {
                        methodStartLine = i;
                        break;
                    }
                }
            }

            if (methodStartLine == -1)
                return;
            // The end line is found by brace counting from the header down.
            methodEndLine = FindMethodEndLine(tree, methodStartLine);
 

            // The target pane's function is taken to start at the same line index as the source,
            // and its end is found by the same brace count.
            int anotherMethodStartLine = FindAnotherMethodLine(tree2, methodStartLine, Public.FindParentNode(methodStartLine, tree).SubItems[0].Text);
            int anotherMethodEndLine = FindMethodEndLine(tree2, anotherMethodStartLine);

            // Both temp files are overwritten on every compare and written as UTF-16
            // (Encoding.Unicode). The Rules\temp folder under the startup path must exist, or
            // StreamWriter throws.
            string tempPath = Application.StartupPath + "\\Rules\\temp\\codeLeft.cs";
            string tempPath2 = Application.StartupPath + "\\Rules\\temp\\codeRight.cs";
            StreamWriter sw = new StreamWriter(tempPath, false, Encoding.Unicode);
            string tempstr = "";
            for (int i = methodStartLine; i <= methodEndLine; i++)
            {
                tempstr = Public.FindParentNode(i, tree).SubItems[0].Text;
                // Drops the first character of each row, so "  int a;" is written as " int a;". A
                // lone space becomes an empty line, and a single other character is kept
                // unchanged.
                if (tempstr.Length > 1)
                    tempstr = tempstr.Substring(1);
                else if (tempstr == " ")
                    tempstr = "";
                sw.WriteLine(tempstr);
            }
            // Close flushes the file to disk before TwoCompare reads it.
            sw.Close();

            StreamWriter sw2 = new StreamWriter(tempPath2, false, Encoding.Unicode);
            for (int i = anotherMethodStartLine; i <= anotherMethodEndLine; i++)
            {
                tempstr = Public.FindParentNode(i, tree2).SubItems[0].Text;
                if (tempstr.Length > 1)
                    tempstr = tempstr.Substring(1);
                else if (tempstr == " ")
                    tempstr = "";
                sw2.WriteLine(tempstr);
            }
            sw2.Close();

            // The comparison opens in a separate, non-modal Results window, leaving this one
            // usable.
            Results result = new Results();
            result.Text = "两方文件比较";
            result.TwoCompare(tempPath, tempPath2);

            result.Show();


        }

        /// <summary>
        /// Reads the target tree's row at the given index and compares it with the header text;
        /// both outcomes return that index unchanged.
        /// </summary>
        private int FindAnotherMethodLine(TreeListView tree, int line, string methodStr)
        {
            if (Public.FindParentNode(line, tree).SubItems[0].Text == methodStr)
            {
                return line;
            }
            else
            {
                return line;
            }
        }

        /// <summary>
        /// Uses text patterns to decide whether a line is a method header. The trimmed text must
        /// begin with one of six modifiers and have '(' before ')'. Example: "public void F()"
        /// gives true, "private int x;" gives false, and "public string s = \"a(b)\";" gives false
        /// because it has a quote but no brace before it.
        /// </summary>
        private bool IsMethodLine(string str)
        {
            str = str.Trim();

            // IndexOf(...) == 0 tests that the trimmed text begins with that word.
            if (str.IndexOf("private") == 0 || str.IndexOf("public") == 0 || str.IndexOf("internal") == 0 || str.IndexOf("protected") == 0 || str.IndexOf("static") == 0 || str.IndexOf("virtual") == 0)
            {
                int tempindex1 = 0;
                int tempindex2 = 0;
                int tempindex3 = 0;
                // With no quote on the line, a '(' after column 0 followed later by ')' is enough.
                if (str.IndexOf("\"") < 0)
                {
                    tempindex1 = str.IndexOf("(");
                    tempindex2 = str.IndexOf(")");
                    if (tempindex1 > 0 && tempindex2 > 0 && tempindex1 < tempindex2)
                    {
                        return true;
                    }
                }
                else
                {
                    tempindex1 = str.IndexOf("(");
                    tempindex2 = str.IndexOf(")");
                    tempindex3 = str.IndexOf("{");
                    // When the line holds a quote, it must first have '{' and follow the order '('
                    // < ')' < '{' < first quote. That accepts a one-line body such as "public void
                    // F() { s = \"x\"; }".
                    if (tempindex3 > 0 && tempindex3 < str.IndexOf("\""))
                    {
                        if (tempindex1 > 0 && tempindex2 > 0 && tempindex1 < tempindex2 && tempindex2 < tempindex3)
                        {
                            return true;
                        }
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// Finds the end of a block by scanning rows from startLine up to tree.Nodes.TotalCount -
        /// 1. Only the first '{' and the first '}' of each row are looked at. bStart becomes true
        /// on the first row that contains any '{'. The result is the first row where the count
        /// returns to zero after that, or startLine if that never happens. Example: header on row
        /// 10, "{" on 11, "x();" on 12 and "}" on 13 give counts 1, 1, 0 and return 13.
        /// </summary>
        private int FindMethodEndLine(TreeListView tree, int startLine)
        {
            int methodEndLine = startLine;
            bool bStart = false;
            int iBrace = 0;
            string str = "";
            int braceIndex = 0;
            int endBraceIndex = 0;
            for (int i = startLine; i < tree.Nodes.TotalCount; i++)
            {
                str = Public.FindParentNode(i, tree).SubItems[0].Text;
                braceIndex = str.IndexOf("{");
                endBraceIndex = str.IndexOf("}");
                if (braceIndex >= 0)
                {
                    // An opening brace counts only at column 0 or after a space, ')' or '=', so
                    // braces glued to other text are not counted.
                    if (braceIndex > 0)
                    {
                        switch (str[braceIndex - 1])
                        {
                            case ' ':
                            case ')':
                            case '='://c++中可能会涉及到的情况（检查原则）
                                iBrace++;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        iBrace++;
                    }
                    if (!bStart)
                        bStart = true;
                }
                if (endBraceIndex >= 0)
                {
                    // A closing brace counts only at column 0 or after a space, ';' or '}'.
                    if (endBraceIndex > 0)
                    {
                        switch (str[endBraceIndex - 1])
                        {
                            case ' ':
                            case ';'://c++中可能会涉及到的情况（检查原则）
                            case '}':
                                iBrace--;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        iBrace--;
                    }
                }
                // A one-line "public void F() { }" goes to 1 and back to 0 on the same row, so the
                // header row itself is returned.
                if (iBrace == 0 && bStart)
                {
                    methodEndLine = i;
                    break;
                }
            }
            return methodEndLine;
        }

        /// <summary>
        /// Compares the rows selected in each pane. Nothing happens unless both panes have at least
        /// one selected row. Rows are written in SelectedNodes order, with the same first-character
        /// trimming, into the same temp files the function compare uses.
        /// </summary>
        private void 对比选中代码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TreeLeft.SelectedNodes.Count < 1 || TreeRight.SelectedNodes.Count < 1)
            {
                return;
            }

            string tempPath = Application.StartupPath + "\\Rules\\temp\\codeLeft.cs";
            string tempPath2 = Application.StartupPath + "\\Rules\\temp\\codeRight.cs";
            StreamWriter sw = new StreamWriter(tempPath, false, Encoding.Unicode);
            string tempstr = "";
            CompateTreeEffect.Forms.TreeListNode node;
            foreach (object obj in TreeLeft.SelectedNodes)
            {
                node = (CompateTreeEffect.Forms.TreeListNode)obj;
                tempstr = node.SubItems[0].Text;
                //1002修改，未选中节点显示空格的bug
                if (tempstr.Length > 1)
                    tempstr = tempstr.Substring(1);
                else if (tempstr == " ")
                    tempstr = "";
                sw.WriteLine(tempstr);
            }
            sw.Close();

            StreamWriter sw2 = new StreamWriter(tempPath2, false, Encoding.Unicode);
            foreach (object obj in TreeRight.SelectedNodes)
            {
                node = (CompateTreeEffect.Forms.TreeListNode)obj;
                tempstr = node.SubItems[0].Text;
                //1002修改，未选中节点显示空格的bug
                if (tempstr.Length > 1)
                    tempstr = tempstr.Substring(1);
                else if (tempstr == " ")
                    tempstr = "";
                sw2.WriteLine(tempstr);
            }
            sw2.Close();

            Results result = new Results();
            result.Text = "两方文件比较";


            result.TwoCompare(tempPath, tempPath2);
            result.Show();
        }

        /// <summary>
        /// The add button reuses the menu handler, passing null sender and args.
        /// </summary>
        private void btnAddPoint_Click(object sender, EventArgs e)
        {
            添加锚点ToolStripMenuItem_Click(null, null);
        }

        private void btnDeletePoint_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region 比较多文件

        /// <summary>
        /// 检测文件可否比较
        /// </summary>
        public bool CheckFileCanCompare(string file1, string file2)
        {
            // Both files must pass exar.IsFileCanCompare and share an extension. Path.GetExtension
            // keeps the dot, and the string comparison is case-sensitive, so ".CS" and ".cs" do
            // not match. Two files without an extension both give "" and pass.
            if (!exar.IsFileCanCompare(file1) || !exar.IsFileCanCompare(file2))
            {
                return false;
            }
            if (Path.GetExtension(file1) != Path.GetExtension(file2))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region 文件编码格式
        private void ShowEncoding()
        {
        }

        private void EncodingSetToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion


        /// <summary>
        /// Closing is cancelled while the dt thread is in any state other than Stopped. The save
        /// prompt below still runs either way, and saves only the sides whose change flag is set.
        /// </summary>
        private void Results_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dt != null && dt.ThreadState != ThreadState.Stopped)
            {
                e.Cancel = true;
            }

            if (bChangeLeft || bChangeRight)
            {
                // Answering No closes without saving; Yes calls each pending save handler with
                // null arguments before the form goes.
                if (DialogResult.Yes == MessageBox.Show("是否保存所做修改", "提示", MessageBoxButtons.YesNo))
                {
                    if (bChangeLeft)
                    {
                        保存文件1toolStripButton1_Click(null, null);
                    }
                    if (bChangeRight)
                    {
                        保存文件2toolStripButton1_Click(null, null);
                    }

                }
            }

        }

        private void FileCompareReport_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base Form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
