namespace SolraTro
{
	partial class UcCaldebexWork
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader1 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader2 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader3 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcCaldebexWork));
			JsmPublicControl.DropDownListItem dropDownListItem1 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem2 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem3 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem4 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem5 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem6 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem7 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem8 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem9 = new JsmPublicControl.DropDownListItem();
			JsmPublicControl.DropDownListItem dropDownListItem10 = new JsmPublicControl.DropDownListItem();
			JsmDateTimePicker.TreeListNode treeListNode1 = new JsmDateTimePicker.TreeListNode();
			JsmDateTimePicker.TreeListNode treeListNode2 = new JsmDateTimePicker.TreeListNode();
			JsmDateTimePicker.TreeListNode treeListNode3 = new JsmDateTimePicker.TreeListNode();
			JsmDateTimePicker.TreeListNode treeListNode4 = new JsmDateTimePicker.TreeListNode();
			JsmDateTimePicker.TreeListNode treeListNode5 = new JsmDateTimePicker.TreeListNode();
			JsmDateTimePicker.TreeListNode treeListNode6 = new JsmDateTimePicker.TreeListNode();
			JsmDateTimePicker.TreeListNode treeListNode7 = new JsmDateTimePicker.TreeListNode();
			JsmDateTimePicker.TreeListNode treeListNode8 = new JsmDateTimePicker.TreeListNode();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader4 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader5 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader6 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader7 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.lstViewWorkList = new JsmTreeList.ListContentView();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.上移事务ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.下移事务ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.设置开始时间ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.设置优先级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.设置分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.设置标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.删除事务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.恢复事务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.彻底删除事务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel9 = new System.Windows.Forms.Panel();
			this.txtSearch = new JsmPublicControl.JsmTextBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.dpListUIType = new JsmPublicControl.DropDownListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.dpListSort = new JsmPublicControl.DropDownListView();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.panel13 = new System.Windows.Forms.Panel();
			this.dtWeekWorkType = new JsmDateTimePicker.DatePickerView();
			this.panel15 = new System.Windows.Forms.Panel();
			this.dtDateType = new JsmPublicControl.JsmDatePicker();
			this.panel14 = new System.Windows.Forms.Panel();
			this.btnOutPut = new JsmPublicControl.JsmButton();
			this.lblTypeName = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelWorkInfo = new System.Windows.Forms.Panel();
			this.lblEmptyHolder = new System.Windows.Forms.Label();
			this.panel16 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel18 = new System.Windows.Forms.Panel();
			this.panelTag = new System.Windows.Forms.Panel();
			this.panelWorkTag = new System.Windows.Forms.Panel();
			this.panelType = new System.Windows.Forms.Panel();
			this.lstViewWorkType = new JsmTreeList.ListContentView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.上移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.下移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.编辑分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.删除分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel17 = new System.Windows.Forms.Panel();
			this.btnSwitchScreenFull = new JsmPublicControl.JsmButton();
			this.btnSwitchTag = new JsmPublicControl.JsmButton();
			this.btnSwitchType = new JsmPublicControl.JsmButton();
			this.panelMenu = new System.Windows.Forms.Panel();
			this.lstViewWorkMenu = new JsmTreeList.ListContentView();
			this.panelUserInfo = new System.Windows.Forms.Panel();
			this.progressBarSync = new System.Windows.Forms.ProgressBar();
			this.lblProcess = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.btnSync = new JsmPublicControl.JsmButton();
			this.btnUserInfo = new JsmPublicControl.JsmButton();
			this.contextMenuSet = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.同步ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.注销ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.导入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel12.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel15.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panelWorkInfo.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel18.SuspendLayout();
			this.panelTag.SuspendLayout();
			this.panelType.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.panel17.SuspendLayout();
			this.panelMenu.SuspendLayout();
			this.panelUserInfo.SuspendLayout();
			this.contextMenuSet.SuspendLayout();
			this.contextMenuStrip3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1112, 626);
			this.panel1.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Controls.Add(this.panel12);
			this.panel4.Controls.Add(this.panel9);
			this.panel4.Controls.Add(this.panel8);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(268, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(469, 626);
			this.panel4.TabIndex = 2;
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.lstViewWorkList);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel12.Location = new System.Drawing.Point(0, 184);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(469, 442);
			this.panel12.TabIndex = 2;
			// 
			// lstViewWorkList
			// 
			this.lstViewWorkList.BackColor = System.Drawing.Color.White;
			this.lstViewWorkList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstViewWorkList.ColumnAutoSize = true;
			toggleColumnHeader1.ForeColor = System.Drawing.Color.Black;
			toggleColumnHeader1.Hovered = false;
			toggleColumnHeader1.Image = null;
			toggleColumnHeader1.Index = 0;
			toggleColumnHeader1.Pressed = false;
			toggleColumnHeader1.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Auto;
			toggleColumnHeader1.Selected = false;
			toggleColumnHeader1.ShowProgress = false;
			toggleColumnHeader1.Text = "文本";
			toggleColumnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader1.Visible = true;
			toggleColumnHeader1.Width = 169;
			toggleColumnHeader2.ForeColor = System.Drawing.Color.Silver;
			toggleColumnHeader2.Hovered = false;
			toggleColumnHeader2.Image = null;
			toggleColumnHeader2.Index = 0;
			toggleColumnHeader2.Pressed = false;
			toggleColumnHeader2.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Auto;
			toggleColumnHeader2.Selected = false;
			toggleColumnHeader2.ShowProgress = false;
			toggleColumnHeader2.Text = "日期";
			toggleColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			toggleColumnHeader2.Visible = true;
			toggleColumnHeader2.Width = 240;
			toggleColumnHeader3.ForeColor = System.Drawing.Color.LightGray;
			toggleColumnHeader3.Hovered = false;
			toggleColumnHeader3.Image = null;
			toggleColumnHeader3.Index = 0;
			toggleColumnHeader3.Pressed = false;
			toggleColumnHeader3.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Auto;
			toggleColumnHeader3.Selected = false;
			toggleColumnHeader3.ShowProgress = false;
			toggleColumnHeader3.Text = "重要度";
			toggleColumnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader3.Visible = true;
			toggleColumnHeader3.Width = 60;
			this.lstViewWorkList.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
									toggleColumnHeader1,
									toggleColumnHeader2,
									toggleColumnHeader3});
			this.lstViewWorkList.ContextMenuStrip = this.contextMenuStrip2;
			this.lstViewWorkList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewWorkList.DropNode = null;
			this.lstViewWorkList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lstViewWorkList.ForeColor = System.Drawing.Color.Black;
			this.lstViewWorkList.HeaderColor = System.Drawing.Color.White;
			this.lstViewWorkList.HeaderMenu = null;
			this.lstViewWorkList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewWorkList.ItemHeight = 36;
			this.lstViewWorkList.ItemMenu = null;
			this.lstViewWorkList.Location = new System.Drawing.Point(0, 0);
			this.lstViewWorkList.MultiSelect = true;
			this.lstViewWorkList.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.CtrlShift;
			this.lstViewWorkList.Name = "lstViewWorkList";
			this.lstViewWorkList.RowExpandColor = System.Drawing.Color.LightGray;
			this.lstViewWorkList.RowSelectColor = System.Drawing.Color.Gainsboro;
			this.lstViewWorkList.RowSelectForeColor = System.Drawing.Color.Black;
			this.lstViewWorkList.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
			this.lstViewWorkList.RowTrackColor = System.Drawing.Color.WhiteSmoke;
			this.lstViewWorkList.SelectedNode = null;
			this.lstViewWorkList.SeparateLine = true;
			this.lstViewWorkList.Size = new System.Drawing.Size(469, 442);
			this.lstViewWorkList.SmallImageList = this.imageList2;
			this.lstViewWorkList.StateImageList = null;
			this.lstViewWorkList.TabIndex = 3;
			this.lstViewWorkList.Text = "listContentView1";
			this.lstViewWorkList.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewWorkList_NodeMouseClick);
			this.lstViewWorkList.ImageMouseClick += new JsmTreeList.ListColumnImageEventHandler(this.lstViewWorkList_ImageMouseClick);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.上移事务ToolStripMenuItem1,
									this.下移事务ToolStripMenuItem1,
									this.toolStripSeparator2,
									this.设置开始时间ToolStripMenuItem,
									this.设置优先级ToolStripMenuItem,
									this.toolStripSeparator3,
									this.设置分类ToolStripMenuItem,
									this.设置标签ToolStripMenuItem,
									this.toolStripSeparator4,
									this.删除事务ToolStripMenuItem,
									this.恢复事务ToolStripMenuItem,
									this.彻底删除事务ToolStripMenuItem});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(149, 220);
			this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
			// 
			// 上移事务ToolStripMenuItem1
			// 
			this.上移事务ToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("上移事务ToolStripMenuItem1.Image")));
			this.上移事务ToolStripMenuItem1.Name = "上移事务ToolStripMenuItem1";
			this.上移事务ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
			this.上移事务ToolStripMenuItem1.Text = "上移";
			this.上移事务ToolStripMenuItem1.Click += new System.EventHandler(this.上移事务ToolStripMenuItem1_Click);
			// 
			// 下移事务ToolStripMenuItem1
			// 
			this.下移事务ToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("下移事务ToolStripMenuItem1.Image")));
			this.下移事务ToolStripMenuItem1.Name = "下移事务ToolStripMenuItem1";
			this.下移事务ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
			this.下移事务ToolStripMenuItem1.Text = "下移";
			this.下移事务ToolStripMenuItem1.Click += new System.EventHandler(this.下移事务ToolStripMenuItem1_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
			// 
			// 设置开始时间ToolStripMenuItem
			// 
			this.设置开始时间ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("设置开始时间ToolStripMenuItem.Image")));
			this.设置开始时间ToolStripMenuItem.Name = "设置开始时间ToolStripMenuItem";
			this.设置开始时间ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.设置开始时间ToolStripMenuItem.Text = "设置开始时间";
			this.设置开始时间ToolStripMenuItem.Click += new System.EventHandler(this.设置开始时间ToolStripMenuItem_Click);
			// 
			// 设置优先级ToolStripMenuItem
			// 
			this.设置优先级ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("设置优先级ToolStripMenuItem.Image")));
			this.设置优先级ToolStripMenuItem.Name = "设置优先级ToolStripMenuItem";
			this.设置优先级ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.设置优先级ToolStripMenuItem.Text = "设置优先级";
			this.设置优先级ToolStripMenuItem.Click += new System.EventHandler(this.设置优先级ToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
			// 
			// 设置分类ToolStripMenuItem
			// 
			this.设置分类ToolStripMenuItem.Name = "设置分类ToolStripMenuItem";
			this.设置分类ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.设置分类ToolStripMenuItem.Text = "分类";
			this.设置分类ToolStripMenuItem.Click += new System.EventHandler(this.设置分类ToolStripMenuItem_Click);
			// 
			// 设置标签ToolStripMenuItem
			// 
			this.设置标签ToolStripMenuItem.Name = "设置标签ToolStripMenuItem";
			this.设置标签ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.设置标签ToolStripMenuItem.Text = "标签";
			this.设置标签ToolStripMenuItem.Click += new System.EventHandler(this.设置标签ToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
			// 
			// 删除事务ToolStripMenuItem
			// 
			this.删除事务ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除事务ToolStripMenuItem.Image")));
			this.删除事务ToolStripMenuItem.Name = "删除事务ToolStripMenuItem";
			this.删除事务ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.删除事务ToolStripMenuItem.Text = "删除";
			this.删除事务ToolStripMenuItem.Click += new System.EventHandler(this.删除事务ToolStripMenuItem_Click);
			// 
			// 恢复事务ToolStripMenuItem
			// 
			this.恢复事务ToolStripMenuItem.Name = "恢复事务ToolStripMenuItem";
			this.恢复事务ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.恢复事务ToolStripMenuItem.Text = "恢复";
			this.恢复事务ToolStripMenuItem.Click += new System.EventHandler(this.恢复事务ToolStripMenuItem_Click);
			// 
			// 彻底删除事务ToolStripMenuItem
			// 
			this.彻底删除事务ToolStripMenuItem.Name = "彻底删除事务ToolStripMenuItem";
			this.彻底删除事务ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.彻底删除事务ToolStripMenuItem.Text = "彻底删除";
			this.彻底删除事务ToolStripMenuItem.Click += new System.EventHandler(this.彻底删除事务ToolStripMenuItem_Click);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "未开始.png");
			this.imageList2.Images.SetKeyName(1, "完成.png");
			this.imageList2.Images.SetKeyName(2, "进行中.png");
			this.imageList2.Images.SetKeyName(3, "延迟.png");
			this.imageList2.Images.SetKeyName(4, "暂停.png");
			this.imageList2.Images.SetKeyName(5, "取消.png");
			this.imageList2.Images.SetKeyName(6, "优先级4.png");
			this.imageList2.Images.SetKeyName(7, "优先级3.png");
			this.imageList2.Images.SetKeyName(8, "优先级2.png");
			this.imageList2.Images.SetKeyName(9, "优先级1.png");
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.txtSearch);
			this.panel9.Controls.Add(this.panel11);
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(0, 140);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(469, 44);
			this.panel9.TabIndex = 1;
			// 
			// txtSearch
			// 
			this.txtSearch.ActiveBorderColor = System.Drawing.Color.RoyalBlue;
			this.txtSearch.AddButtonActiveImage = ((System.Drawing.Image)(resources.GetObject("txtSearch.AddButtonActiveImage")));
			this.txtSearch.AddButtonImage = ((System.Drawing.Image)(resources.GetObject("txtSearch.AddButtonImage")));
			this.txtSearch.BackColor = System.Drawing.Color.White;
			this.txtSearch.BorderColor = System.Drawing.Color.LightGray;
			this.txtSearch.DateValue = new System.DateTime(2017, 2, 17, 14, 15, 22, 380);
			this.txtSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSearch.EmptyDateValue = true;
			this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtSearch.LeftMargin = 30;
			this.txtSearch.Location = new System.Drawing.Point(20, 0);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.RightMargin = 30;
			this.txtSearch.ShowAddButton = true;
			this.txtSearch.ShowDateButton = true;
			this.txtSearch.ShowTextBox = false;
			this.txtSearch.Size = new System.Drawing.Size(429, 36);
			this.txtSearch.TabIndex = 4;
			this.txtSearch.TextBorderStyle = JsmPublicControl.JsmTextBox.TextBoxBorderStyle.UnderLine;
			this.txtSearch.DateButtonClick += new JsmPublicControl.JsmTextBox.TextLineButtonEventHandler(this.txtSearch_DateButtonClick);
			this.txtSearch.AddButtonClick += new JsmPublicControl.JsmTextBox.TextLineButtonEventHandler(this.txtSearch_AddButtonClick);
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel11.Location = new System.Drawing.Point(449, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(20, 44);
			this.panel11.TabIndex = 3;
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(0, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(20, 44);
			this.panel10.TabIndex = 2;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.dpListUIType);
			this.panel8.Controls.Add(this.dpListSort);
			this.panel8.Controls.Add(this.panel13);
			this.panel8.Controls.Add(this.btnOutPut);
			this.panel8.Controls.Add(this.lblTypeName);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(469, 140);
			this.panel8.TabIndex = 0;
			// 
			// dpListUIType
			// 
			this.dpListUIType.AllowResizeDropDown = false;
			this.dpListUIType.BackColor = System.Drawing.Color.White;
			this.dpListUIType.ControlSize = new System.Drawing.Size(0, 0);
			this.dpListUIType.DropDownborderStyle = JsmPublicControl.DropDownBorderStyle.SingleLine;
			this.dpListUIType.DropDownStyle = JsmPublicControl.DropDownBoxStyle.DropDownList;
			this.dpListUIType.DropSize = new System.Drawing.Size(110, 100);
			this.dpListUIType.Image = ((System.Drawing.Image)(resources.GetObject("dpListUIType.Image")));
			dropDownListItem1.Hovered = false;
			dropDownListItem1.Image = null;
			dropDownListItem1.ImageIndex = 0;
			dropDownListItem1.Index = 0;
			dropDownListItem1.Pressed = false;
			dropDownListItem1.Selected = false;
			dropDownListItem1.Text = "收集箱";
			dropDownListItem1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem1.Value = "收集箱";
			dropDownListItem1.Visible = true;
			dropDownListItem2.Hovered = false;
			dropDownListItem2.Image = null;
			dropDownListItem2.ImageIndex = 1;
			dropDownListItem2.Index = 1;
			dropDownListItem2.Pressed = false;
			dropDownListItem2.Selected = false;
			dropDownListItem2.Text = "今天";
			dropDownListItem2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem2.Value = "今天";
			dropDownListItem2.Visible = true;
			dropDownListItem3.Hovered = false;
			dropDownListItem3.Image = null;
			dropDownListItem3.ImageIndex = 2;
			dropDownListItem3.Index = 2;
			dropDownListItem3.Pressed = false;
			dropDownListItem3.Selected = false;
			dropDownListItem3.Text = "最近7天";
			dropDownListItem3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem3.Value = "最近7天";
			dropDownListItem3.Visible = true;
			dropDownListItem4.Hovered = false;
			dropDownListItem4.Image = null;
			dropDownListItem4.ImageIndex = 3;
			dropDownListItem4.Index = 3;
			dropDownListItem4.Pressed = false;
			dropDownListItem4.Selected = false;
			dropDownListItem4.Text = "外来";
			dropDownListItem4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem4.Value = "外来";
			dropDownListItem4.Visible = true;
			dropDownListItem5.Hovered = false;
			dropDownListItem5.Image = null;
			dropDownListItem5.ImageIndex = 4;
			dropDownListItem5.Index = 4;
			dropDownListItem5.Pressed = false;
			dropDownListItem5.Selected = false;
			dropDownListItem5.Text = "外派";
			dropDownListItem5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem5.Value = "外派";
			dropDownListItem5.Visible = true;
			dropDownListItem6.Hovered = false;
			dropDownListItem6.Image = null;
			dropDownListItem6.ImageIndex = 5;
			dropDownListItem6.Index = 5;
			dropDownListItem6.Pressed = false;
			dropDownListItem6.Selected = false;
			dropDownListItem6.Text = "回收站";
			dropDownListItem6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem6.Value = "回收站";
			dropDownListItem6.Visible = true;
			this.dpListUIType.Items.AddRange(new JsmPublicControl.DropDownListItem[] {
									dropDownListItem1,
									dropDownListItem2,
									dropDownListItem3,
									dropDownListItem4,
									dropDownListItem5,
									dropDownListItem6});
			this.dpListUIType.ItemWidth = 68;
			this.dpListUIType.Location = new System.Drawing.Point(7, 15);
			this.dpListUIType.Name = "dpListUIType";
			this.dpListUIType.SelectedIndex = -1;
			this.dpListUIType.SelectedItem = null;
			this.dpListUIType.SelectedValue = "";
			this.dpListUIType.SelectedValueSet = "";
			this.dpListUIType.ShowDropDownMarker = false;
			this.dpListUIType.Size = new System.Drawing.Size(30, 30);
			this.dpListUIType.SmallImageList = this.imageList1;
			this.dpListUIType.StateImageList = null;
			this.dpListUIType.TabIndex = 7;
			this.dpListUIType.Text = "dropDownListView1";
			this.dpListUIType.SelectedValueChanged += new System.EventHandler(this.dpListUIType_SelectedValueChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "收集箱.png");
			this.imageList1.Images.SetKeyName(1, "今天.png");
			this.imageList1.Images.SetKeyName(2, "最近7天.png");
			this.imageList1.Images.SetKeyName(3, "外来.png");
			this.imageList1.Images.SetKeyName(4, "外派.png");
			this.imageList1.Images.SetKeyName(5, "回收站.png");
			this.imageList1.Images.SetKeyName(6, "创建清单.png");
			this.imageList1.Images.SetKeyName(7, "分类.png");
			// 
			// dpListSort
			// 
			this.dpListSort.AllowResizeDropDown = false;
			this.dpListSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dpListSort.BackColor = System.Drawing.Color.White;
			this.dpListSort.ControlSize = new System.Drawing.Size(0, 0);
			this.dpListSort.DropDownborderStyle = JsmPublicControl.DropDownBorderStyle.SingleLine;
			this.dpListSort.DropDownStyle = JsmPublicControl.DropDownBoxStyle.DropDownList;
			this.dpListSort.DropSize = new System.Drawing.Size(110, 100);
			this.dpListSort.Image = ((System.Drawing.Image)(resources.GetObject("dpListSort.Image")));
			dropDownListItem7.Hovered = false;
			dropDownListItem7.Image = null;
			dropDownListItem7.ImageIndex = 3;
			dropDownListItem7.Index = 0;
			dropDownListItem7.Pressed = false;
			dropDownListItem7.Selected = false;
			dropDownListItem7.Text = "高优先级";
			dropDownListItem7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem7.Value = "3";
			dropDownListItem7.Visible = true;
			dropDownListItem8.Hovered = false;
			dropDownListItem8.Image = null;
			dropDownListItem8.ImageIndex = 2;
			dropDownListItem8.Index = 1;
			dropDownListItem8.Pressed = false;
			dropDownListItem8.Selected = false;
			dropDownListItem8.Text = "中优先级";
			dropDownListItem8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem8.Value = "2";
			dropDownListItem8.Visible = true;
			dropDownListItem9.Hovered = false;
			dropDownListItem9.Image = null;
			dropDownListItem9.ImageIndex = 1;
			dropDownListItem9.Index = 2;
			dropDownListItem9.Pressed = false;
			dropDownListItem9.Selected = false;
			dropDownListItem9.Text = "低优先级";
			dropDownListItem9.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem9.Value = "1";
			dropDownListItem9.Visible = true;
			dropDownListItem10.Hovered = false;
			dropDownListItem10.Image = null;
			dropDownListItem10.ImageIndex = 0;
			dropDownListItem10.Index = 3;
			dropDownListItem10.Pressed = false;
			dropDownListItem10.Selected = false;
			dropDownListItem10.Text = "无优先级";
			dropDownListItem10.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			dropDownListItem10.Value = "0";
			dropDownListItem10.Visible = true;
			this.dpListSort.Items.AddRange(new JsmPublicControl.DropDownListItem[] {
									dropDownListItem7,
									dropDownListItem8,
									dropDownListItem9,
									dropDownListItem10});
			this.dpListSort.ItemWidth = 68;
			this.dpListSort.Location = new System.Drawing.Point(400, 13);
			this.dpListSort.Name = "dpListSort";
			this.dpListSort.SelectedIndex = -1;
			this.dpListSort.SelectedItem = null;
			this.dpListSort.SelectedValue = "";
			this.dpListSort.SelectedValueSet = "";
			this.dpListSort.ShowDropDownMarker = false;
			this.dpListSort.Size = new System.Drawing.Size(30, 30);
			this.dpListSort.SmallImageList = this.imageList3;
			this.dpListSort.StateImageList = null;
			this.dpListSort.TabIndex = 5;
			this.dpListSort.Text = "dropDownListView1";
			this.dpListSort.ShowDropDwonChanged += new System.EventHandler(this.dpListSort_ShowDropDwonChanged);
			// 
			// imageList3
			// 
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList3.Images.SetKeyName(0, "优先级4.png");
			this.imageList3.Images.SetKeyName(1, "优先级3.png");
			this.imageList3.Images.SetKeyName(2, "优先级2.png");
			this.imageList3.Images.SetKeyName(3, "优先级1.png");
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.dtWeekWorkType);
			this.panel13.Controls.Add(this.panel15);
			this.panel13.Controls.Add(this.panel14);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel13.Location = new System.Drawing.Point(0, 55);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(469, 85);
			this.panel13.TabIndex = 4;
			// 
			// dtWeekWorkType
			// 
			this.dtWeekWorkType.ActiveDateSelect = true;
			this.dtWeekWorkType.BackColor = System.Drawing.SystemColors.Window;
			this.dtWeekWorkType.BCompareSort = false;
			this.dtWeekWorkType.ColumnSortColor = System.Drawing.Color.Gainsboro;
			this.dtWeekWorkType.ColumnTrackColor = System.Drawing.Color.WhiteSmoke;
			this.dtWeekWorkType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtWeekWorkType.EnableDateActiveChange = false;
			this.dtWeekWorkType.GridLineColor = System.Drawing.Color.WhiteSmoke;
			this.dtWeekWorkType.HeaderMenu = null;
			this.dtWeekWorkType.ItemMenu = null;
			this.dtWeekWorkType.LabelEdit = false;
			this.dtWeekWorkType.Location = new System.Drawing.Point(12, 0);
			this.dtWeekWorkType.Name = "dtWeekWorkType";
			this.dtWeekWorkType.RowBusyColor = System.Drawing.Color.LightGreen;
			this.dtWeekWorkType.RowHolidayColor = System.Drawing.Color.LightGray;
			this.dtWeekWorkType.RowSelectColor = System.Drawing.SystemColors.Highlight;
			this.dtWeekWorkType.RowTrackColor = System.Drawing.Color.LightBlue;
			treeListNode1.BackColor = System.Drawing.Color.LightYellow;
			treeListNode1.Checked = false;
			treeListNode1.Col = 4;
			treeListNode1.DataName = "";
			treeListNode1.Date = new System.DateTime(2017, 1, 5, 11, 43, 0, 0);
			treeListNode1.Day = 5;
			treeListNode1.Focused = true;
			treeListNode1.Font = null;
			treeListNode1.ForeColor = System.Drawing.SystemColors.WindowText;
			treeListNode1.FullPath = null;
			treeListNode1.Hovered = false;
			treeListNode1.ImageIndex = 0;
			treeListNode1.Index = 4;
			treeListNode1.Info = null;
			treeListNode1.IsBlankNode = false;
			treeListNode1.IsBusyDay = false;
			treeListNode1.IsHoliady = false;
			treeListNode1.IsToday = false;
			treeListNode1.LoadedChildNode = false;
			treeListNode1.Month = 1;
			treeListNode2.BackColor = System.Drawing.SystemColors.Control;
			treeListNode2.Checked = false;
			treeListNode2.ChinesDate = null;
			treeListNode2.Col = 0;
			treeListNode2.DataName = "";
			treeListNode2.Date = new System.DateTime(2017, 2, 22, 9, 3, 58, 476);
			treeListNode2.Day = 0;
			treeListNode2.Focused = false;
			treeListNode2.Font = null;
			treeListNode2.ForeColor = System.Drawing.SystemColors.WindowText;
			treeListNode2.FullPath = "";
			treeListNode2.Hovered = false;
			treeListNode2.ImageIndex = 0;
			treeListNode2.Index = 0;
			treeListNode2.Info = null;
			treeListNode2.IsBlankNode = false;
			treeListNode2.IsBusyDay = false;
			treeListNode2.IsHoliady = false;
			treeListNode2.IsToday = false;
			treeListNode2.LoadedChildNode = false;
			treeListNode2.Month = 0;
			treeListNode3.BackColor = System.Drawing.Color.LightYellow;
			treeListNode3.Checked = false;
			treeListNode3.Col = 0;
			treeListNode3.DataName = "";
			treeListNode3.Date = new System.DateTime(2017, 1, 1, 11, 43, 0, 0);
			treeListNode3.Day = 1;
			treeListNode3.Focused = false;
			treeListNode3.Font = null;
			treeListNode3.ForeColor = System.Drawing.SystemColors.WindowText;
			treeListNode3.FullPath = null;
			treeListNode3.Hovered = false;
			treeListNode3.ImageIndex = 0;
			treeListNode3.Index = 0;
			treeListNode3.Info = null;
			treeListNode3.IsBlankNode = false;
			treeListNode3.IsBusyDay = false;
			treeListNode3.IsHoliady = false;
			treeListNode3.IsToday = false;
			treeListNode3.LoadedChildNode = false;
			treeListNode3.Month = 1;
			treeListNode3.Parent = treeListNode2;
			treeListNode3.Row = 0;
			treeListNode3.Selected = false;
			treeListNode3.SelectedImageIndex = 0;
			treeListNode3.StateImageIndex = 0;
			treeListNode3.Tag = null;
			treeListNode3.Text = null;
			treeListNode3.UseItemStyleForSubItems = false;
			treeListNode3.Week = 0;
			treeListNode3.Year = 2017;
			treeListNode4.BackColor = System.Drawing.Color.LightYellow;
			treeListNode4.Checked = false;
			treeListNode4.Col = 1;
			treeListNode4.DataName = "";
			treeListNode4.Date = new System.DateTime(2017, 1, 2, 11, 43, 0, 0);
			treeListNode4.Day = 2;
			treeListNode4.Focused = false;
			treeListNode4.Font = null;
			treeListNode4.ForeColor = System.Drawing.SystemColors.WindowText;
			treeListNode4.FullPath = null;
			treeListNode4.Hovered = false;
			treeListNode4.ImageIndex = 0;
			treeListNode4.Index = 1;
			treeListNode4.Info = null;
			treeListNode4.IsBlankNode = false;
			treeListNode4.IsBusyDay = false;
			treeListNode4.IsHoliady = false;
			treeListNode4.IsToday = false;
			treeListNode4.LoadedChildNode = false;
			treeListNode4.Month = 1;
			treeListNode4.Parent = treeListNode2;
			treeListNode4.Row = 0;
			treeListNode4.Selected = false;
			treeListNode4.SelectedImageIndex = 0;
			treeListNode4.StateImageIndex = 0;
			treeListNode4.Tag = null;
			treeListNode4.Text = null;
			treeListNode4.UseItemStyleForSubItems = false;
			treeListNode4.Week = 1;
			treeListNode4.Year = 2017;
			treeListNode5.BackColor = System.Drawing.Color.LightYellow;
			treeListNode5.Checked = false;
			treeListNode5.Col = 2;
			treeListNode5.DataName = "";
			treeListNode5.Date = new System.DateTime(2017, 1, 3, 11, 43, 0, 0);
			treeListNode5.Day = 3;
			treeListNode5.Focused = false;
			treeListNode5.Font = null;
			treeListNode5.ForeColor = System.Drawing.SystemColors.WindowText;
			treeListNode5.FullPath = null;
			treeListNode5.Hovered = false;
			treeListNode5.ImageIndex = 0;
			treeListNode5.Index = 2;
			treeListNode5.Info = null;
			treeListNode5.IsBlankNode = false;
			treeListNode5.IsBusyDay = false;
			treeListNode5.IsHoliady = false;
			treeListNode5.IsToday = false;
			treeListNode5.LoadedChildNode = false;
			treeListNode5.Month = 1;
			treeListNode5.Parent = treeListNode2;
			treeListNode5.Row = 0;
			treeListNode5.Selected = false;
			treeListNode5.SelectedImageIndex = 0;
			treeListNode5.StateImageIndex = 0;
			treeListNode5.Tag = null;
			treeListNode5.Text = null;
			treeListNode5.UseItemStyleForSubItems = false;
			treeListNode5.Week = 2;
			treeListNode5.Year = 2017;
			treeListNode6.BackColor = System.Drawing.Color.LightYellow;
			treeListNode6.Checked = false;
			treeListNode6.Col = 3;
			treeListNode6.DataName = "";
			treeListNode6.Date = new System.DateTime(2017, 1, 4, 11, 43, 0, 0);
			treeListNode6.Day = 4;
			treeListNode6.Focused = false;
			treeListNode6.Font = null;
			treeListNode6.ForeColor = System.Drawing.SystemColors.WindowText;
			treeListNode6.FullPath = null;
			treeListNode6.Hovered = false;
			treeListNode6.ImageIndex = 0;
			treeListNode6.Index = 3;
			treeListNode6.Info = null;
			treeListNode6.IsBlankNode = false;
			treeListNode6.IsBusyDay = false;
			treeListNode6.IsHoliady = false;
			treeListNode6.IsToday = false;
			treeListNode6.LoadedChildNode = false;
			treeListNode6.Month = 1;
			treeListNode6.Parent = treeListNode2;
			treeListNode6.Row = 0;
			treeListNode6.Selected = false;
			treeListNode6.SelectedImageIndex = 0;
			treeListNode6.StateImageIndex = 0;
			treeListNode6.Tag = null;
			treeListNode6.Text = null;
			treeListNode6.UseItemStyleForSubItems = false;
			treeListNode6.Week = 3;
			treeListNode6.Year = 2017;
			treeListNode7.BackColor = System.Drawing.Color.LightYellow;
			treeListNode7.Checked = false;
			treeListNode7.Col = 5;
			treeListNode7.DataName = "";
			treeListNode7.Date = new System.DateTime(2017, 1, 6, 11, 43, 0, 0);
			treeListNode7.Day = 6;
			treeListNode7.Focused = false;
			treeListNode7.Font = null;
			treeListNode7.ForeColor = System.Drawing.SystemColors.WindowText;
			treeListNode7.FullPath = null;
			treeListNode7.Hovered = false;
			treeListNode7.ImageIndex = 0;
			treeListNode7.Index = 5;
			treeListNode7.Info = null;
			treeListNode7.IsBlankNode = false;
			treeListNode7.IsBusyDay = false;
			treeListNode7.IsHoliady = false;
			treeListNode7.IsToday = false;
			treeListNode7.LoadedChildNode = false;
			treeListNode7.Month = 1;
			treeListNode7.Parent = treeListNode2;
			treeListNode7.Row = 0;
			treeListNode7.Selected = false;
			treeListNode7.SelectedImageIndex = 0;
			treeListNode7.StateImageIndex = 0;
			treeListNode7.Tag = null;
			treeListNode7.Text = null;
			treeListNode7.UseItemStyleForSubItems = false;
			treeListNode7.Week = 5;
			treeListNode7.Year = 2017;
			treeListNode8.BackColor = System.Drawing.Color.LightYellow;
			treeListNode8.Checked = false;
			treeListNode8.Col = 6;
			treeListNode8.DataName = "";
			treeListNode8.Date = new System.DateTime(2017, 1, 7, 11, 43, 0, 0);
			treeListNode8.Day = 7;
			treeListNode8.Focused = false;
			treeListNode8.Font = null;
			treeListNode8.ForeColor = System.Drawing.SystemColors.WindowText;
			treeListNode8.FullPath = null;
			treeListNode8.Hovered = false;
			treeListNode8.ImageIndex = 0;
			treeListNode8.Index = 6;
			treeListNode8.Info = null;
			treeListNode8.IsBlankNode = false;
			treeListNode8.IsBusyDay = false;
			treeListNode8.IsHoliady = false;
			treeListNode8.IsToday = false;
			treeListNode8.LoadedChildNode = false;
			treeListNode8.Month = 1;
			treeListNode8.Parent = treeListNode2;
			treeListNode8.Row = 0;
			treeListNode8.Selected = false;
			treeListNode8.SelectedImageIndex = 0;
			treeListNode8.StateImageIndex = 0;
			treeListNode8.Tag = null;
			treeListNode8.Text = null;
			treeListNode8.UseItemStyleForSubItems = false;
			treeListNode8.Week = 6;
			treeListNode8.Year = 2017;
			treeListNode2.Nodes.AddRange(new JsmDateTimePicker.TreeListNode[] {
									treeListNode3,
									treeListNode4,
									treeListNode5,
									treeListNode6,
									treeListNode1,
									treeListNode7,
									treeListNode8});
			treeListNode2.Parent = null;
			treeListNode2.Row = 0;
			treeListNode2.Selected = false;
			treeListNode2.SelectedImageIndex = 0;
			treeListNode2.StateImageIndex = 0;
			treeListNode2.Tag = null;
			treeListNode2.Text = null;
			treeListNode2.UseItemStyleForSubItems = false;
			treeListNode2.Week = 0;
			treeListNode2.Year = 0;
			treeListNode1.Parent = treeListNode2;
			treeListNode1.Row = 0;
			treeListNode1.Selected = true;
			treeListNode1.SelectedImageIndex = 0;
			treeListNode1.StateImageIndex = 0;
			treeListNode1.Tag = null;
			treeListNode1.Text = null;
			treeListNode1.UseItemStyleForSubItems = false;
			treeListNode1.Week = 4;
			treeListNode1.Year = 2017;
			this.dtWeekWorkType.SelectedNode = treeListNode1;
			this.dtWeekWorkType.ShowBottomView = false;
			this.dtWeekWorkType.ShowWeekBorder = true;
			this.dtWeekWorkType.Size = new System.Drawing.Size(412, 85);
			this.dtWeekWorkType.SmallImageList = null;
			this.dtWeekWorkType.SortEnable = true;
			this.dtWeekWorkType.StateImageList = null;
			this.dtWeekWorkType.TabIndex = 5;
			this.dtWeekWorkType.Text = "datePickerView1";
			this.dtWeekWorkType.Value = new System.DateTime(2017, 1, 5, 11, 43, 0, 0);
			// 
			// panel15
			// 
			this.panel15.Controls.Add(this.dtDateType);
			this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel15.Location = new System.Drawing.Point(424, 0);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(45, 85);
			this.panel15.TabIndex = 4;
			// 
			// dtDateType
			// 
			this.dtDateType.AllowResizeDropDown = false;
			this.dtDateType.BackColor = System.Drawing.SystemColors.Window;
			this.dtDateType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dtDateType.ControlSize = new System.Drawing.Size(1, 1);
			this.dtDateType.DropDownControl = null;
			this.dtDateType.DropDownSizeMode = JsmPublicControl.SizeMode.Single;
			this.dtDateType.DropSize = new System.Drawing.Size(120, 60);
			this.dtDateType.EmptyText = "设置日期";
			this.dtDateType.EmptyValue = false;
			this.dtDateType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.dtDateType.ForeColor = System.Drawing.Color.DimGray;
			this.dtDateType.HeaderColor = System.Drawing.Color.White;
			this.dtDateType.HeaderMenu = null;
			this.dtDateType.ItemMenu = null;
			this.dtDateType.Location = new System.Drawing.Point(3, 37);
			this.dtDateType.MultiSelectMode = JsmPublicControl.Base.MultiSelectMode.CtrlShift;
			this.dtDateType.Name = "dtDateType";
			this.dtDateType.RowSelectColor = System.Drawing.SystemColors.Highlight;
			this.dtDateType.RowTrackColor = System.Drawing.Color.WhiteSmoke;
			this.dtDateType.ShowDistance = true;
			this.dtDateType.ShowHour = true;
			this.dtDateType.ShowImage = true;
			this.dtDateType.ShowMonthAndDay = true;
			this.dtDateType.ShowYear = false;
			this.dtDateType.Size = new System.Drawing.Size(31, 32);
			this.dtDateType.SmallImageList = null;
			this.dtDateType.StateImageList = null;
			this.dtDateType.TabIndex = 3;
			this.dtDateType.Text = "jsmDatePicker1";
			this.dtDateType.Value = new System.DateTime(2016, 5, 5, 15, 4, 37, 290);
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(12, 85);
			this.panel14.TabIndex = 3;
			// 
			// btnOutPut
			// 
			this.btnOutPut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOutPut.BackColor = System.Drawing.Color.White;
			this.btnOutPut.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnOutPut.ButtonColor = System.Drawing.Color.White;
			this.btnOutPut.Colorbutton = false;
			this.btnOutPut.HoverBorder = true;
			this.btnOutPut.HoverColor = System.Drawing.Color.CornflowerBlue;
			this.btnOutPut.Image = ((System.Drawing.Image)(resources.GetObject("btnOutPut.Image")));
			this.btnOutPut.ImageButton = true;
			this.btnOutPut.Location = new System.Drawing.Point(436, 17);
			this.btnOutPut.Name = "btnOutPut";
			this.btnOutPut.Selected = false;
			this.btnOutPut.SelectedImage = null;
			this.btnOutPut.Size = new System.Drawing.Size(22, 22);
			this.btnOutPut.StrechImage = true;
			this.btnOutPut.TabIndex = 0;
			this.btnOutPut.Text = "jsm button";
			this.btnOutPut.Tip = "";
			this.btnOutPut.Click += new System.EventHandler(this.btnOutPut_Click);
			// 
			// lblTypeName
			// 
			this.lblTypeName.AutoSize = true;
			this.lblTypeName.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTypeName.Location = new System.Drawing.Point(36, 15);
			this.lblTypeName.Name = "lblTypeName";
			this.lblTypeName.Size = new System.Drawing.Size(69, 25);
			this.lblTypeName.TabIndex = 1;
			this.lblTypeName.Text = "收集箱";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.Controls.Add(this.panelWorkInfo);
			this.panel3.Controls.Add(this.panel16);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(737, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(375, 626);
			this.panel3.TabIndex = 1;
			// 
			// panelWorkInfo
			// 
			this.panelWorkInfo.Controls.Add(this.lblEmptyHolder);
			this.panelWorkInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWorkInfo.Location = new System.Drawing.Point(1, 0);
			this.panelWorkInfo.Name = "panelWorkInfo";
			this.panelWorkInfo.Size = new System.Drawing.Size(374, 626);
			this.panelWorkInfo.TabIndex = 7;
			// 
			// lblEmptyHolder
			// 
			this.lblEmptyHolder.AutoSize = true;
			this.lblEmptyHolder.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblEmptyHolder.ForeColor = System.Drawing.Color.Silver;
			this.lblEmptyHolder.Location = new System.Drawing.Point(77, 220);
			this.lblEmptyHolder.Name = "lblEmptyHolder";
			this.lblEmptyHolder.Size = new System.Drawing.Size(232, 27);
			this.lblEmptyHolder.TabIndex = 7;
			this.lblEmptyHolder.Text = "点击左边的事务查看详情";
			// 
			// panel16
			// 
			this.panel16.BackColor = System.Drawing.Color.LightGray;
			this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel16.Location = new System.Drawing.Point(0, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(1, 626);
			this.panel16.TabIndex = 6;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Controls.Add(this.panelMenu);
			this.panel2.Controls.Add(this.panelUserInfo);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(268, 626);
			this.panel2.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.panel18);
			this.panel6.Controls.Add(this.panel17);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 297);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(268, 329);
			this.panel6.TabIndex = 3;
			// 
			// panel18
			// 
			this.panel18.Controls.Add(this.panelTag);
			this.panel18.Controls.Add(this.panelType);
			this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel18.Location = new System.Drawing.Point(0, 31);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(268, 298);
			this.panel18.TabIndex = 1;
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.panelWorkTag);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTag.Location = new System.Drawing.Point(149, 0);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(119, 298);
			this.panelTag.TabIndex = 2;
			// 
			// panelWorkTag
			// 
			this.panelWorkTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWorkTag.Location = new System.Drawing.Point(0, 0);
			this.panelWorkTag.Name = "panelWorkTag";
			this.panelWorkTag.Size = new System.Drawing.Size(119, 298);
			this.panelWorkTag.TabIndex = 0;
			// 
			// panelType
			// 
			this.panelType.Controls.Add(this.lstViewWorkType);
			this.panelType.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelType.Location = new System.Drawing.Point(0, 0);
			this.panelType.Name = "panelType";
			this.panelType.Size = new System.Drawing.Size(149, 298);
			this.panelType.TabIndex = 1;
			// 
			// lstViewWorkType
			// 
			this.lstViewWorkType.AllowDrop = true;
			this.lstViewWorkType.BackColor = System.Drawing.SystemColors.Control;
			this.lstViewWorkType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstViewWorkType.ColumnAutoSize = true;
			toggleColumnHeader4.ForeColor = System.Drawing.Color.Black;
			toggleColumnHeader4.Hovered = false;
			toggleColumnHeader4.Image = null;
			toggleColumnHeader4.Index = 0;
			toggleColumnHeader4.Pressed = false;
			toggleColumnHeader4.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Auto;
			toggleColumnHeader4.Selected = false;
			toggleColumnHeader4.ShowProgress = false;
			toggleColumnHeader4.Text = "文本";
			toggleColumnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader4.Visible = true;
			toggleColumnHeader4.Width = 119;
			toggleColumnHeader5.ForeColor = System.Drawing.Color.Black;
			toggleColumnHeader5.Hovered = false;
			toggleColumnHeader5.Image = null;
			toggleColumnHeader5.Index = 0;
			toggleColumnHeader5.Pressed = false;
			toggleColumnHeader5.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Auto;
			toggleColumnHeader5.Selected = false;
			toggleColumnHeader5.ShowProgress = false;
			toggleColumnHeader5.Text = "数量";
			toggleColumnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader5.Visible = true;
			toggleColumnHeader5.Width = 30;
			this.lstViewWorkType.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
									toggleColumnHeader4,
									toggleColumnHeader5});
			this.lstViewWorkType.ContextMenuStrip = this.contextMenuStrip1;
			this.lstViewWorkType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewWorkType.DropNode = null;
			this.lstViewWorkType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lstViewWorkType.ForeColor = System.Drawing.Color.DimGray;
			this.lstViewWorkType.HeaderColor = System.Drawing.Color.White;
			this.lstViewWorkType.HeaderMenu = null;
			this.lstViewWorkType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewWorkType.ItemHeight = 36;
			this.lstViewWorkType.ItemMenu = null;
			this.lstViewWorkType.Location = new System.Drawing.Point(0, 0);
			this.lstViewWorkType.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.CtrlShift;
			this.lstViewWorkType.Name = "lstViewWorkType";
			this.lstViewWorkType.RowExpandColor = System.Drawing.Color.DarkGray;
			this.lstViewWorkType.RowSelectColor = System.Drawing.Color.LightGray;
			this.lstViewWorkType.RowSelectForeColor = System.Drawing.Color.DimGray;
			this.lstViewWorkType.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
			this.lstViewWorkType.RowTrackColor = System.Drawing.SystemColors.ButtonFace;
			this.lstViewWorkType.SelectedNode = null;
			this.lstViewWorkType.Size = new System.Drawing.Size(149, 298);
			this.lstViewWorkType.SmallImageList = this.imageList1;
			this.lstViewWorkType.StateImageList = null;
			this.lstViewWorkType.TabIndex = 3;
			this.lstViewWorkType.Text = "listContentView1";
			this.lstViewWorkType.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewWorkType_NodeMouseClick);
			this.lstViewWorkType.NodeEdited += new JsmTreeList.ListContentViewEventHandler(this.lstViewWorkType_NodeEdited);
			this.lstViewWorkType.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstViewWorkType_DragDrop);
			this.lstViewWorkType.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstViewWorkType_DragEnter);
			this.lstViewWorkType.DragOver += new System.Windows.Forms.DragEventHandler(this.lstViewWorkType_DragOver);
			this.lstViewWorkType.DragLeave += new System.EventHandler(this.lstViewWorkType_DragLeave);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.上移ToolStripMenuItem,
									this.下移ToolStripMenuItem,
									this.toolStripSeparator1,
									this.编辑分类ToolStripMenuItem,
									this.删除分类ToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(101, 98);
			// 
			// 上移ToolStripMenuItem
			// 
			this.上移ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("上移ToolStripMenuItem.Image")));
			this.上移ToolStripMenuItem.Name = "上移ToolStripMenuItem";
			this.上移ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.上移ToolStripMenuItem.Text = "上移";
			this.上移ToolStripMenuItem.Click += new System.EventHandler(this.上移ToolStripMenuItem_Click);
			// 
			// 下移ToolStripMenuItem
			// 
			this.下移ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("下移ToolStripMenuItem.Image")));
			this.下移ToolStripMenuItem.Name = "下移ToolStripMenuItem";
			this.下移ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.下移ToolStripMenuItem.Text = "下移";
			this.下移ToolStripMenuItem.Click += new System.EventHandler(this.下移ToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
			// 
			// 编辑分类ToolStripMenuItem
			// 
			this.编辑分类ToolStripMenuItem.Name = "编辑分类ToolStripMenuItem";
			this.编辑分类ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.编辑分类ToolStripMenuItem.Text = "编辑";
			this.编辑分类ToolStripMenuItem.Click += new System.EventHandler(this.编辑分类ToolStripMenuItem_Click);
			// 
			// 删除分类ToolStripMenuItem
			// 
			this.删除分类ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除分类ToolStripMenuItem.Image")));
			this.删除分类ToolStripMenuItem.Name = "删除分类ToolStripMenuItem";
			this.删除分类ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.删除分类ToolStripMenuItem.Text = "删除";
			this.删除分类ToolStripMenuItem.Click += new System.EventHandler(this.删除分类ToolStripMenuItem_Click);
			// 
			// panel17
			// 
			this.panel17.Controls.Add(this.btnSwitchScreenFull);
			this.panel17.Controls.Add(this.btnSwitchTag);
			this.panel17.Controls.Add(this.btnSwitchType);
			this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel17.Location = new System.Drawing.Point(0, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(268, 31);
			this.panel17.TabIndex = 0;
			// 
			// btnSwitchScreenFull
			// 
			this.btnSwitchScreenFull.BackColor = System.Drawing.SystemColors.Control;
			this.btnSwitchScreenFull.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSwitchScreenFull.ButtonColor = System.Drawing.Color.White;
			this.btnSwitchScreenFull.Colorbutton = false;
			this.btnSwitchScreenFull.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSwitchScreenFull.ForeColor = System.Drawing.Color.DimGray;
			this.btnSwitchScreenFull.HoverBorder = false;
			this.btnSwitchScreenFull.HoverColor = System.Drawing.Color.LightGray;
			this.btnSwitchScreenFull.Image = null;
			this.btnSwitchScreenFull.ImageButton = true;
			this.btnSwitchScreenFull.Location = new System.Drawing.Point(232, 4);
			this.btnSwitchScreenFull.Name = "btnSwitchScreenFull";
			this.btnSwitchScreenFull.Selected = false;
			this.btnSwitchScreenFull.SelectedImage = null;
			this.btnSwitchScreenFull.Size = new System.Drawing.Size(30, 24);
			this.btnSwitchScreenFull.StrechImage = false;
			this.btnSwitchScreenFull.TabIndex = 6;
			this.btnSwitchScreenFull.Text = "▲";
			this.btnSwitchScreenFull.Tip = "";
			this.btnSwitchScreenFull.Click += new System.EventHandler(this.btnSwitchScreenFull_Click);
			// 
			// btnSwitchTag
			// 
			this.btnSwitchTag.BackColor = System.Drawing.SystemColors.Control;
			this.btnSwitchTag.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSwitchTag.ButtonColor = System.Drawing.Color.White;
			this.btnSwitchTag.Colorbutton = false;
			this.btnSwitchTag.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSwitchTag.ForeColor = System.Drawing.Color.DimGray;
			this.btnSwitchTag.HoverBorder = false;
			this.btnSwitchTag.HoverColor = System.Drawing.Color.LightGray;
			this.btnSwitchTag.Image = null;
			this.btnSwitchTag.ImageButton = true;
			this.btnSwitchTag.Location = new System.Drawing.Point(85, 4);
			this.btnSwitchTag.Name = "btnSwitchTag";
			this.btnSwitchTag.Selected = false;
			this.btnSwitchTag.SelectedImage = null;
			this.btnSwitchTag.Size = new System.Drawing.Size(64, 24);
			this.btnSwitchTag.StrechImage = false;
			this.btnSwitchTag.TabIndex = 6;
			this.btnSwitchTag.Text = "标签";
			this.btnSwitchTag.Tip = "";
			this.btnSwitchTag.Click += new System.EventHandler(this.btnSwitchTag_Click);
			// 
			// btnSwitchType
			// 
			this.btnSwitchType.BackColor = System.Drawing.SystemColors.Control;
			this.btnSwitchType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSwitchType.ButtonColor = System.Drawing.Color.White;
			this.btnSwitchType.Colorbutton = false;
			this.btnSwitchType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSwitchType.ForeColor = System.Drawing.Color.DimGray;
			this.btnSwitchType.HoverBorder = false;
			this.btnSwitchType.HoverColor = System.Drawing.Color.LightGray;
			this.btnSwitchType.Image = null;
			this.btnSwitchType.ImageButton = true;
			this.btnSwitchType.Location = new System.Drawing.Point(3, 4);
			this.btnSwitchType.Name = "btnSwitchType";
			this.btnSwitchType.Selected = false;
			this.btnSwitchType.SelectedImage = null;
			this.btnSwitchType.Size = new System.Drawing.Size(64, 24);
			this.btnSwitchType.StrechImage = false;
			this.btnSwitchType.TabIndex = 6;
			this.btnSwitchType.Text = "分类";
			this.btnSwitchType.Tip = "";
			this.btnSwitchType.Click += new System.EventHandler(this.btnSwitchType_Click);
			// 
			// panelMenu
			// 
			this.panelMenu.Controls.Add(this.lstViewWorkMenu);
			this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMenu.Location = new System.Drawing.Point(0, 60);
			this.panelMenu.Name = "panelMenu";
			this.panelMenu.Size = new System.Drawing.Size(268, 237);
			this.panelMenu.TabIndex = 2;
			// 
			// lstViewWorkMenu
			// 
			this.lstViewWorkMenu.BackColor = System.Drawing.SystemColors.Control;
			this.lstViewWorkMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstViewWorkMenu.ColumnAutoSize = true;
			toggleColumnHeader6.ForeColor = System.Drawing.Color.Black;
			toggleColumnHeader6.Hovered = false;
			toggleColumnHeader6.Image = null;
			toggleColumnHeader6.Index = 0;
			toggleColumnHeader6.Pressed = false;
			toggleColumnHeader6.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Auto;
			toggleColumnHeader6.Selected = false;
			toggleColumnHeader6.ShowProgress = false;
			toggleColumnHeader6.Text = "文本";
			toggleColumnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader6.Visible = true;
			toggleColumnHeader6.Width = 223;
			toggleColumnHeader7.ForeColor = System.Drawing.Color.Black;
			toggleColumnHeader7.Hovered = false;
			toggleColumnHeader7.Image = null;
			toggleColumnHeader7.Index = 0;
			toggleColumnHeader7.Pressed = false;
			toggleColumnHeader7.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Auto;
			toggleColumnHeader7.Selected = false;
			toggleColumnHeader7.ShowProgress = false;
			toggleColumnHeader7.Text = "数量";
			toggleColumnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader7.Visible = true;
			toggleColumnHeader7.Width = 45;
			this.lstViewWorkMenu.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
									toggleColumnHeader6,
									toggleColumnHeader7});
			this.lstViewWorkMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewWorkMenu.DropNode = null;
			this.lstViewWorkMenu.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lstViewWorkMenu.ForeColor = System.Drawing.Color.DimGray;
			this.lstViewWorkMenu.HeaderColor = System.Drawing.Color.White;
			this.lstViewWorkMenu.HeaderMenu = null;
			this.lstViewWorkMenu.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewWorkMenu.ItemHeight = 36;
			this.lstViewWorkMenu.ItemMenu = null;
			this.lstViewWorkMenu.Location = new System.Drawing.Point(0, 0);
			this.lstViewWorkMenu.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.CtrlShift;
			this.lstViewWorkMenu.Name = "lstViewWorkMenu";
			this.lstViewWorkMenu.RowExpandColor = System.Drawing.Color.LightGray;
			this.lstViewWorkMenu.RowSelectColor = System.Drawing.Color.LightGray;
			this.lstViewWorkMenu.RowSelectForeColor = System.Drawing.Color.DimGray;
			this.lstViewWorkMenu.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
			this.lstViewWorkMenu.RowTrackColor = System.Drawing.SystemColors.ButtonFace;
			this.lstViewWorkMenu.SelectedNode = null;
			this.lstViewWorkMenu.Size = new System.Drawing.Size(268, 237);
			this.lstViewWorkMenu.SmallImageList = this.imageList1;
			this.lstViewWorkMenu.StateImageList = null;
			this.lstViewWorkMenu.TabIndex = 2;
			this.lstViewWorkMenu.Text = "listContentView1";
			this.lstViewWorkMenu.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewWorkMenu_NodeMouseClick);
			// 
			// panelUserInfo
			// 
			this.panelUserInfo.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.panelUserInfo.Controls.Add(this.progressBarSync);
			this.panelUserInfo.Controls.Add(this.lblProcess);
			this.panelUserInfo.Controls.Add(this.lblName);
			this.panelUserInfo.Controls.Add(this.btnSync);
			this.panelUserInfo.Controls.Add(this.btnUserInfo);
			this.panelUserInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUserInfo.Location = new System.Drawing.Point(0, 0);
			this.panelUserInfo.Name = "panelUserInfo";
			this.panelUserInfo.Size = new System.Drawing.Size(268, 60);
			this.panelUserInfo.TabIndex = 1;
			// 
			// progressBarSync
			// 
			this.progressBarSync.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.progressBarSync.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBarSync.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.progressBarSync.Location = new System.Drawing.Point(0, 54);
			this.progressBarSync.Name = "progressBarSync";
			this.progressBarSync.Size = new System.Drawing.Size(268, 6);
			this.progressBarSync.TabIndex = 2;
			this.progressBarSync.Visible = false;
			// 
			// lblProcess
			// 
			this.lblProcess.AutoSize = true;
			this.lblProcess.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblProcess.ForeColor = System.Drawing.Color.DimGray;
			this.lblProcess.Location = new System.Drawing.Point(63, 31);
			this.lblProcess.Name = "lblProcess";
			this.lblProcess.Size = new System.Drawing.Size(0, 17);
			this.lblProcess.TabIndex = 1;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblName.ForeColor = System.Drawing.Color.Gray;
			this.lblName.Location = new System.Drawing.Point(63, 9);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(37, 20);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "名称";
			// 
			// btnSync
			// 
			this.btnSync.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSync.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSync.ButtonColor = System.Drawing.Color.White;
			this.btnSync.Colorbutton = false;
			this.btnSync.HoverBorder = true;
			this.btnSync.HoverColor = System.Drawing.Color.CornflowerBlue;
			this.btnSync.Image = ((System.Drawing.Image)(resources.GetObject("btnSync.Image")));
			this.btnSync.ImageButton = true;
			this.btnSync.Location = new System.Drawing.Point(316, 13);
			this.btnSync.Name = "btnSync";
			this.btnSync.Selected = false;
			this.btnSync.SelectedImage = null;
			this.btnSync.Size = new System.Drawing.Size(32, 32);
			this.btnSync.StrechImage = false;
			this.btnSync.TabIndex = 0;
			this.btnSync.Text = "jsm button";
			this.btnSync.Tip = "";
			this.btnSync.Click += new System.EventHandler(this.同步ToolStripMenuItem_Click);
			// 
			// btnUserInfo
			// 
			this.btnUserInfo.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnUserInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnUserInfo.ButtonColor = System.Drawing.Color.White;
			this.btnUserInfo.Colorbutton = false;
			this.btnUserInfo.HoverBorder = true;
			this.btnUserInfo.HoverColor = System.Drawing.Color.CornflowerBlue;
			this.btnUserInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnUserInfo.Image")));
			this.btnUserInfo.ImageButton = true;
			this.btnUserInfo.Location = new System.Drawing.Point(17, 7);
			this.btnUserInfo.Name = "btnUserInfo";
			this.btnUserInfo.Selected = false;
			this.btnUserInfo.SelectedImage = null;
			this.btnUserInfo.Size = new System.Drawing.Size(36, 36);
			this.btnUserInfo.StrechImage = true;
			this.btnUserInfo.TabIndex = 0;
			this.btnUserInfo.Text = "jsm button";
			this.btnUserInfo.Tip = "";
			this.btnUserInfo.Click += new System.EventHandler(this.btnUserInfo_Click);
			// 
			// contextMenuSet
			// 
			this.contextMenuSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.同步ToolStripMenuItem,
									this.注销ToolStripMenuItem,
									this.退出ToolStripMenuItem});
			this.contextMenuSet.Name = "contextMenuSet";
			this.contextMenuSet.Size = new System.Drawing.Size(153, 92);
			// 
			// 同步ToolStripMenuItem
			// 
			this.同步ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("同步ToolStripMenuItem.Image")));
			this.同步ToolStripMenuItem.Name = "同步ToolStripMenuItem";
			this.同步ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.同步ToolStripMenuItem.Text = "同步";
			this.同步ToolStripMenuItem.Click += new System.EventHandler(this.同步ToolStripMenuItem_Click);
			// 
			// 注销ToolStripMenuItem
			// 
			this.注销ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("注销ToolStripMenuItem.Image")));
			this.注销ToolStripMenuItem.Name = "注销ToolStripMenuItem";
			this.注销ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.注销ToolStripMenuItem.Text = "注销";
			this.注销ToolStripMenuItem.Click += new System.EventHandler(this.注销ToolStripMenuItem_Click);
			// 
			// contextMenuStrip3
			// 
			this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.导入ToolStripMenuItem,
									this.导出ToolStripMenuItem});
			this.contextMenuStrip3.Name = "contextMenuStrip3";
			this.contextMenuStrip3.Size = new System.Drawing.Size(101, 48);
			// 
			// 导入ToolStripMenuItem
			// 
			this.导入ToolStripMenuItem.Name = "导入ToolStripMenuItem";
			this.导入ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.导入ToolStripMenuItem.Text = "导入";
			this.导入ToolStripMenuItem.Click += new System.EventHandler(this.导入ToolStripMenuItem_Click);
			// 
			// 导出ToolStripMenuItem
			// 
			this.导出ToolStripMenuItem.Name = "导出ToolStripMenuItem";
			this.导出ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
			this.导出ToolStripMenuItem.Text = "导出";
			this.导出ToolStripMenuItem.Click += new System.EventHandler(this.导出ToolStripMenuItem_Click);
			// 
			// 退出ToolStripMenuItem
			// 
			this.退出ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("退出ToolStripMenuItem.Image")));
			this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
			this.退出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.退出ToolStripMenuItem.Text = "退出";
			this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
			// 
			// UcCaldebexWork
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "UcCaldebexWork";
			this.Size = new System.Drawing.Size(1112, 626);
			this.Load += new System.EventHandler(this.FrmCaldebexMain_Load);
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panel13.ResumeLayout(false);
			this.panel15.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panelWorkInfo.ResumeLayout(false);
			this.panelWorkInfo.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel18.ResumeLayout(false);
			this.panelTag.ResumeLayout(false);
			this.panelType.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.panelMenu.ResumeLayout(false);
			this.panelUserInfo.ResumeLayout(false);
			this.panelUserInfo.PerformLayout();
			this.contextMenuSet.ResumeLayout(false);
			this.contextMenuStrip3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel6;
		private JsmTreeList.ListContentView lstViewWorkType;
		private System.Windows.Forms.Panel panelMenu;
		private JsmTreeList.ListContentView lstViewWorkMenu;
		private System.Windows.Forms.Panel panelUserInfo;
		private System.Windows.Forms.Label lblName;
		private JsmPublicControl.JsmButton btnSync;
		private JsmPublicControl.JsmButton btnUserInfo;
		private System.Windows.Forms.Panel panelWorkTag;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 编辑分类ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 删除分类ToolStripMenuItem;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label lblTypeName;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private JsmPublicControl.JsmTextBox txtSearch;
		private System.Windows.Forms.Panel panel12;
		private JsmTreeList.ListContentView lstViewWorkList;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel15;
		private JsmDateTimePicker.DatePickerView dtWeekWorkType;
		private JsmPublicControl.JsmDatePicker dtDateType;
		private System.Windows.Forms.ImageList imageList3;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ContextMenuStrip contextMenuSet;
		private System.Windows.Forms.ToolStripMenuItem 同步ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 注销ToolStripMenuItem;
		private System.Windows.Forms.Label lblEmptyHolder;
		private System.Windows.Forms.Panel panelWorkInfo;
		private JsmPublicControl.DropDownListView dpListSort;
		private System.Windows.Forms.ProgressBar progressBarSync;
		private System.Windows.Forms.Label lblProcess;
		private System.Windows.Forms.ToolStripMenuItem 上移ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 下移ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.Panel panelType;
		private JsmPublicControl.JsmButton btnSwitchType;
		private JsmPublicControl.JsmButton btnSwitchTag;
		private JsmPublicControl.JsmButton btnSwitchScreenFull;
		private JsmPublicControl.DropDownListView dpListUIType;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem 上移事务ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 下移事务ToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem 设置开始时间ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 设置优先级ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 设置分类ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 设置标签ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 删除事务ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 恢复事务ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 彻底删除事务ToolStripMenuItem;
		private JsmPublicControl.JsmButton btnOutPut;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
		private System.Windows.Forms.ToolStripMenuItem 导出ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 导入ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
	}
}
