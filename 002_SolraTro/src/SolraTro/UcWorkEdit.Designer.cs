namespace SolraTro
{
	partial class UcWorkEdit
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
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
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader3 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader4 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcWorkEdit));
            JsmPublicControl.DropDownListItem dropDownListItem3 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem4 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem5 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem6 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem7 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem8 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem9 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem10 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem11 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem12 = new JsmPublicControl.DropDownListItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelWorkInfo = new System.Windows.Forms.Panel();
            this.panelWorkCommentList = new System.Windows.Forms.Panel();
            this.panelCommentList = new System.Windows.Forms.Panel();
            this.panelCommentHead = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelWorkAttachList = new System.Windows.Forms.Panel();
            this.panelAttachList = new System.Windows.Forms.Panel();
            this.panelAttachHead = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelWorkTagList = new System.Windows.Forms.Panel();
            this.panelWorkChildList = new System.Windows.Forms.Panel();
            this.lstViewChildWorkList = new JsmTreeList.ListContentView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panelWorkBottom = new System.Windows.Forms.Panel();
            this.panelCommentText = new System.Windows.Forms.Panel();
            this.txtComment = new JsmPublicControl.JsmTextBox();
            this.panel26 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnComment = new JsmPublicControl.JsmButton();
            this.panel18 = new System.Windows.Forms.Panel();
            this.txtWorkListTitle = new System.Windows.Forms.TextBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddChildWork = new JsmPublicControl.JsmButton();
            this.panel20 = new System.Windows.Forms.Panel();
            this.separateBox2 = new JsmPublicControl.SeparateBox();
            this.separateBox1 = new JsmPublicControl.SeparateBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnWorkContext = new JsmPublicControl.JsmButton();
            this.dtWorkDay = new JsmPublicControl.JsmDatePicker();
            this.dplistWorkListImport = new JsmPublicControl.DropDownListView();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.dpListFinishState = new JsmPublicControl.DropDownListView();
            this.contextMenuWork = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.附件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.发送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.流转信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator02 = new System.Windows.Forms.ToolStripSeparator();
            this.撤回ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接收ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拒收ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.彻底删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel3.SuspendLayout();
            this.panelWorkInfo.SuspendLayout();
            this.panelWorkCommentList.SuspendLayout();
            this.panelCommentHead.SuspendLayout();
            this.panelWorkAttachList.SuspendLayout();
            this.panelAttachHead.SuspendLayout();
            this.panelWorkChildList.SuspendLayout();
            this.panelWorkBottom.SuspendLayout();
            this.panelCommentText.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel17.SuspendLayout();
            this.contextMenuWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panelWorkInfo);
            this.panel3.Controls.Add(this.panelWorkBottom);
            this.panel3.Controls.Add(this.panel18);
            this.panel3.Controls.Add(this.panel17);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(404, 636);
            this.panel3.TabIndex = 2;
            // 
            // panelWorkInfo
            // 
            this.panelWorkInfo.AutoScroll = true;
            this.panelWorkInfo.AutoSize = true;
            this.panelWorkInfo.Controls.Add(this.panelWorkCommentList);
            this.panelWorkInfo.Controls.Add(this.panelWorkAttachList);
            this.panelWorkInfo.Controls.Add(this.panelWorkTagList);
            this.panelWorkInfo.Controls.Add(this.panelWorkChildList);
            this.panelWorkInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkInfo.Location = new System.Drawing.Point(0, 111);
            this.panelWorkInfo.Name = "panelWorkInfo";
            this.panelWorkInfo.Size = new System.Drawing.Size(404, 476);
            this.panelWorkInfo.TabIndex = 10;
            // 
            // panelWorkCommentList
            // 
            this.panelWorkCommentList.Controls.Add(this.panelCommentList);
            this.panelWorkCommentList.Controls.Add(this.panelCommentHead);
            this.panelWorkCommentList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWorkCommentList.Location = new System.Drawing.Point(0, 380);
            this.panelWorkCommentList.Name = "panelWorkCommentList";
            this.panelWorkCommentList.Size = new System.Drawing.Size(404, 96);
            this.panelWorkCommentList.TabIndex = 3;
            // 
            // panelCommentList
            // 
            this.panelCommentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommentList.Location = new System.Drawing.Point(0, 33);
            this.panelCommentList.Name = "panelCommentList";
            this.panelCommentList.Size = new System.Drawing.Size(404, 63);
            this.panelCommentList.TabIndex = 6;
            // 
            // panelCommentHead
            // 
            this.panelCommentHead.Controls.Add(this.label2);
            this.panelCommentHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCommentHead.Location = new System.Drawing.Point(0, 0);
            this.panelCommentHead.Name = "panelCommentHead";
            this.panelCommentHead.Size = new System.Drawing.Size(404, 33);
            this.panelCommentHead.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "评论";
            // 
            // panelWorkAttachList
            // 
            this.panelWorkAttachList.Controls.Add(this.panelAttachList);
            this.panelWorkAttachList.Controls.Add(this.panelAttachHead);
            this.panelWorkAttachList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWorkAttachList.Location = new System.Drawing.Point(0, 186);
            this.panelWorkAttachList.Name = "panelWorkAttachList";
            this.panelWorkAttachList.Size = new System.Drawing.Size(404, 108);
            this.panelWorkAttachList.TabIndex = 2;
            // 
            // panelAttachList
            // 
            this.panelAttachList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAttachList.Location = new System.Drawing.Point(0, 33);
            this.panelAttachList.Name = "panelAttachList";
            this.panelAttachList.Size = new System.Drawing.Size(404, 75);
            this.panelAttachList.TabIndex = 5;
            // 
            // panelAttachHead
            // 
            this.panelAttachHead.Controls.Add(this.label3);
            this.panelAttachHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAttachHead.Location = new System.Drawing.Point(0, 0);
            this.panelAttachHead.Name = "panelAttachHead";
            this.panelAttachHead.Size = new System.Drawing.Size(404, 33);
            this.panelAttachHead.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(10, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "附件";
            // 
            // panelWorkTagList
            // 
            this.panelWorkTagList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWorkTagList.Location = new System.Drawing.Point(0, 100);
            this.panelWorkTagList.Name = "panelWorkTagList";
            this.panelWorkTagList.Size = new System.Drawing.Size(404, 86);
            this.panelWorkTagList.TabIndex = 1;
            // 
            // panelWorkChildList
            // 
            this.panelWorkChildList.Controls.Add(this.lstViewChildWorkList);
            this.panelWorkChildList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWorkChildList.Location = new System.Drawing.Point(0, 0);
            this.panelWorkChildList.Name = "panelWorkChildList";
            this.panelWorkChildList.Size = new System.Drawing.Size(404, 100);
            this.panelWorkChildList.TabIndex = 0;
            // 
            // lstViewChildWorkList
            // 
            this.lstViewChildWorkList.ActiveShowColumn = true;
            this.lstViewChildWorkList.BackColor = System.Drawing.Color.White;
            this.lstViewChildWorkList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstViewChildWorkList.CheckSize = 20;
            this.lstViewChildWorkList.ColumnAutoSize = true;
            toggleColumnHeader3.Font = null;
            toggleColumnHeader3.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader3.Hovered = false;
            toggleColumnHeader3.Image = null;
            toggleColumnHeader3.Index = 0;
            toggleColumnHeader3.Pressed = false;
            toggleColumnHeader3.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Average;
            toggleColumnHeader3.Selected = false;
            toggleColumnHeader3.ShowProgress = false;
            toggleColumnHeader3.Text = "文本";
            toggleColumnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader3.Visible = true;
            toggleColumnHeader3.Width = 359;
            toggleColumnHeader4.Font = null;
            toggleColumnHeader4.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader4.Hovered = false;
            toggleColumnHeader4.Image = null;
            toggleColumnHeader4.Index = 0;
            toggleColumnHeader4.Pressed = false;
            toggleColumnHeader4.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Average;
            toggleColumnHeader4.Selected = false;
            toggleColumnHeader4.ShowProgress = false;
            toggleColumnHeader4.Text = "删除";
            toggleColumnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toggleColumnHeader4.Visible = true;
            toggleColumnHeader4.Width = 45;
            this.lstViewChildWorkList.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
            toggleColumnHeader3,
            toggleColumnHeader4});
            this.lstViewChildWorkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewChildWorkList.DropNode = null;
            this.lstViewChildWorkList.EditContent = true;
            this.lstViewChildWorkList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstViewChildWorkList.ForeColor = System.Drawing.Color.DimGray;
            this.lstViewChildWorkList.HeaderColor = System.Drawing.Color.White;
            this.lstViewChildWorkList.HeaderMenu = null;
            this.lstViewChildWorkList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewChildWorkList.ItemHeight = 36;
            this.lstViewChildWorkList.ItemMenu = null;
            this.lstViewChildWorkList.Location = new System.Drawing.Point(0, 0);
            this.lstViewChildWorkList.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.Single;
            this.lstViewChildWorkList.Name = "lstViewChildWorkList";
            this.lstViewChildWorkList.RowCheckColor = System.Drawing.Color.LightGray;
            this.lstViewChildWorkList.RowExpandColor = System.Drawing.Color.LightGray;
            this.lstViewChildWorkList.RowSelectColor = System.Drawing.Color.White;
            this.lstViewChildWorkList.RowSelectForeColor = System.Drawing.Color.DimGray;
            this.lstViewChildWorkList.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewChildWorkList.RowTrackColor = System.Drawing.Color.White;
            this.lstViewChildWorkList.SelectedNode = null;
            this.lstViewChildWorkList.SeparateLine = true;
            this.lstViewChildWorkList.Size = new System.Drawing.Size(404, 100);
            this.lstViewChildWorkList.SmallImageList = this.imageList2;
            this.lstViewChildWorkList.StateImageList = null;
            this.lstViewChildWorkList.TabIndex = 4;
            this.lstViewChildWorkList.Text = "listContentView1";
            this.lstViewChildWorkList.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewChildWorkList_NodeMouseClick);
            this.lstViewChildWorkList.ImageMouseClick += new JsmTreeList.ListColumnImageEventHandler(this.lstViewChildWorkList_ImageMouseClick);
            this.lstViewChildWorkList.NodeEdited += new JsmTreeList.ListContentViewEventHandler(this.lstViewChildWorkList_NodeEdited);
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
            this.imageList2.Images.SetKeyName(10, "close.png");
            // 
            // panelWorkBottom
            // 
            this.panelWorkBottom.Controls.Add(this.panelCommentText);
            this.panelWorkBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWorkBottom.Location = new System.Drawing.Point(0, 587);
            this.panelWorkBottom.Name = "panelWorkBottom";
            this.panelWorkBottom.Size = new System.Drawing.Size(404, 49);
            this.panelWorkBottom.TabIndex = 9;
            // 
            // panelCommentText
            // 
            this.panelCommentText.Controls.Add(this.txtComment);
            this.panelCommentText.Controls.Add(this.panel26);
            this.panelCommentText.Controls.Add(this.panel19);
            this.panelCommentText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommentText.Location = new System.Drawing.Point(0, 0);
            this.panelCommentText.Name = "panelCommentText";
            this.panelCommentText.Size = new System.Drawing.Size(404, 49);
            this.panelCommentText.TabIndex = 6;
            // 
            // txtComment
            // 
            this.txtComment.ActiveBorderColor = System.Drawing.Color.RoyalBlue;
            this.txtComment.AddButtonActiveImage = null;
            this.txtComment.AddButtonImage = null;
            this.txtComment.BackColor = System.Drawing.Color.White;
            this.txtComment.BorderColor = System.Drawing.Color.LightGray;
            this.txtComment.DateValue = new System.DateTime(2017, 2, 17, 14, 15, 11, 705);
            this.txtComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtComment.EmptyDateValue = true;
            this.txtComment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtComment.LeftMargin = 0;
            this.txtComment.Location = new System.Drawing.Point(37, 0);
            this.txtComment.Name = "txtComment";
            this.txtComment.RightMargin = 0;
            this.txtComment.ShowAddButton = false;
            this.txtComment.ShowDateButton = false;
            this.txtComment.ShowTextBox = false;
            this.txtComment.Size = new System.Drawing.Size(340, 34);
            this.txtComment.TabIndex = 5;
            this.txtComment.TextBorderStyle = JsmPublicControl.JsmTextBox.TextBoxBorderStyle.OnlyBottomBorder;
            this.txtComment.Click += new System.EventHandler(this.txtComment_Click);
            // 
            // panel26
            // 
            this.panel26.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel26.Location = new System.Drawing.Point(377, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(27, 49);
            this.panel26.TabIndex = 4;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.btnComment);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(37, 49);
            this.panel19.TabIndex = 3;
            // 
            // btnComment
            // 
            this.btnComment.BackColor = System.Drawing.Color.White;
            this.btnComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnComment.ButtonColor = System.Drawing.Color.White;
            this.btnComment.Colorbutton = false;
            this.btnComment.HoverBorder = true;
            this.btnComment.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnComment.Image = ((System.Drawing.Image)(resources.GetObject("btnComment.Image")));
            this.btnComment.ImageButton = true;
            this.btnComment.ImageTextButton = false;
            this.btnComment.Location = new System.Drawing.Point(5, 6);
            this.btnComment.Name = "btnComment";
            this.btnComment.Selected = false;
            this.btnComment.SelectedImage = null;
            this.btnComment.Size = new System.Drawing.Size(28, 28);
            this.btnComment.StrechImage = false;
            this.btnComment.TabIndex = 4;
            this.btnComment.Text = "evraro button";
            this.btnComment.Tip = "添加评论";
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.White;
            this.panel18.Controls.Add(this.txtWorkListTitle);
            this.panel18.Controls.Add(this.panel24);
            this.panel18.Controls.Add(this.panel21);
            this.panel18.Controls.Add(this.panel20);
            this.panel18.Controls.Add(this.separateBox2);
            this.panel18.Controls.Add(this.separateBox1);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(0, 54);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(404, 57);
            this.panel18.TabIndex = 8;
            // 
            // txtWorkListTitle
            // 
            this.txtWorkListTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWorkListTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWorkListTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWorkListTitle.Location = new System.Drawing.Point(16, 16);
            this.txtWorkListTitle.Name = "txtWorkListTitle";
            this.txtWorkListTitle.Size = new System.Drawing.Size(284, 22);
            this.txtWorkListTitle.TabIndex = 7;
            this.txtWorkListTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWorkListTitle_KeyDown);
            // 
            // panel24
            // 
            this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel24.Location = new System.Drawing.Point(16, 10);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(284, 6);
            this.panel24.TabIndex = 6;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.label1);
            this.panel21.Controls.Add(this.btnAddChildWork);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel21.Location = new System.Drawing.Point(300, 10);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(104, 37);
            this.panel21.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "(回车修改)";
            // 
            // btnAddChildWork
            // 
            this.btnAddChildWork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddChildWork.BackColor = System.Drawing.Color.White;
            this.btnAddChildWork.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnAddChildWork.ButtonColor = System.Drawing.Color.White;
            this.btnAddChildWork.Colorbutton = false;
            this.btnAddChildWork.HoverBorder = true;
            this.btnAddChildWork.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnAddChildWork.Image = ((System.Drawing.Image)(resources.GetObject("btnAddChildWork.Image")));
            this.btnAddChildWork.ImageButton = true;
            this.btnAddChildWork.ImageTextButton = false;
            this.btnAddChildWork.Location = new System.Drawing.Point(67, 3);
            this.btnAddChildWork.Name = "btnAddChildWork";
            this.btnAddChildWork.Selected = false;
            this.btnAddChildWork.SelectedImage = null;
            this.btnAddChildWork.Size = new System.Drawing.Size(25, 25);
            this.btnAddChildWork.StrechImage = false;
            this.btnAddChildWork.TabIndex = 2;
            this.btnAddChildWork.Text = "evraro button";
            this.btnAddChildWork.Tip = "";
            this.btnAddChildWork.Click += new System.EventHandler(this.btnAddChildWork_Click);
            // 
            // panel20
            // 
            this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel20.Location = new System.Drawing.Point(0, 10);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(16, 37);
            this.panel20.TabIndex = 4;
            // 
            // separateBox2
            // 
            this.separateBox2.BackColor = System.Drawing.Color.White;
            this.separateBox2.BorderColor = System.Drawing.Color.LightGray;
            this.separateBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separateBox2.Location = new System.Drawing.Point(0, 0);
            this.separateBox2.Name = "separateBox2";
            this.separateBox2.Size = new System.Drawing.Size(404, 10);
            this.separateBox2.TabIndex = 3;
            this.separateBox2.Text = "separateBox2";
            // 
            // separateBox1
            // 
            this.separateBox1.BackColor = System.Drawing.Color.White;
            this.separateBox1.BorderColor = System.Drawing.Color.LightGray;
            this.separateBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separateBox1.Location = new System.Drawing.Point(0, 47);
            this.separateBox1.Name = "separateBox1";
            this.separateBox1.Size = new System.Drawing.Size(404, 10);
            this.separateBox1.TabIndex = 2;
            this.separateBox1.Text = "separateBox1";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel17.Controls.Add(this.btnWorkContext);
            this.panel17.Controls.Add(this.dtWorkDay);
            this.panel17.Controls.Add(this.dplistWorkListImport);
            this.panel17.Controls.Add(this.dpListFinishState);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(404, 54);
            this.panel17.TabIndex = 7;
            // 
            // btnWorkContext
            // 
            this.btnWorkContext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWorkContext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnWorkContext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnWorkContext.ButtonColor = System.Drawing.Color.White;
            this.btnWorkContext.Colorbutton = false;
            this.btnWorkContext.HoverBorder = true;
            this.btnWorkContext.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnWorkContext.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkContext.Image")));
            this.btnWorkContext.ImageButton = true;
            this.btnWorkContext.ImageTextButton = false;
            this.btnWorkContext.Location = new System.Drawing.Point(343, 19);
            this.btnWorkContext.Name = "btnWorkContext";
            this.btnWorkContext.Selected = false;
            this.btnWorkContext.SelectedImage = null;
            this.btnWorkContext.Size = new System.Drawing.Size(52, 21);
            this.btnWorkContext.StrechImage = false;
            this.btnWorkContext.TabIndex = 3;
            this.btnWorkContext.Text = "evraro button";
            this.btnWorkContext.Tip = "";
            this.btnWorkContext.Click += new System.EventHandler(this.btnWorkContext_Click);
            // 
            // dtWorkDay
            // 
            this.dtWorkDay.AllowResizeDropDown = false;
            this.dtWorkDay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dtWorkDay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtWorkDay.ControlSize = new System.Drawing.Size(1, 1);
            this.dtWorkDay.DropDownControl = null;
            this.dtWorkDay.DropDownSizeMode = JsmPublicControl.SizeMode.InitSize;
            this.dtWorkDay.DropSize = new System.Drawing.Size(120, 60);
            this.dtWorkDay.EmptyText = "设置开始日期";
            this.dtWorkDay.EmptyValue = false;
            this.dtWorkDay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtWorkDay.ForeColor = System.Drawing.Color.DimGray;
            this.dtWorkDay.HeaderColor = System.Drawing.Color.White;
            this.dtWorkDay.HeaderMenu = null;
            this.dtWorkDay.ItemMenu = null;
            this.dtWorkDay.Location = new System.Drawing.Point(50, 13);
            this.dtWorkDay.MultiSelectMode = JsmPublicControl.Base.MultiSelectMode.Single;
            this.dtWorkDay.Name = "dtWorkDay";
            this.dtWorkDay.RowSelectColor = System.Drawing.SystemColors.Highlight;
            this.dtWorkDay.RowTrackColor = System.Drawing.Color.WhiteSmoke;
            this.dtWorkDay.ShowDistance = true;
            this.dtWorkDay.ShowHour = true;
            this.dtWorkDay.ShowImage = true;
            this.dtWorkDay.ShowMonthAndDay = true;
            this.dtWorkDay.ShowYear = false;
            this.dtWorkDay.Size = new System.Drawing.Size(191, 32);
            this.dtWorkDay.SmallImageList = null;
            this.dtWorkDay.StateImageList = null;
            this.dtWorkDay.TabIndex = 3;
            this.dtWorkDay.Text = "evraroDatePicker1";
            this.dtWorkDay.Value = new System.DateTime(2016, 5, 5, 15, 4, 37, 290);
            // 
            // dplistWorkListImport
            // 
            this.dplistWorkListImport.AllowResizeDropDown = false;
            this.dplistWorkListImport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dplistWorkListImport.ControlSize = new System.Drawing.Size(0, 0);
            this.dplistWorkListImport.DropDownborderStyle = JsmPublicControl.DropDownBorderStyle.Underline;
            this.dplistWorkListImport.DropDownStyle = JsmPublicControl.DropDownBoxStyle.Clicked;
            this.dplistWorkListImport.DropSize = new System.Drawing.Size(110, 100);
            this.dplistWorkListImport.Image = ((System.Drawing.Image)(resources.GetObject("dplistWorkListImport.Image")));
            dropDownListItem3.Hovered = false;
            dropDownListItem3.Image = null;
            dropDownListItem3.ImageIndex = 3;
            dropDownListItem3.Index = 0;
            dropDownListItem3.Pressed = false;
            dropDownListItem3.Selected = false;
            dropDownListItem3.SubTitle = null;
            dropDownListItem3.Text = "高优先级";
            dropDownListItem3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem3.Value = "3";
            dropDownListItem3.Visible = true;
            dropDownListItem4.Hovered = false;
            dropDownListItem4.Image = null;
            dropDownListItem4.ImageIndex = 2;
            dropDownListItem4.Index = 1;
            dropDownListItem4.Pressed = false;
            dropDownListItem4.Selected = false;
            dropDownListItem4.SubTitle = null;
            dropDownListItem4.Text = "中优先级";
            dropDownListItem4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem4.Value = "2";
            dropDownListItem4.Visible = true;
            dropDownListItem5.Hovered = false;
            dropDownListItem5.Image = null;
            dropDownListItem5.ImageIndex = 1;
            dropDownListItem5.Index = 2;
            dropDownListItem5.Pressed = false;
            dropDownListItem5.Selected = false;
            dropDownListItem5.SubTitle = null;
            dropDownListItem5.Text = "低优先级";
            dropDownListItem5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem5.Value = "1";
            dropDownListItem5.Visible = true;
            dropDownListItem6.Hovered = false;
            dropDownListItem6.Image = null;
            dropDownListItem6.ImageIndex = 0;
            dropDownListItem6.Index = 3;
            dropDownListItem6.Pressed = false;
            dropDownListItem6.Selected = false;
            dropDownListItem6.SubTitle = null;
            dropDownListItem6.Text = "无优先级";
            dropDownListItem6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem6.Value = "0";
            dropDownListItem6.Visible = true;
            this.dplistWorkListImport.Items.AddRange(new JsmPublicControl.DropDownListItem[] {
            dropDownListItem3,
            dropDownListItem4,
            dropDownListItem5,
            dropDownListItem6});
            this.dplistWorkListImport.ItemWidth = 68;
            this.dplistWorkListImport.Location = new System.Drawing.Point(247, 15);
            this.dplistWorkListImport.Name = "dplistWorkListImport";
            this.dplistWorkListImport.SelectedIndex = -1;
            this.dplistWorkListImport.SelectedItem = null;
            this.dplistWorkListImport.SelectedValue = "";
            this.dplistWorkListImport.SelectedValueSet = "";
            this.dplistWorkListImport.ShowDropDownMarker = false;
            this.dplistWorkListImport.Size = new System.Drawing.Size(30, 30);
            this.dplistWorkListImport.SmallImageList = this.imageList3;
            this.dplistWorkListImport.StateImageList = null;
            this.dplistWorkListImport.TabIndex = 4;
            this.dplistWorkListImport.Text = "dropDownListView1";
            this.dplistWorkListImport.SelectedValueChanged += new System.EventHandler(this.dplistWorkListImport_SelectedValueChanged);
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
            // dpListFinishState
            // 
            this.dpListFinishState.AllowResizeDropDown = false;
            this.dpListFinishState.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dpListFinishState.ControlSize = new System.Drawing.Size(0, 0);
            this.dpListFinishState.DropDownborderStyle = JsmPublicControl.DropDownBorderStyle.Underline;
            this.dpListFinishState.DropDownStyle = JsmPublicControl.DropDownBoxStyle.Clicked;
            this.dpListFinishState.DropSize = new System.Drawing.Size(110, 100);
            this.dpListFinishState.Image = ((System.Drawing.Image)(resources.GetObject("dpListFinishState.Image")));
            dropDownListItem7.Hovered = false;
            dropDownListItem7.Image = null;
            dropDownListItem7.ImageIndex = 1;
            dropDownListItem7.Index = 0;
            dropDownListItem7.Pressed = false;
            dropDownListItem7.Selected = false;
            dropDownListItem7.SubTitle = null;
            dropDownListItem7.Text = "完成";
            dropDownListItem7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem7.Value = "完成";
            dropDownListItem7.Visible = true;
            dropDownListItem8.Hovered = false;
            dropDownListItem8.Image = null;
            dropDownListItem8.ImageIndex = 0;
            dropDownListItem8.Index = 1;
            dropDownListItem8.Pressed = false;
            dropDownListItem8.Selected = false;
            dropDownListItem8.SubTitle = null;
            dropDownListItem8.Text = "未开始";
            dropDownListItem8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem8.Value = "未开始";
            dropDownListItem8.Visible = true;
            dropDownListItem9.Hovered = false;
            dropDownListItem9.Image = null;
            dropDownListItem9.ImageIndex = 2;
            dropDownListItem9.Index = 2;
            dropDownListItem9.Pressed = false;
            dropDownListItem9.Selected = false;
            dropDownListItem9.SubTitle = null;
            dropDownListItem9.Text = "进行中";
            dropDownListItem9.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem9.Value = "进行中";
            dropDownListItem9.Visible = true;
            dropDownListItem10.Hovered = false;
            dropDownListItem10.Image = null;
            dropDownListItem10.ImageIndex = 3;
            dropDownListItem10.Index = 3;
            dropDownListItem10.Pressed = false;
            dropDownListItem10.Selected = false;
            dropDownListItem10.SubTitle = null;
            dropDownListItem10.Text = "延迟";
            dropDownListItem10.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem10.Value = "延迟";
            dropDownListItem10.Visible = true;
            dropDownListItem11.Hovered = false;
            dropDownListItem11.Image = null;
            dropDownListItem11.ImageIndex = 4;
            dropDownListItem11.Index = 4;
            dropDownListItem11.Pressed = false;
            dropDownListItem11.Selected = false;
            dropDownListItem11.SubTitle = null;
            dropDownListItem11.Text = "暂停";
            dropDownListItem11.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem11.Value = "暂停";
            dropDownListItem11.Visible = true;
            dropDownListItem12.Hovered = false;
            dropDownListItem12.Image = null;
            dropDownListItem12.ImageIndex = 5;
            dropDownListItem12.Index = 5;
            dropDownListItem12.Pressed = false;
            dropDownListItem12.Selected = false;
            dropDownListItem12.SubTitle = null;
            dropDownListItem12.Text = "取消";
            dropDownListItem12.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem12.Value = "取消";
            dropDownListItem12.Visible = true;
            this.dpListFinishState.Items.AddRange(new JsmPublicControl.DropDownListItem[] {
            dropDownListItem7,
            dropDownListItem8,
            dropDownListItem9,
            dropDownListItem10,
            dropDownListItem11,
            dropDownListItem12});
            this.dpListFinishState.ItemWidth = 68;
            this.dpListFinishState.Location = new System.Drawing.Point(13, 16);
            this.dpListFinishState.Name = "dpListFinishState";
            this.dpListFinishState.SelectedIndex = -1;
            this.dpListFinishState.SelectedItem = null;
            this.dpListFinishState.SelectedValue = "";
            this.dpListFinishState.SelectedValueSet = "";
            this.dpListFinishState.ShowDropDownMarker = false;
            this.dpListFinishState.Size = new System.Drawing.Size(30, 30);
            this.dpListFinishState.SmallImageList = this.imageList2;
            this.dpListFinishState.StateImageList = null;
            this.dpListFinishState.TabIndex = 5;
            this.dpListFinishState.Text = "dropDownListView1";
            this.dpListFinishState.SelectedValueChanged += new System.EventHandler(this.dpListFinishState_SelectedValueChanged);
            // 
            // contextMenuWork
            // 
            this.contextMenuWork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.附件ToolStripMenuItem,
            this.分类ToolStripMenuItem,
            this.标签ToolStripMenuItem,
            this.toolStripSeparator01,
            this.发送ToolStripMenuItem,
            this.流转信息ToolStripMenuItem,
            this.toolStripSeparator02,
            this.撤回ToolStripMenuItem,
            this.接收ToolStripMenuItem,
            this.拒收ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.恢复ToolStripMenuItem,
            this.彻底删除ToolStripMenuItem});
            this.contextMenuWork.Name = "contextMenuWork";
            this.contextMenuWork.Size = new System.Drawing.Size(125, 258);
            // 
            // 附件ToolStripMenuItem
            // 
            this.附件ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("附件ToolStripMenuItem.Image")));
            this.附件ToolStripMenuItem.Name = "附件ToolStripMenuItem";
            this.附件ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.附件ToolStripMenuItem.Text = "附件";
            this.附件ToolStripMenuItem.Click += new System.EventHandler(this.附件ToolStripMenuItem_Click);
            // 
            // 分类ToolStripMenuItem
            // 
            this.分类ToolStripMenuItem.Name = "分类ToolStripMenuItem";
            this.分类ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.分类ToolStripMenuItem.Text = "分类";
            this.分类ToolStripMenuItem.Click += new System.EventHandler(this.分类ToolStripMenuItem_Click);
            // 
            // 标签ToolStripMenuItem
            // 
            this.标签ToolStripMenuItem.Name = "标签ToolStripMenuItem";
            this.标签ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.标签ToolStripMenuItem.Text = "标签";
            this.标签ToolStripMenuItem.Click += new System.EventHandler(this.标签ToolStripMenuItem_Click);
            // 
            // toolStripSeparator01
            // 
            this.toolStripSeparator01.Name = "toolStripSeparator01";
            this.toolStripSeparator01.Size = new System.Drawing.Size(121, 6);
            // 
            // 发送ToolStripMenuItem
            // 
            this.发送ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("发送ToolStripMenuItem.Image")));
            this.发送ToolStripMenuItem.Name = "发送ToolStripMenuItem";
            this.发送ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.发送ToolStripMenuItem.Text = "发送";
            this.发送ToolStripMenuItem.Click += new System.EventHandler(this.发送ToolStripMenuItem_Click);
            // 
            // 流转信息ToolStripMenuItem
            // 
            this.流转信息ToolStripMenuItem.Name = "流转信息ToolStripMenuItem";
            this.流转信息ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.流转信息ToolStripMenuItem.Text = "流转信息";
            this.流转信息ToolStripMenuItem.Click += new System.EventHandler(this.流转信息ToolStripMenuItem_Click);
            // 
            // toolStripSeparator02
            // 
            this.toolStripSeparator02.Name = "toolStripSeparator02";
            this.toolStripSeparator02.Size = new System.Drawing.Size(121, 6);
            // 
            // 撤回ToolStripMenuItem
            // 
            this.撤回ToolStripMenuItem.Name = "撤回ToolStripMenuItem";
            this.撤回ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.撤回ToolStripMenuItem.Text = "撤回";
            this.撤回ToolStripMenuItem.Visible = false;
            this.撤回ToolStripMenuItem.Click += new System.EventHandler(this.撤回ToolStripMenuItem_Click);
            // 
            // 接收ToolStripMenuItem
            // 
            this.接收ToolStripMenuItem.Name = "接收ToolStripMenuItem";
            this.接收ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.接收ToolStripMenuItem.Text = "接收";
            this.接收ToolStripMenuItem.Visible = false;
            this.接收ToolStripMenuItem.Click += new System.EventHandler(this.接收ToolStripMenuItem_Click);
            // 
            // 拒收ToolStripMenuItem
            // 
            this.拒收ToolStripMenuItem.Name = "拒收ToolStripMenuItem";
            this.拒收ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.拒收ToolStripMenuItem.Text = "拒收";
            this.拒收ToolStripMenuItem.Visible = false;
            this.拒收ToolStripMenuItem.Click += new System.EventHandler(this.拒收ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除ToolStripMenuItem.Image")));
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 恢复ToolStripMenuItem
            // 
            this.恢复ToolStripMenuItem.Name = "恢复ToolStripMenuItem";
            this.恢复ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.恢复ToolStripMenuItem.Text = "恢复";
            this.恢复ToolStripMenuItem.Visible = false;
            this.恢复ToolStripMenuItem.Click += new System.EventHandler(this.恢复ToolStripMenuItem_Click);
            // 
            // 彻底删除ToolStripMenuItem
            // 
            this.彻底删除ToolStripMenuItem.Name = "彻底删除ToolStripMenuItem";
            this.彻底删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.彻底删除ToolStripMenuItem.Text = "彻底删除";
            this.彻底删除ToolStripMenuItem.Visible = false;
            this.彻底删除ToolStripMenuItem.Click += new System.EventHandler(this.彻底删除ToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "close.png");
            // 
            // UcWorkEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Name = "UcWorkEdit";
            this.Size = new System.Drawing.Size(404, 636);
            this.Load += new System.EventHandler(this.UcWorkEdit_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelWorkInfo.ResumeLayout(false);
            this.panelWorkCommentList.ResumeLayout(false);
            this.panelCommentHead.ResumeLayout(false);
            this.panelCommentHead.PerformLayout();
            this.panelWorkAttachList.ResumeLayout(false);
            this.panelAttachHead.ResumeLayout(false);
            this.panelAttachHead.PerformLayout();
            this.panelWorkChildList.ResumeLayout(false);
            this.panelWorkBottom.ResumeLayout(false);
            this.panelCommentText.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.contextMenuWork.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#region 布局
		public delegate void WorkEditDelegate(string type,System.Collections.Generic.Dictionary<string,string> workData);
		#endregion
		#region 子元素
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panelWorkInfo;
		private System.Windows.Forms.Panel panelWorkCommentList;
		private System.Windows.Forms.Panel panelCommentList;
		private System.Windows.Forms.Panel panelCommentHead;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panelWorkAttachList;
		private System.Windows.Forms.Panel panelAttachList;
		private System.Windows.Forms.Panel panelAttachHead;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panelWorkTagList;
		private System.Windows.Forms.Panel panelWorkChildList;
		private JsmTreeList.ListContentView lstViewChildWorkList;
		private System.Windows.Forms.Panel panelWorkBottom;
		private System.Windows.Forms.Panel panelCommentText;
		private JsmPublicControl.JsmTextBox txtComment;
		private System.Windows.Forms.Panel panel26;
		private System.Windows.Forms.Panel panel19;
		private JsmPublicControl.JsmButton btnComment;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.TextBox txtWorkListTitle;
		private System.Windows.Forms.Panel panel24;
		private System.Windows.Forms.Panel panel21;
		private JsmPublicControl.JsmButton btnAddChildWork;
		private System.Windows.Forms.Panel panel20;
		private JsmPublicControl.SeparateBox separateBox2;
		private JsmPublicControl.SeparateBox separateBox1;
		private System.Windows.Forms.Panel panel17;
		private JsmPublicControl.JsmButton btnWorkContext;
		private JsmPublicControl.JsmDatePicker dtWorkDay;
		private JsmPublicControl.DropDownListView dplistWorkListImport;
		private JsmPublicControl.DropDownListView dpListFinishState;
		private System.Windows.Forms.ContextMenuStrip contextMenuWork;
		private System.Windows.Forms.ToolStripMenuItem 附件ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 标签ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator01;
		private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 流转信息ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator02;
		private System.Windows.Forms.ToolStripMenuItem 发送ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 撤回ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 接收ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 拒收ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ImageList imageList3;
		private System.Windows.Forms.ToolStripMenuItem 恢复ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 彻底删除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 分类ToolStripMenuItem;
		private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label1;
		#endregion
	}
}
