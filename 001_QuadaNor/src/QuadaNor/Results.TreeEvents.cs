/*
 * Makes the two side-by-side TreeListView panes of the Results form, TreeLeft and TreeRight,
 * behave as one comparison view: expanding, collapsing, selecting and scrolling on one side is
 * repeated on the other. Thread helpers let background work set cursors, the progress bar, status
 * text and node colours, and append lines to a tree; each one calls itself again on the UI thread
 * when InvokeRequired is true. Clicking the arrow icon on a line copies that line's text onto the
 * matching line of the other tree, after an undo entry is recorded. Scroll and wheel handlers
 * first close the inline editor txtNode through SaveNodeEdit. Calling AddTreeEvent twice without
 * RemoveTreeEvent in between attaches every handler twice, so each event would then run twice.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CompateTreeEffect.Forms;
using QuadaNor.Help;
using Microsoft.Win32;

namespace QuadaNor
{
    public partial class Results : Form
    {
        #region 公共方法

        /// <summary>
        /// 添加TreeList的事件
        /// </summary>
        public void AddTreeEvent()
        {
            // Each handler on one tree acts on the other tree, which keeps the panes in step. The
            // form-level MouseWheel handler covers wheel scrolling anywhere over the form.
            TreeLeft.AfterExpand += new TreeListView.TreeListViewEventHandler(TreeLeft_AfterExpand);
            TreeLeft.AfterCollapse += new TreeListView.TreeListViewEventHandler(TreeLeft_AfterCollapse);
            TreeRight.AfterExpand += new TreeListView.TreeListViewEventHandler(TreeRight_AfterExpand);
            TreeRight.AfterCollapse += new TreeListView.TreeListViewEventHandler(TreeRight_AfterCollapse);
            TreeLeft.AfterExpandAll += new TreeListView.TreeListViewEventHandler(TreeLeft_AfterExpandAll);
            TreeLeft.AfterCollapseAll += new TreeListView.TreeListViewEventHandler(TreeLeft_AfterCollapseAll);
            TreeRight.AfterExpandAll += new TreeListView.TreeListViewEventHandler(TreeRight_AfterExpandAll);
            TreeRight.AfterCollapseAll += new TreeListView.TreeListViewEventHandler(TreeRight_AfterCollapseAll);
            TreeLeft.NodeMouseClick += new TreeListView.TreeListViewEventHandler(TreeLeft_NodeMouseClick);
            TreeRight.NodeMouseClick += new TreeListView.TreeListViewEventHandler(TreeRight_NodeMouseClick);
            TreeLeft.SelectedIndexChanged += new EventHandler(TreeLeft_SelectedIndexChanged);
            TreeRight.SelectedIndexChanged += new EventHandler(TreeRight_SelectedIndexChanged);
            // The trees expose their own vscrollBar and hscrollBar, so these handlers are attached
            // to the bars directly and can copy one bar's value to the matching bar of the other
            // tree.
            TreeLeft.vscrollBar.Scroll += new ScrollEventHandler(TreeLeft_vscrollBar_Scroll);
            TreeRight.vscrollBar.Scroll += new ScrollEventHandler(TreeRight_vscrollBar_Scroll);
            TreeLeft.hscrollBar.Scroll += new ScrollEventHandler(TreeLeft_hscrollBar_Scroll);
            TreeRight.hscrollBar.Scroll += new ScrollEventHandler(TreeRight_hscrollBar_Scroll);
            TreeLeft.hscrollBar.MouseWheel += new MouseEventHandler(TreeLeft_hscrollBar_MouseWheel);
            TreeRight.hscrollBar.MouseWheel += new MouseEventHandler(TreeRight_hscrollBar_MouseWheel);
            this.MouseWheel += new MouseEventHandler(FrmDirCompare_MouseWheel);
            TreeLeft.MouseClick += new MouseEventHandler(TreeLeft_MouseClick);
            TreeRight.MouseClick += new MouseEventHandler(TreeRight_MouseClick);
            TreeLeft.MouseMove += new MouseEventHandler(TreeLeft_MouseMove);
            TreeLeft.MouseDown += new MouseEventHandler(TreeLeft_MouseDown);
            TreeLeft.MouseUp += new MouseEventHandler(TreeLeft_MouseUp);
            TreeRight.MouseUp += new MouseEventHandler(TreeRight_MouseUp);
            TreeRight.MouseDown += new MouseEventHandler(TreeRight_MouseDown);
            TreeRight.MouseMove += new MouseEventHandler(TreeRight_MouseMove);
            TreeLeft.KeyDown += new KeyEventHandler(TreeLeft_KeyDown);
            TreeRight.KeyDown += new KeyEventHandler(TreeRight_KeyDown);
            重载对比ToolStripMenuItem.Click += new EventHandler(ReLoad_Click);
        }

        /// <summary>
        /// Detaches what AddTreeEvent attached. A new delegate built from the same method counts as
        /// equal to the one that was added, so each removal finds its handler.
        /// </summary>
        public void RemoveTreeEvent()
        {
            TreeLeft.AfterExpand -= new TreeListView.TreeListViewEventHandler(TreeLeft_AfterExpand);
            TreeLeft.AfterCollapse -= new TreeListView.TreeListViewEventHandler(TreeLeft_AfterCollapse);
            TreeRight.AfterExpand -= new TreeListView.TreeListViewEventHandler(TreeRight_AfterExpand);
            TreeRight.AfterCollapse -= new TreeListView.TreeListViewEventHandler(TreeRight_AfterCollapse);
            TreeLeft.AfterExpandAll -= new TreeListView.TreeListViewEventHandler(TreeLeft_AfterExpandAll);
            TreeLeft.AfterCollapseAll -= new TreeListView.TreeListViewEventHandler(TreeLeft_AfterCollapseAll);
            TreeRight.AfterExpandAll -= new TreeListView.TreeListViewEventHandler(TreeRight_AfterExpandAll);
            TreeRight.AfterCollapseAll -= new TreeListView.TreeListViewEventHandler(TreeRight_AfterCollapseAll);
            TreeLeft.NodeMouseClick -= new TreeListView.TreeListViewEventHandler(TreeLeft_NodeMouseClick);
            TreeRight.NodeMouseClick -= new TreeListView.TreeListViewEventHandler(TreeRight_NodeMouseClick);
            TreeLeft.SelectedIndexChanged -= new EventHandler(TreeLeft_SelectedIndexChanged);
            TreeRight.SelectedIndexChanged -= new EventHandler(TreeRight_SelectedIndexChanged);
            TreeLeft.vscrollBar.Scroll -= new ScrollEventHandler(TreeLeft_vscrollBar_Scroll);
            TreeRight.vscrollBar.Scroll -= new ScrollEventHandler(TreeRight_vscrollBar_Scroll);
            TreeLeft.hscrollBar.Scroll -= new ScrollEventHandler(TreeLeft_hscrollBar_Scroll);
            TreeRight.hscrollBar.Scroll -= new ScrollEventHandler(TreeRight_hscrollBar_Scroll);
            TreeLeft.hscrollBar.MouseWheel -= new MouseEventHandler(TreeLeft_hscrollBar_MouseWheel);
            TreeRight.hscrollBar.MouseWheel -= new MouseEventHandler(TreeRight_hscrollBar_MouseWheel);
            this.MouseWheel -= new MouseEventHandler(FrmDirCompare_MouseWheel);
            TreeLeft.MouseClick -= new MouseEventHandler(TreeLeft_MouseClick);
            TreeRight.MouseClick -= new MouseEventHandler(TreeRight_MouseClick);
            // These drag-and-drop handlers are not attached by AddTreeEvent. Removing a delegate
            // that is not subscribed leaves the event unchanged.
            TreeLeft.DragEnter -= new DragEventHandler(TreeLeft_DragEnter);
            TreeLeft.DragDrop -= new DragEventHandler(TreeLeft_DragDrop);
            TreeRight.DragEnter -= new DragEventHandler(TreeRight_DragEnter);
            TreeRight.DragDrop -= new DragEventHandler(TreeRight_DragDrop);
            TreeLeft.MouseMove -= new MouseEventHandler(TreeLeft_MouseMove);
            TreeLeft.MouseDown -= new MouseEventHandler(TreeLeft_MouseDown);
            TreeLeft.MouseUp -= new MouseEventHandler(TreeLeft_MouseUp);
            TreeRight.MouseUp -= new MouseEventHandler(TreeRight_MouseUp);
            TreeRight.MouseDown -= new MouseEventHandler(TreeRight_MouseDown);
            TreeRight.MouseMove -= new MouseEventHandler(TreeRight_MouseMove);
            TreeLeft.KeyDown -= new KeyEventHandler(TreeLeft_KeyDown);
            TreeRight.KeyDown -= new KeyEventHandler(TreeRight_KeyDown);
            重载对比ToolStripMenuItem.Click -= new EventHandler(ReLoad_Click);
        }

        /// <summary>
        /// 显示文件名
        /// </summary>
        private void DisplayFileName()
        {
            // Each pane gives its path 140 pixels less than the panel width. For example, with
            // 600-pixel panels the left path is fitted to 460 and the right path to 420, while the
            // right text box gets 490 and the left one 460.
            int leftWidth = splitContainer1.Panel1.Width - 140;
            int rightWidth = splitContainer1.Panel2.Width - 140;
            lblLeftPath.Text = null;
            lblRightPath.Text = null;
            lblLeftPath.AutoSize = true;
            lblRightPath.AutoSize = true;

            lblLeftPath.Text = pa.GiveTransPath(lblLeftPath, leftWidth, lvSourceName);
            lblRightPath.Text = pa.GiveTransPath(lblRightPath, rightWidth - 40, lvDestinationName);

            // The text boxes show the same fitted paths as the labels. The right box is placed 10
            // pixels past the left panel, so it starts over the right pane.
            txtLeftPath.Text = lblLeftPath.Text;
            txtRightPath.Text = lblRightPath.Text;
            txtLeftPath.Width = leftWidth;
            txtRightPath.Width = rightWidth + 30;
            txtRightPath.Location = new Point(splitContainer1.Panel1.Width + 10, txtRightPath.Location.Y);
        }

        #region 跨线程访问
        /// <summary>
        /// 更改光标
        /// </summary>
        public void CursorDefault()
        {
            // Control.Invoke blocks until the call has run on the UI thread. The cursors change
            // only in TwoCompare status; in any other status this call does nothing.
            if (this.InvokeRequired)
            {
                CursorDefaultCallback cd = new CursorDefaultCallback(CursorDefault);
                this.Invoke(cd);
            }
            else
            {
                if (status == Status.TwoCompare)
                {
                    this.Cursor = Cursors.Default;
                    TreeLeft.Cursor = Cursors.Default;
                    TreeRight.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Mirrors CursorDefault and uses the same TwoCompare check, so both calls are ignored
        /// outside that status.
        /// </summary>
        public void CursorWait()
        {
            if (this.InvokeRequired)
            {
                CursorWaitCallback cd = new CursorWaitCallback(CursorWait);
                this.Invoke(cd);
            }
            else
            {
                if (status == Status.TwoCompare)
                {
                    this.Cursor = Cursors.WaitCursor;
                    TreeLeft.Cursor = Cursors.WaitCursor;
                    TreeRight.Cursor = Cursors.WaitCursor;
                }
            }
        }

        public string GetLineString(TreeListView rtb, int line)
        {
            //依据获取的子句柄判断执行线程
            if (this.InvokeRequired)
            {
                GetLineStringCallback gs = new GetLineStringCallback(GetLineString);
                rtb.Invoke(gs, rtb, line);
            }
            else
            {
                LineString = rtb.Nodes[line-1].SubItems[0].Text;
            }
            return LineString;
        }

        /// <summary>
        /// Adds Length to the current progress value, so the value is a running total. If the total
        /// passes the Maximum set by SetStatusProperty, the ProgressBar Value setter throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetProcess(int Length)
        {
            if (statusStrip1.InvokeRequired)
            {
                SetProcessCallback sp = new SetProcessCallback(SetProcess);
                this.Invoke(sp, Length);
            }
            else
            {
                toolStripProgressBar1.Value += Length;
            }
        }

        /// <summary>
        /// Call this before the SetProcess calls of a run, so the range fits the total that
        /// SetProcess will add.
        /// </summary>
        public void SetStatusProperty(int Maximum)
        {
            if (statusStrip1.InvokeRequired)
            {
                SetStatusPropertyCallback sp = new SetStatusPropertyCallback(SetStatusProperty);
                this.Invoke(sp, Maximum);
            }
            else
            {
                // Maximum is set before the bar is shown. The value is reset first, so a second
                // comparison starts from zero.
                toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                toolStripProgressBar1.Maximum = Maximum;
                toolStripProgressBar1.Visible = true;
                // The status label is shown together with the bar. HideStatusItem hides only the
                // bar, so the label and its last text stay visible.
                toolStripStatusLabel1.Visible = true;
            }
        }

        public void SetLableText(string text)
        {
            if (statusStrip1.InvokeRequired)
            {
                SetLableTextCallback st = new SetLableTextCallback(SetLableText);
                this.Invoke(st, text);
            }
            else
            {
                toolStripStatusLabel1.Text = text;
            }
        }

        /// <summary>
        /// Only the progress bar is hidden. The label shown by SetStatusProperty stays visible.
        /// </summary>
        public void HideStatusItem()
        {
            if (statusStrip1.InvokeRequired)
            {
                HideStatusItemCallback hs = new HideStatusItemCallback(HideStatusItem);
                this.Invoke(hs);
            }
            else
            {
                toolStripProgressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Text holds lines separated by "\n", and empty lines are dropped. Each line is split
        /// after its first colon: "12:int a;" becomes node text "12:" plus a subitem "int a;". A
        /// line with no colon gives IndexOf -1, so the node text is empty and the subitem gets the
        /// whole line.
        /// </summary>
        public void SetText(TreeListView rtb, StringBuilder Text, ArrowTo arrow)
        {
            //依据获取的子句柄判断执行线程
            if (this.InvokeRequired)
            {
                SetTextCallback tb = new SetTextCallback(SetText);
                rtb.Invoke(tb, rtb, Text, arrow);
            }
            else
            {
                string[] tempstring = Text.ToString().Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                int index;
                TreeListNode node;
                foreach (string text in tempstring)
                {
                    index = text.IndexOf(":");
                    node = new TreeListNode(text.Substring(0,index+1));
                    node.SubItems.Add(text.Substring(index + 1));
                    node.UseItemStyleForSubItems = true;
                    // Colours come from TempBackColor and TempForeColor, so SetBackColor and
                    // SetTextColor must run before the SetText call whose lines should use them.
                    node.BackColor = rtb.TempBackColor;
                    node.ForeColor = rtb.TempForeColor;
                    // The ArrowTo value picks the icon. The click handlers treat image 0 on
                    // TreeLeft and image 1 on TreeRight as copy arrows.
                    node.ImageIndex = (int)arrow;
                    node.SelectedImageIndex = node.ImageIndex;
                    rtb.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// 设置TreeList背景色
        /// </summary>
        /// <param name="rtb"></param>
        /// <param name="BackColor"></param>
        public void SetBackColor(TreeListView rtb, Color BackColor)
        {
            //依据获取的子句柄判断执行线程
            if (this.InvokeRequired)
            {
                SetBackColorCallback tb = new SetBackColorCallback(SetBackColor);
                rtb.Invoke(tb, rtb, BackColor);
            }
            else
            {
                rtb.TempBackColor = BackColor;
            }
        }

        //设置TreeList字体颜色
        public void SetTextColor(TreeListView rtb, Color TextColor)
        {
            if (this.InvokeRequired)
            {
                SetTextColorCallback tb = new SetTextColorCallback(SetTextColor);
                rtb.Invoke(tb, rtb, TextColor);
            }
            else
            {
                rtb.TempForeColor = TextColor;
            }
        }
        //调整TreeView的滚动条
        public void AdjustTreeScrollBar(TreeListView tree)
        {
            if (this.InvokeRequired)
            {
                AdjustTreeScrollBarCallback atsb = new AdjustTreeScrollBarCallback(AdjustTreeScrollBar);
                tree.Invoke(atsb, tree);
            }
            else
            {
                //树为空，退出
                if (tree.Nodes.Count < 1) return;

                //初始化滚动值，就是树的横向滚动条的值
                TreeListNode temp = tree.Nodes[0];
                int len = tree.Width - 130;

                //设置具体值
                Graphics tlpg = tree.CreateGraphics();
                string myStr;
                SizeF lgSizeF;
                //记录最长的那个节点字符的长度
                foreach (TreeListNode node1 in tree.Nodes)
                {
                    myStr = node1.SubItems[0].Text.Replace("\t","   ");
                    lgSizeF = TextRenderer.MeasureText(tlpg, myStr, this.Font,
                                     new Size(0, 0), TextFormatFlags.NoPadding);

                    if (lgSizeF.Width > len)
                    {
                        len = (int)lgSizeF.Width;
                    }
                }
                // AdjustScrollbars runs after the column width changes, so the horizontal bar
                // range matches the new width.
                tree.Columns[1].Width = len + 130;
                tree.AdjustScrollbars();
                tree.Invalidate(this.ClientRectangle);
            }
        }

        /// <summary>
        /// 修改桌面光标
        /// </summary>
        /// <param name="cursor"></param>
        public void SetCursor(Cursor cursor)
        {
            if (this.InvokeRequired)
            {
                SetCursorCallback sc = new SetCursorCallback(SetCursor);
                this.Invoke(sc, cursor);
            }
            else
            {
                this.Cursor = cursor;
            }
        }
        #endregion
        #endregion

        #region 内部方法使用
        //保存TreeList的颜色
        public void SaveTreeColor()
        {
            treeBackColor = TreeLeft.BackColor;
            treeForeColor = TreeLeft.ForeColor;
        }
        //刷新TreeList的颜色
        public void ReTreeColor()
        {
            TreeLeft.BackColor = treeBackColor;
            TreeRight.BackColor = treeBackColor;
            TreeLeft.ForeColor = treeForeColor;
            TreeRight.ForeColor = treeForeColor;
        }

        /// <summary>
        /// 删除只读对比文件的修改箭头
        /// </summary>
        public void RemoveReadOnlyArrow()
        {
            FileInfo fi = new FileInfo(lvSourceName);
            TreeListNode node;
            if (fi.IsReadOnly)
            {
                foreach (TreeListNode temp in TreeRight.Nodes)
                {
                    node = temp;
                    if (node.ImageIndex == 1)
                    {
                        node.ImageIndex = -1;
                        node.SelectedImageIndex = node.ImageIndex;
                    }
                }
            }
            fi = new FileInfo(lvDestinationName);
            if (fi.IsReadOnly)
            {
                foreach (TreeListNode temp in TreeLeft.Nodes)
                {
                    node = temp;
                    if (node.ImageIndex == 0)
                    {
                        node.ImageIndex = -1;
                        node.SelectedImageIndex = node.ImageIndex;
                    }
                }
            }
        }
        /// <summary>
        /// 窗体大小改变事件
        /// </summary>
        private void FormResize()
        {
            // Runs only in TwoCompare status and skips a zero client width, such as a minimized
            // form.
            if (status == Status.TwoCompare)
            {
                if (this.ClientRectangle.Width != 0)
                {
                    panel2.Invalidate();
                    DisplayFileName();
                    // The toolstrips are placed 10 pixels past each path box. This must follow
                    // DisplayFileName, which sets those boxes' widths and positions.
                    toolStrip2.Location = new Point(txtLeftPath.Location.X + txtLeftPath.Width + 10, toolStrip2.Location.Y);
                    toolStrip3.Location = new Point(txtRightPath.Location.X + txtRightPath.Width + 10, toolStrip3.Location.Y);
                }
            }
        }

        /// <summary>
        /// 激活编辑模式按钮
        /// </summary>
        private void InitializeButtontrue()
        {
        }
        /// <summary>
        /// 关闭编辑模式按钮
        /// </summary>
        private void InitializeButtonFalse()
        {
        }

        /// <summary>
        /// 开始绘制字符串线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick interrupts the previous drawing thread; Thread.Interrupt takes effect only
            // when that thread blocks in a wait, sleep or join. A new background thread then runs
            // gr.DrawText, and IsBackground keeps it from holding the process open.
            if (dt != null)
            {
                dt.Interrupt();
            }
            dt = new Thread(new ThreadStart(gr.DrawText));
            dt.IsBackground = true;
            dt.Start();
            // Disabling the timer means one tick starts one drawing thread; the timer must be
            // enabled again for another run.
            timer1.Enabled = false;
        }
        /// <summary>
        /// 右边滚动条滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeRight_hscrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The value is copied only when it lies strictly inside the left bar's range, so the
            // left bar never receives a value outside its bounds.
            if (TreeRight.hscrollBar.Value > TreeLeft.hscrollBar.Minimum && TreeRight.hscrollBar.Value < TreeLeft.hscrollBar.Maximum)
            {
                TreeLeft.hscrollBar.Value = TreeRight.hscrollBar.Value;
            }
            // Moving the view closes the inline editor. AccessibleDescription acts as a flag:
            // "New" makes SaveNodeEdit receive true, and any other value makes it receive false.
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                if (txtNode.AccessibleDescription == "New") SaveNodeEdit(true);
                else SaveNodeEdit(false);
            }
        }

        /// <summary>
        /// 左边滚动条滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeLeft_hscrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Mirrors TreeRight_hscrollBar_Scroll: the right bar takes the left value only when
            // that value is strictly inside its range, and then an open editor is saved.
            if (TreeLeft.hscrollBar.Value > TreeRight.hscrollBar.Minimum && TreeLeft.hscrollBar.Value < TreeRight.hscrollBar.Maximum)
            {
                TreeRight.hscrollBar.Value = TreeLeft.hscrollBar.Value;
            }
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                if (txtNode.AccessibleDescription == "New") SaveNodeEdit(true);
                else SaveNodeEdit(false);
            }
        }

        /// <summary>
        /// 右边Tree鼠标滚轮滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeRight_hscrollBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // Copies the value with no range check and leaves the editor open, unlike the Scroll
            // handlers.
            TreeLeft.hscrollBar.Value = TreeRight.hscrollBar.Value;
        }
        /// <summary>
        /// 左边Tree鼠标滚轮滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeLeft_hscrollBar_MouseWheel(object sender, MouseEventArgs e)
        {
            TreeRight.hscrollBar.Value = TreeLeft.hscrollBar.Value;
        }
        /// <summary>
        /// 右边Tree滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeRight_vscrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The editor is saved before the view moves. Maximum is then copied before Value, so
            // the new value falls within the left bar's range.
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                if (txtNode.AccessibleDescription == "New") SaveNodeEdit(true);
                else SaveNodeEdit(false);
            }
            TreeLeft.vscrollBar.Maximum = TreeRight.vscrollBar.Maximum;
            TreeLeft.vscrollBar.Value = TreeRight.vscrollBar.Value;
            TreeLeft.Invalidate(this.ClientRectangle);
            // panel3 is repainted together with the left tree after the vertical position changes.
            panel3.Invalidate();
        }

        /// <summary>
        /// 左边Tree滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeLeft_vscrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Mirrors TreeRight_vscrollBar_Scroll in the other direction, again copying Maximum
            // before Value.
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                if (txtNode.AccessibleDescription == "New") SaveNodeEdit(true);
                else SaveNodeEdit(false);
            }
            TreeRight.vscrollBar.Maximum = TreeLeft.vscrollBar.Maximum;
            TreeRight.vscrollBar.Value = TreeLeft.vscrollBar.Value;
            TreeRight.Invalidate(this.ClientRectangle);
            panel3.Invalidate();
        }

        /// <summary>
        /// 对比Form鼠标滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDirCompare_MouseWheel(object sender, MouseEventArgs e)
        {
            if (txtNode.Visible)
            {
                txtNode.Visible = false;
                if (txtNode.AccessibleDescription == "New") SaveNodeEdit(true);
                else SaveNodeEdit(false);
            }
            // e.X is measured in form coordinates, so the side is chosen by X alone. For example,
            // with a 400-pixel TreeLeft, a wheel event at X 450 focuses TreeRight and copies its
            // bar to TreeLeft.
            if (e.X > TreeLeft.Width)
            {
                TreeRight.Focus();
                TreeLeft.vscrollBar.Maximum = TreeRight.vscrollBar.Maximum;
                TreeLeft.vscrollBar.Value = TreeRight.vscrollBar.Value;
                TreeLeft.Invalidate(this.ClientRectangle);
                panel3.Invalidate();
            }
            else
            {
                TreeLeft.Focus();
                TreeRight.vscrollBar.Maximum = TreeLeft.vscrollBar.Maximum;
                TreeRight.vscrollBar.Value = TreeLeft.vscrollBar.Value;
                TreeRight.Invalidate(this.ClientRectangle);
                panel3.Invalidate();
            }
        }
        /// <summary>
        /// 右边Tree收缩节点
        /// </summary>
        private void TreeRight_AfterCollapse(object sender, TreeListNode e)
        {
            // Public.FindMatchNode finds the left node matching the collapsed right node; that
            // node becomes selected and is collapsed too. Whether the left bar is shown then
            // follows the right bar's visibility.
            TreeLeft.SelectedNode = Public.FindMatchNode(e, TreeLeft);
            TreeLeft.SelectedNode.Collapse();
            if (TreeRight.vscrollBar.Visible)
            {
                TreeLeft.vscrollBar.Show();
                TreeLeft.vscrollBar.Maximum = TreeRight.vscrollBar.Maximum;
                TreeLeft.vscrollBar.Value = TreeRight.vscrollBar.Value;
            }
            else
            {
                TreeLeft.vscrollBar.Hide();
            }
            TreeLeft.Invalidate(this.ClientRectangle);
        }

        /// <summary>
        /// 左边Tree收缩节点
        /// </summary>
        private void TreeLeft_AfterCollapse(object sender, TreeListNode e)
        {
            // Mirrors TreeRight_AfterCollapse in the other direction.
            TreeRight.SelectedNode = Public.FindMatchNode(e, TreeRight);
            TreeRight.SelectedNode.Collapse();
            if (TreeLeft.vscrollBar.Visible)
            {
                TreeRight.vscrollBar.Show();
                TreeRight.vscrollBar.Maximum = TreeLeft.vscrollBar.Maximum;
                TreeRight.vscrollBar.Value = TreeLeft.vscrollBar.Value;
            }
            else
            {
                TreeRight.vscrollBar.Hide();
            }
            TreeRight.Invalidate(this.ClientRectangle);
        }

        /// <summary>
        /// 右边Tree展开节点
        /// </summary>
        private void TreeRight_AfterExpand(object sender, TreeListNode e)
        {
            // Same steps as the collapse handlers, but the matching node is expanded, and the left
            // bar's visibility and position follow the right bar.
            TreeLeft.SelectedNode = Public.FindMatchNode(e, TreeLeft);
            TreeLeft.SelectedNode.Expand();
            if (TreeRight.vscrollBar.Visible)
            {
                TreeLeft.vscrollBar.Show();
                TreeLeft.vscrollBar.Maximum = TreeRight.vscrollBar.Maximum;
                TreeLeft.vscrollBar.Value = TreeRight.vscrollBar.Value;
            }
            else
            {
                TreeLeft.vscrollBar.Hide();
            }
            TreeLeft.Invalidate(this.ClientRectangle);
        }

        private void TreeLeft_AfterExpand(object sender, TreeListNode e)
        {
            // Mirrors TreeRight_AfterExpand: the matching right node is expanded and the right bar
            // follows the left bar.
            TreeRight.SelectedNode = Public.FindMatchNode(e, TreeRight);
            TreeRight.SelectedNode.Expand();
            if (TreeLeft.vscrollBar.Visible)
            {
                TreeRight.vscrollBar.Show();
                TreeRight.vscrollBar.Maximum = TreeLeft.vscrollBar.Maximum;
                TreeRight.vscrollBar.Value = TreeLeft.vscrollBar.Value;
            }
            else
            {
                TreeRight.vscrollBar.Hide();
            }
            TreeRight.Invalidate(this.ClientRectangle);
        }

        /// <summary>
        /// 右TreeList收缩所有节点
        /// </summary>
        private void TreeRight_AfterCollapseAll(object sender, TreeListNode e)
        {
            // Collapse-all and expand-all are passed to the other tree whole, without matching
            // nodes.
            TreeLeft.CollapseAll();
        }

        /// <summary>
        /// 右TreeList展开所有节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeRight_AfterExpandAll(object sender, TreeListNode e)
        {
            TreeLeft.ExpandAll();
        }
        /// <summary>
        /// 左TreeList收缩所有节点
        /// </summary>
        private void TreeLeft_AfterCollapseAll(object sender, TreeListNode e)
        {
            TreeRight.CollapseAll();
        }
        /// <summary>
        /// 左TreeList展开所有节点
        /// </summary>
        private void TreeLeft_AfterExpandAll(object sender, TreeListNode e)
        {
            TreeRight.ExpandAll();
        }

        private void TreeLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The other tree's selection is cleared first, so only the matched pair stays
            // highlighted.
            if (TreeRight.SelectedNode != null)
            {
                TreeRight.SelectedNode.Selected = false;
            }
            TreeListNode node = TreeLeft.SelectedNode;
            int lineno = node.Index;
            txtEditLeft.Text = node.SubItems[0].Text;
            // A node whose parent has text is matched by position one level deep. The third child
            // of the second top-level node, with parent Index 1 and Index 2, maps to
            // TreeRight.Nodes[1].Nodes[2]. A parent with null text counts as top level. Both trees
            // must share this shape.
            if (node.Parent != null && node.Parent.Text != null)
            {
                TreeListNode parentnode = node.Parent;
                txtEditRight.Text = TreeRight.Nodes[parentnode.Index].Nodes[lineno].SubItems[0].Text;
                TreeRight.SelectedNode = TreeRight.Nodes[parentnode.Index].Nodes[lineno];
                TreeRight.SelectedNode.Selected = true;
            }
            else
            {
                txtEditRight.Text = TreeRight.Nodes[lineno].SubItems[0].Text;
                TreeRight.SelectedNode = TreeRight.Nodes[lineno];
                TreeRight.SelectedNode.Selected = true;
            }
            TreeRight.Invalidate();
        }

        private void TreeRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TreeLeft.SelectedNode != null)
            {
                TreeLeft.SelectedNode.Selected = false;
            }
            // Same position matching as TreeLeft_SelectedIndexChanged, but toward TreeLeft. This
            // handler also sets the change label.
            TreeListNode node = TreeRight.SelectedNode;
            int lineno = node.Index;
            txtEditRight.Text = node.SubItems[0].Text;
            TreeListNode parentnode;
            if (node.Parent != null && node.Parent.Text != null)
            {
                parentnode = node.Parent;
                txtEditLeft.Text = TreeLeft.Nodes[parentnode.Index].Nodes[lineno].SubItems[0].Text;
                TreeLeft.SelectedNode = TreeLeft.Nodes[parentnode.Index].Nodes[lineno];
            }
            else
            {
                txtEditLeft.Text = TreeLeft.Nodes[lineno].SubItems[0].Text;
                TreeLeft.SelectedNode = TreeLeft.Nodes[lineno];
            }
            TreeLeft.SelectedNode.Selected = true;
            TreeLeft.Invalidate();
            // The kind of change is read from the row's background colour in the FileColorSet
            // palette; any other colour reads as a new change. Color equality also compares
            // whether a colour is named, so a named colour never equals an ARGB-built one with the
            // same components.
            Color bkColor = node.BackColor;
            if (bkColor == FileColorSet.getInstance().BackgroundColor_Nochange2)
            {
                toolstriplblChangeInfo.Text = "相同";
            }
            else if (bkColor == FileColorSet.getInstance().BackgroundColor_None2)
            {
                toolstriplblChangeInfo.Text = "删除行";
            }
            else if (bkColor == FileColorSet.getInstance().BackgroundColor_Add2)
            {
                toolstriplblChangeInfo.Text = "新增行";
            }
            else if (bkColor == FileColorSet.getInstance().BackgroundColor_Replace2)
            {
                toolstriplblChangeInfo.Text = "修改行";
            }
            else if (bkColor == FileColorSet.getInstance().BackgroundColor_Ignore2)
            {
                toolstriplblChangeInfo.Text = "不重要的忽略行";
            }
            else
            {
                toolstriplblChangeInfo.Text = "新的改动";
            }
        }

        private void TreeRight_MouseClick(object sender, MouseEventArgs e)
        {
            txtLeftPath.BackColor = Color.White;
            // The path box of the clicked side is tinted green and the other is set to white. Both
            // boxes get their label text back.
            txtRightPath.BackColor = Color.FromArgb(221, 255, 221);
            txtLeftPath.Text = lblLeftPath.Text;
            txtRightPath.Text = lblRightPath.Text;

            // Rows are 20 pixels high below a 20-pixel header, and the bar value is added as a
            // pixel offset. For example, Y 85 with a bar value of 40 gives (85 - 20 + 40) / 20 =
            // 5.
            int index = (e.Y - 20 + TreeRight.vscrollBar.Value) / 20;
            int ln = Public.FindLine(index, TreeRight);
            // Public.FindLine maps the visible row to a line number; a value below 1 means the
            // click hit no line.
            if (ln < 1) return;
            TreeListNode node = Public.FindParentNode(ln, TreeRight);
            if (IsClickArrow(node, e.X))
            {
                TreeListNode lnode = Public.FindMatchNode(node, TreeLeft);
                // Image 1 on the right is the arrow that copies into the left tree. Its button
                // tooltip reading "解锁" means the left file is locked, and the copy is refused.
                if (node.ImageIndex == 1)
                {
                    if (锁定文件1toolStripButton1.ToolTipText == "解锁")
                    {
                        MessageBox.Show("左边文件处于锁定状态");
                        return;
                    }
                    if (txtNode.Visible) txtNode.Visible = false;
                    // The undo entry is recorded before the overwrite, so it holds the old left
                    // text and colours, the new text and a description.
                    undoredoall.AddPra("EDIT", TreeLeft, ln, lnode.SubItems[0].Text,
                        node.SubItems[0].Text, lnode.BackColor, lnode.ForeColor, "替换" + node.SubItems[0].Text);
                    EnableUndoRedo();
                    bChangeLeft = true;

                    // The copied text replaces the left line. The per-character colouring is
                    // cleared because it described the old text; the row background stays as it
                    // was.
                    lnode.SubItems[0].Text = node.SubItems[0].Text;
                    lnode.SubItems[0].ColorIndex = null;
                    lnode.SubItems[0].ColorValue = null;
                    TreeLeft.Invalidate();
                }
            }
        }

        /// <summary>
        /// The arrow icon sits in a 14-pixel band whose bounds are excluded: X 23 to 35 on
        /// top-level rows, and 18 pixels further right on child rows. For example, X 30 hits on a
        /// top-level row and misses on a child row.
        /// </summary>
        private bool IsClickArrow(TreeListNode node, int X)
        {
            if (node.Parent != null && node.Parent.Text != null)
            {
                return (X > 40 && X < 54);
            }
            return (X > 22 && X < 36);
        }
        private void TreeLeft_MouseClick(object sender, MouseEventArgs e)
        {
            txtLeftPath.BackColor = Color.FromArgb(221, 255, 221);
            txtRightPath.BackColor = Color.White;
            txtLeftPath.Text = lblLeftPath.Text;
            txtRightPath.Text = lblRightPath.Text;

            // The row offset reads TreeRight's vertical bar; the vertical scroll handlers copy
            // each tree's value to the other.
            int index = (e.Y - 20 + TreeRight.vscrollBar.Value) / 20;
            int ln = Public.FindLine(index, TreeLeft);
            if (ln < 1) return;
            TreeListNode node = Public.FindParentNode(ln, TreeLeft);
            if (IsClickArrow(node, e.X))
            {
                TreeListNode lnode = Public.FindMatchNode(node, TreeRight);
                // Image 0 on the left is the arrow that copies into the right tree. The lock
                // check, the undo entry and bChangeRight mirror the right-click handler.
                if (node.ImageIndex == 0)
                {
                    if (锁定文件2toolStripButton1.ToolTipText == "解锁")
                    {
                        MessageBox.Show("右边文件处于锁定状态");
                        return;
                    }
                    if (txtNode.Visible) txtNode.Visible = false;
                    undoredoall.AddPra("EDIT", TreeRight, ln, lnode.SubItems[0].Text,
                        node.SubItems[0].Text, lnode.BackColor, lnode.ForeColor, "替换" + node.SubItems[0].Text);
                    EnableUndoRedo();
                    bChangeRight = true;
                    lnode.SubItems[0].Text = node.SubItems[0].Text;
                    lnode.SubItems[0].ColorIndex = null;
                    lnode.SubItems[0].ColorValue = null;
                    TreeRight.Invalidate();
                }
            }
        }

        #endregion

    }
}
