namespace SolraTro.Phone
{
    partial class UcPersonList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader1 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader2 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader3 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstViewWorkList = new JsmTreeList.ListContentView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.修改头像ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.使用默认头像ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.设置甘特图样式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.更新人员ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstViewWorkList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 479);
            this.panel1.TabIndex = 0;
            // 
            // lstViewWorkList
            // 
            this.lstViewWorkList.AllowDrop = true;
            this.lstViewWorkList.BackColor = System.Drawing.Color.White;
            this.lstViewWorkList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewWorkList.CheckSize = 20;
            toggleColumnHeader1.Font = null;
            toggleColumnHeader1.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader1.Hovered = false;
            toggleColumnHeader1.Image = null;
            toggleColumnHeader1.Index = 0;
            toggleColumnHeader1.Pressed = false;
            toggleColumnHeader1.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Percent;
            toggleColumnHeader1.Selected = false;
            toggleColumnHeader1.ShowProgress = false;
            toggleColumnHeader1.Text = "名称";
            toggleColumnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader1.Visible = true;
            toggleColumnHeader1.Width = 160;
            toggleColumnHeader2.Font = null;
            toggleColumnHeader2.ForeColor = System.Drawing.Color.Silver;
            toggleColumnHeader2.Hovered = false;
            toggleColumnHeader2.Image = null;
            toggleColumnHeader2.Index = 0;
            toggleColumnHeader2.Pressed = false;
            toggleColumnHeader2.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Percent;
            toggleColumnHeader2.Selected = false;
            toggleColumnHeader2.ShowProgress = false;
            toggleColumnHeader2.Text = "描述";
            toggleColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader2.Visible = true;
            toggleColumnHeader2.Width = 200;
            toggleColumnHeader3.Font = null;
            toggleColumnHeader3.ForeColor = System.Drawing.Color.Silver;
            toggleColumnHeader3.Hovered = false;
            toggleColumnHeader3.Image = null;
            toggleColumnHeader3.Index = 0;
            toggleColumnHeader3.Pressed = false;
            toggleColumnHeader3.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Percent;
            toggleColumnHeader3.Selected = false;
            toggleColumnHeader3.ShowProgress = false;
            toggleColumnHeader3.Text = "甘特图样式";
            toggleColumnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader3.Visible = true;
            this.lstViewWorkList.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
            toggleColumnHeader1,
            toggleColumnHeader2,
            toggleColumnHeader3});
            this.lstViewWorkList.ContextMenuStrip = this.contextMenuStrip1;
            this.lstViewWorkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewWorkList.DropNode = null;
            this.lstViewWorkList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstViewWorkList.ForeColor = System.Drawing.Color.Black;
            this.lstViewWorkList.HeaderColor = System.Drawing.Color.White;
            this.lstViewWorkList.Headerheight = 30;
            this.lstViewWorkList.HeaderMenu = null;
            this.lstViewWorkList.ItemHeight = 36;
            this.lstViewWorkList.ItemMenu = null;
            this.lstViewWorkList.Location = new System.Drawing.Point(0, 0);
            this.lstViewWorkList.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.None;
            this.lstViewWorkList.Name = "lstViewWorkList";
            this.lstViewWorkList.RowCheckColor = System.Drawing.Color.LightGray;
            this.lstViewWorkList.RowExpandColor = System.Drawing.Color.LightGray;
            this.lstViewWorkList.RowSelectColor = System.Drawing.Color.Gainsboro;
            this.lstViewWorkList.RowSelectForeColor = System.Drawing.Color.Black;
            this.lstViewWorkList.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewWorkList.RowTrackColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewWorkList.SelectedNode = null;
            this.lstViewWorkList.Size = new System.Drawing.Size(359, 479);
            this.lstViewWorkList.SmallImageList = null;
            this.lstViewWorkList.StateImageList = null;
            this.lstViewWorkList.TabIndex = 5;
            this.lstViewWorkList.Text = "listContentView1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改头像ToolStripMenuItem,
            this.toolStripSeparator1,
            this.使用默认头像ToolStripMenuItem,
            this.toolStripSeparator2,
            this.设置甘特图样式ToolStripMenuItem,
            this.toolStripSeparator3,
            this.更新人员ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 132);
            // 
            // 修改头像ToolStripMenuItem
            // 
            this.修改头像ToolStripMenuItem.Name = "修改头像ToolStripMenuItem";
            this.修改头像ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.修改头像ToolStripMenuItem.Text = "修改头像";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // 使用默认头像ToolStripMenuItem
            // 
            this.使用默认头像ToolStripMenuItem.Name = "使用默认头像ToolStripMenuItem";
            this.使用默认头像ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.使用默认头像ToolStripMenuItem.Text = "使用默认头像";
            this.使用默认头像ToolStripMenuItem.ToolTipText = "用户设置过头像则使用用户自己设置头像，没有则使用系统默认头像";
            this.使用默认头像ToolStripMenuItem.Click += new System.EventHandler(this.使用默认头像ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // 设置甘特图样式ToolStripMenuItem
            // 
            this.设置甘特图样式ToolStripMenuItem.Name = "设置甘特图样式ToolStripMenuItem";
            this.设置甘特图样式ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.设置甘特图样式ToolStripMenuItem.Text = "设置甘特图样式";
            this.设置甘特图样式ToolStripMenuItem.Click += new System.EventHandler(this.设置甘特图样式ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // 更新人员ToolStripMenuItem
            // 
            this.更新人员ToolStripMenuItem.Name = "更新人员ToolStripMenuItem";
            this.更新人员ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.更新人员ToolStripMenuItem.Text = "更新";
            this.更新人员ToolStripMenuItem.Click += new System.EventHandler(this.更新人员ToolStripMenuItem_Click);
            // 
            // UcPersonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UcPersonList";
            this.Size = new System.Drawing.Size(359, 479);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        public JsmTreeList.ListContentView lstViewWorkList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 修改头像ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 使用默认头像ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置甘特图样式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 更新人员ToolStripMenuItem;
    }
}
