namespace SolraTro.Phone
{
    partial class UcPhoneThing
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPhoneThing));
            JsmPublicControl.DropDownListItem dropDownListItem1 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem2 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem3 = new JsmPublicControl.DropDownListItem();
            JsmPublicControl.DropDownListItem dropDownListItem4 = new JsmPublicControl.DropDownListItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelList = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnAfterDay1 = new JsmPublicControl.JsmButton();
            this.btnSync = new JsmPublicControl.JsmButton();
            this.btnPreDay1 = new JsmPublicControl.JsmButton();
            this.lblTypeName = new System.Windows.Forms.Label();
            this.dtDateType = new JsmPublicControl.JsmDatePicker();
            this.lblProcess = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnActionForward = new JsmPublicControl.JsmButton();
            this.btnType = new JsmPublicControl.JsmButton();
            this.dpListSort = new JsmPublicControl.DropDownListView();
            this.btnRecycle = new JsmPublicControl.JsmButton();
            this.btnCollection = new JsmPublicControl.JsmButton();
            this.btnAssign = new JsmPublicControl.JsmButton();
            this.btnToday = new JsmPublicControl.JsmButton();
            this.btnForgion = new JsmPublicControl.JsmButton();
            this.btnActionBack = new JsmPublicControl.JsmButton();
            this.btnTag = new JsmPublicControl.JsmButton();
            this.progressBarSync = new System.Windows.Forms.ProgressBar();
            this.separateBox2 = new JsmPublicControl.SeparateBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑事务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelList);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(539, 575);
            this.panel1.TabIndex = 1;
            // 
            // panelList
            // 
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Location = new System.Drawing.Point(0, 87);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(539, 448);
            this.panelList.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 535);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(539, 40);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.progressBarSync);
            this.panel2.Controls.Add(this.separateBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(539, 87);
            this.panel2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel5.Controls.Add(this.btnAfterDay1);
            this.panel5.Controls.Add(this.btnSync);
            this.panel5.Controls.Add(this.btnPreDay1);
            this.panel5.Controls.Add(this.lblTypeName);
            this.panel5.Controls.Add(this.dtDateType);
            this.panel5.Controls.Add(this.lblProcess);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 40);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(539, 31);
            this.panel5.TabIndex = 9;
            // 
            // btnAfterDay1
            // 
            this.btnAfterDay1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnAfterDay1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnAfterDay1.ButtonColor = System.Drawing.Color.White;
            this.btnAfterDay1.Colorbutton = false;
            this.btnAfterDay1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAfterDay1.HoverBorder = true;
            this.btnAfterDay1.HoverColor = System.Drawing.Color.LightGray;
            this.btnAfterDay1.Image = null;
            this.btnAfterDay1.ImageButton = true;
            this.btnAfterDay1.ImageTextButton = false;
            this.btnAfterDay1.Location = new System.Drawing.Point(258, 3);
            this.btnAfterDay1.Name = "btnAfterDay1";
            this.btnAfterDay1.Selected = false;
            this.btnAfterDay1.SelectedImage = null;
            this.btnAfterDay1.Size = new System.Drawing.Size(24, 24);
            this.btnAfterDay1.StrechImage = false;
            this.btnAfterDay1.TabIndex = 6;
            this.btnAfterDay1.Text = ">";
            this.btnAfterDay1.Tip = "后一天";
            this.btnAfterDay1.Click += new System.EventHandler(this.btnAfterDay1_Click);
            // 
            // btnSync
            // 
            this.btnSync.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnSync.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSync.ButtonColor = System.Drawing.Color.White;
            this.btnSync.Colorbutton = false;
            this.btnSync.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSync.HoverBorder = true;
            this.btnSync.HoverColor = System.Drawing.Color.LightGray;
            this.btnSync.Image = ((System.Drawing.Image)(resources.GetObject("btnSync.Image")));
            this.btnSync.ImageButton = false;
            this.btnSync.ImageTextButton = false;
            this.btnSync.Location = new System.Drawing.Point(7, 3);
            this.btnSync.Name = "btnSync";
            this.btnSync.Selected = false;
            this.btnSync.SelectedImage = null;
            this.btnSync.Size = new System.Drawing.Size(61, 24);
            this.btnSync.StrechImage = false;
            this.btnSync.TabIndex = 5;
            this.btnSync.Text = "同步";
            this.btnSync.Tip = "";
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnPreDay1
            // 
            this.btnPreDay1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnPreDay1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnPreDay1.ButtonColor = System.Drawing.Color.White;
            this.btnPreDay1.Colorbutton = false;
            this.btnPreDay1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreDay1.HoverBorder = true;
            this.btnPreDay1.HoverColor = System.Drawing.Color.LightGray;
            this.btnPreDay1.Image = null;
            this.btnPreDay1.ImageButton = true;
            this.btnPreDay1.ImageTextButton = false;
            this.btnPreDay1.Location = new System.Drawing.Point(166, 3);
            this.btnPreDay1.Name = "btnPreDay1";
            this.btnPreDay1.Selected = false;
            this.btnPreDay1.SelectedImage = null;
            this.btnPreDay1.Size = new System.Drawing.Size(24, 24);
            this.btnPreDay1.StrechImage = false;
            this.btnPreDay1.TabIndex = 6;
            this.btnPreDay1.Text = "<";
            this.btnPreDay1.Tip = "前一天";
            this.btnPreDay1.Click += new System.EventHandler(this.btnPreDay1_Click);
            // 
            // lblTypeName
            // 
            this.lblTypeName.AutoSize = true;
            this.lblTypeName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTypeName.Location = new System.Drawing.Point(194, 3);
            this.lblTypeName.Name = "lblTypeName";
            this.lblTypeName.Size = new System.Drawing.Size(58, 21);
            this.lblTypeName.TabIndex = 6;
            this.lblTypeName.Text = "收集箱";
            this.lblTypeName.Click += new System.EventHandler(this.lblTypeName_Click);
            // 
            // dtDateType
            // 
            this.dtDateType.AllowResizeDropDown = false;
            this.dtDateType.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dtDateType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtDateType.ControlSize = new System.Drawing.Size(1, 1);
            this.dtDateType.DropDownControl = null;
            this.dtDateType.DropDownSizeMode = JsmPublicControl.SizeMode.Control;
            this.dtDateType.DropSize = new System.Drawing.Size(120, 60);
            this.dtDateType.EmptyText = "设置日期";
            this.dtDateType.EmptyValue = false;
            this.dtDateType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtDateType.ForeColor = System.Drawing.Color.DimGray;
            this.dtDateType.HeaderColor = System.Drawing.Color.White;
            this.dtDateType.HeaderMenu = null;
            this.dtDateType.ItemMenu = null;
            this.dtDateType.Location = new System.Drawing.Point(130, 6);
            this.dtDateType.MultiSelectMode = JsmPublicControl.Base.MultiSelectMode.Single;
            this.dtDateType.Name = "dtDateType";
            this.dtDateType.RowSelectColor = System.Drawing.SystemColors.Highlight;
            this.dtDateType.RowTrackColor = System.Drawing.Color.WhiteSmoke;
            this.dtDateType.ShowDistance = true;
            this.dtDateType.ShowHour = true;
            this.dtDateType.ShowImage = true;
            this.dtDateType.ShowMonthAndDay = true;
            this.dtDateType.ShowYear = false;
            this.dtDateType.Size = new System.Drawing.Size(31, 20);
            this.dtDateType.SmallImageList = null;
            this.dtDateType.StateImageList = null;
            this.dtDateType.TabIndex = 9;
            this.dtDateType.Text = "jsmDatePicker1";
            this.dtDateType.Value = new System.DateTime(2016, 5, 5, 15, 4, 37, 290);
            this.dtDateType.Visible = false;
            // 
            // lblProcess
            // 
            this.lblProcess.AutoSize = true;
            this.lblProcess.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProcess.ForeColor = System.Drawing.Color.DimGray;
            this.lblProcess.Location = new System.Drawing.Point(366, 7);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(0, 17);
            this.lblProcess.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.btnActionForward);
            this.panel4.Controls.Add(this.btnType);
            this.panel4.Controls.Add(this.dpListSort);
            this.panel4.Controls.Add(this.btnRecycle);
            this.panel4.Controls.Add(this.btnCollection);
            this.panel4.Controls.Add(this.btnAssign);
            this.panel4.Controls.Add(this.btnToday);
            this.panel4.Controls.Add(this.btnForgion);
            this.panel4.Controls.Add(this.btnActionBack);
            this.panel4.Controls.Add(this.btnTag);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(539, 40);
            this.panel4.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(421, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 36);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnActionForward
            // 
            this.btnActionForward.BackColor = System.Drawing.SystemColors.Control;
            this.btnActionForward.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnActionForward.ButtonColor = System.Drawing.Color.White;
            this.btnActionForward.Colorbutton = false;
            this.btnActionForward.HoverBorder = true;
            this.btnActionForward.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnActionForward.Image = ((System.Drawing.Image)(resources.GetObject("btnActionForward.Image")));
            this.btnActionForward.ImageButton = true;
            this.btnActionForward.ImageTextButton = false;
            this.btnActionForward.Location = new System.Drawing.Point(467, 6);
            this.btnActionForward.Name = "btnActionForward";
            this.btnActionForward.Selected = false;
            this.btnActionForward.SelectedImage = null;
            this.btnActionForward.Size = new System.Drawing.Size(32, 32);
            this.btnActionForward.StrechImage = true;
            this.btnActionForward.TabIndex = 11;
            this.btnActionForward.Text = "后一个操作";
            this.btnActionForward.Tip = "后一个操作";
            this.btnActionForward.Click += new System.EventHandler(this.btnActionForward_Click);
            // 
            // btnType
            // 
            this.btnType.BackColor = System.Drawing.SystemColors.Control;
            this.btnType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnType.ButtonColor = System.Drawing.Color.White;
            this.btnType.Colorbutton = false;
            this.btnType.HoverBorder = true;
            this.btnType.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnType.Image = ((System.Drawing.Image)(resources.GetObject("btnType.Image")));
            this.btnType.ImageButton = true;
            this.btnType.ImageTextButton = false;
            this.btnType.Location = new System.Drawing.Point(9, 4);
            this.btnType.Name = "btnType";
            this.btnType.Selected = false;
            this.btnType.SelectedImage = null;
            this.btnType.Size = new System.Drawing.Size(32, 32);
            this.btnType.StrechImage = true;
            this.btnType.TabIndex = 2;
            this.btnType.Text = "分类";
            this.btnType.Tip = "分类";
            // 
            // dpListSort
            // 
            this.dpListSort.AllowResizeDropDown = false;
            this.dpListSort.BackColor = System.Drawing.Color.White;
            this.dpListSort.ControlSize = new System.Drawing.Size(0, 0);
            this.dpListSort.DropDownborderStyle = JsmPublicControl.DropDownBorderStyle.Single;
            this.dpListSort.DropDownStyle = JsmPublicControl.DropDownBoxStyle.DropDownList;
            this.dpListSort.DropSize = new System.Drawing.Size(110, 100);
            this.dpListSort.Image = ((System.Drawing.Image)(resources.GetObject("dpListSort.Image")));
            dropDownListItem1.Hovered = false;
            dropDownListItem1.Image = null;
            dropDownListItem1.ImageIndex = 3;
            dropDownListItem1.Index = 0;
            dropDownListItem1.Pressed = false;
            dropDownListItem1.Selected = false;
            dropDownListItem1.SubTitle = null;
            dropDownListItem1.Text = "高优先级";
            dropDownListItem1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem1.Value = "3";
            dropDownListItem1.Visible = true;
            dropDownListItem2.Hovered = false;
            dropDownListItem2.Image = null;
            dropDownListItem2.ImageIndex = 2;
            dropDownListItem2.Index = 1;
            dropDownListItem2.Pressed = false;
            dropDownListItem2.Selected = false;
            dropDownListItem2.SubTitle = null;
            dropDownListItem2.Text = "中优先级";
            dropDownListItem2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem2.Value = "2";
            dropDownListItem2.Visible = true;
            dropDownListItem3.Hovered = false;
            dropDownListItem3.Image = null;
            dropDownListItem3.ImageIndex = 1;
            dropDownListItem3.Index = 2;
            dropDownListItem3.Pressed = false;
            dropDownListItem3.Selected = false;
            dropDownListItem3.SubTitle = null;
            dropDownListItem3.Text = "低优先级";
            dropDownListItem3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem3.Value = "1";
            dropDownListItem3.Visible = true;
            dropDownListItem4.Hovered = false;
            dropDownListItem4.Image = null;
            dropDownListItem4.ImageIndex = 0;
            dropDownListItem4.Index = 3;
            dropDownListItem4.Pressed = false;
            dropDownListItem4.Selected = false;
            dropDownListItem4.SubTitle = null;
            dropDownListItem4.Text = "无优先级";
            dropDownListItem4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            dropDownListItem4.Value = "0";
            dropDownListItem4.Visible = true;
            this.dpListSort.Items.AddRange(new JsmPublicControl.DropDownListItem[] {
            dropDownListItem1,
            dropDownListItem2,
            dropDownListItem3,
            dropDownListItem4});
            this.dpListSort.ItemWidth = 68;
            this.dpListSort.Location = new System.Drawing.Point(328, 6);
            this.dpListSort.Name = "dpListSort";
            this.dpListSort.SelectedIndex = -1;
            this.dpListSort.SelectedItem = null;
            this.dpListSort.SelectedValue = "";
            this.dpListSort.SelectedValueSet = "";
            this.dpListSort.ShowDropDownMarker = false;
            this.dpListSort.Size = new System.Drawing.Size(30, 30);
            this.dpListSort.SmallImageList = null;
            this.dpListSort.StateImageList = null;
            this.dpListSort.TabIndex = 6;
            this.dpListSort.Text = "dropDownListView1";
            this.dpListSort.ShowDropDwonChanged += new System.EventHandler(this.dpListSort_ShowDropDwonChanged);
            // 
            // btnRecycle
            // 
            this.btnRecycle.BackColor = System.Drawing.SystemColors.Control;
            this.btnRecycle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnRecycle.ButtonColor = System.Drawing.Color.White;
            this.btnRecycle.Colorbutton = false;
            this.btnRecycle.HoverBorder = true;
            this.btnRecycle.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnRecycle.Image = ((System.Drawing.Image)(resources.GetObject("btnRecycle.Image")));
            this.btnRecycle.ImageButton = true;
            this.btnRecycle.ImageTextButton = false;
            this.btnRecycle.Location = new System.Drawing.Point(379, 4);
            this.btnRecycle.Name = "btnRecycle";
            this.btnRecycle.Selected = false;
            this.btnRecycle.SelectedImage = null;
            this.btnRecycle.Size = new System.Drawing.Size(32, 32);
            this.btnRecycle.StrechImage = true;
            this.btnRecycle.TabIndex = 2;
            this.btnRecycle.Text = "回收站";
            this.btnRecycle.Tip = "回收站";
            // 
            // btnCollection
            // 
            this.btnCollection.BackColor = System.Drawing.SystemColors.Control;
            this.btnCollection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnCollection.ButtonColor = System.Drawing.Color.White;
            this.btnCollection.Colorbutton = false;
            this.btnCollection.HoverBorder = true;
            this.btnCollection.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnCollection.Image = ((System.Drawing.Image)(resources.GetObject("btnCollection.Image")));
            this.btnCollection.ImageButton = true;
            this.btnCollection.ImageTextButton = false;
            this.btnCollection.Location = new System.Drawing.Point(114, 4);
            this.btnCollection.Name = "btnCollection";
            this.btnCollection.Selected = false;
            this.btnCollection.SelectedImage = null;
            this.btnCollection.Size = new System.Drawing.Size(32, 32);
            this.btnCollection.StrechImage = true;
            this.btnCollection.TabIndex = 2;
            this.btnCollection.Text = "收集箱";
            this.btnCollection.Tip = "收集箱";
            // 
            // btnAssign
            // 
            this.btnAssign.BackColor = System.Drawing.SystemColors.Control;
            this.btnAssign.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnAssign.ButtonColor = System.Drawing.Color.White;
            this.btnAssign.Colorbutton = false;
            this.btnAssign.HoverBorder = true;
            this.btnAssign.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnAssign.Image = ((System.Drawing.Image)(resources.GetObject("btnAssign.Image")));
            this.btnAssign.ImageButton = true;
            this.btnAssign.ImageTextButton = false;
            this.btnAssign.Location = new System.Drawing.Point(273, 4);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Selected = false;
            this.btnAssign.SelectedImage = null;
            this.btnAssign.Size = new System.Drawing.Size(32, 32);
            this.btnAssign.StrechImage = true;
            this.btnAssign.TabIndex = 2;
            this.btnAssign.Text = "外派";
            this.btnAssign.Tip = "外派";
            // 
            // btnToday
            // 
            this.btnToday.BackColor = System.Drawing.SystemColors.Control;
            this.btnToday.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnToday.ButtonColor = System.Drawing.Color.White;
            this.btnToday.Colorbutton = false;
            this.btnToday.HoverBorder = true;
            this.btnToday.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnToday.Image = ((System.Drawing.Image)(resources.GetObject("btnToday.Image")));
            this.btnToday.ImageButton = true;
            this.btnToday.ImageTextButton = false;
            this.btnToday.Location = new System.Drawing.Point(220, 4);
            this.btnToday.Name = "btnToday";
            this.btnToday.Selected = false;
            this.btnToday.SelectedImage = null;
            this.btnToday.Size = new System.Drawing.Size(32, 32);
            this.btnToday.StrechImage = true;
            this.btnToday.TabIndex = 2;
            this.btnToday.Text = "今天";
            this.btnToday.Tip = "今天";
            // 
            // btnForgion
            // 
            this.btnForgion.BackColor = System.Drawing.SystemColors.Control;
            this.btnForgion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnForgion.ButtonColor = System.Drawing.Color.White;
            this.btnForgion.Colorbutton = false;
            this.btnForgion.HoverBorder = true;
            this.btnForgion.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnForgion.Image = ((System.Drawing.Image)(resources.GetObject("btnForgion.Image")));
            this.btnForgion.ImageButton = true;
            this.btnForgion.ImageTextButton = false;
            this.btnForgion.Location = new System.Drawing.Point(167, 4);
            this.btnForgion.Name = "btnForgion";
            this.btnForgion.Selected = false;
            this.btnForgion.SelectedImage = null;
            this.btnForgion.Size = new System.Drawing.Size(32, 32);
            this.btnForgion.StrechImage = true;
            this.btnForgion.TabIndex = 2;
            this.btnForgion.Text = "外来";
            this.btnForgion.Tip = "外来";
            // 
            // btnActionBack
            // 
            this.btnActionBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnActionBack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnActionBack.ButtonColor = System.Drawing.Color.White;
            this.btnActionBack.Colorbutton = false;
            this.btnActionBack.HoverBorder = true;
            this.btnActionBack.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnActionBack.Image = ((System.Drawing.Image)(resources.GetObject("btnActionBack.Image")));
            this.btnActionBack.ImageButton = true;
            this.btnActionBack.ImageTextButton = false;
            this.btnActionBack.Location = new System.Drawing.Point(429, 6);
            this.btnActionBack.Name = "btnActionBack";
            this.btnActionBack.Selected = false;
            this.btnActionBack.SelectedImage = null;
            this.btnActionBack.Size = new System.Drawing.Size(32, 32);
            this.btnActionBack.StrechImage = true;
            this.btnActionBack.TabIndex = 10;
            this.btnActionBack.Text = "前一个操作";
            this.btnActionBack.Tip = "前一个操作";
            this.btnActionBack.Click += new System.EventHandler(this.btnActionBack_Click);
            // 
            // btnTag
            // 
            this.btnTag.BackColor = System.Drawing.SystemColors.Control;
            this.btnTag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnTag.ButtonColor = System.Drawing.Color.White;
            this.btnTag.Colorbutton = false;
            this.btnTag.HoverBorder = true;
            this.btnTag.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnTag.Image = ((System.Drawing.Image)(resources.GetObject("btnTag.Image")));
            this.btnTag.ImageButton = true;
            this.btnTag.ImageTextButton = false;
            this.btnTag.Location = new System.Drawing.Point(47, 4);
            this.btnTag.Name = "btnTag";
            this.btnTag.Selected = false;
            this.btnTag.SelectedImage = null;
            this.btnTag.Size = new System.Drawing.Size(32, 32);
            this.btnTag.StrechImage = true;
            this.btnTag.TabIndex = 2;
            this.btnTag.Text = "标签";
            this.btnTag.Tip = "标签";
            // 
            // progressBarSync
            // 
            this.progressBarSync.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.progressBarSync.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarSync.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.progressBarSync.Location = new System.Drawing.Point(0, 71);
            this.progressBarSync.Name = "progressBarSync";
            this.progressBarSync.Size = new System.Drawing.Size(539, 6);
            this.progressBarSync.TabIndex = 7;
            this.progressBarSync.Visible = false;
            // 
            // separateBox2
            // 
            this.separateBox2.BackColor = System.Drawing.Color.White;
            this.separateBox2.BorderColor = System.Drawing.Color.LightGray;
            this.separateBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.separateBox2.Location = new System.Drawing.Point(0, 77);
            this.separateBox2.Name = "separateBox2";
            this.separateBox2.Size = new System.Drawing.Size(539, 10);
            this.separateBox2.TabIndex = 4;
            this.separateBox2.Text = "separateBox2";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑事务ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // 编辑事务ToolStripMenuItem
            // 
            this.编辑事务ToolStripMenuItem.Name = "编辑事务ToolStripMenuItem";
            this.编辑事务ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.编辑事务ToolStripMenuItem.Text = "编辑";
            this.编辑事务ToolStripMenuItem.Click += new System.EventHandler(this.编辑事务ToolStripMenuItem_Click);
            // 
            // UcPhoneThing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UcPhoneThing";
            this.Size = new System.Drawing.Size(539, 575);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private JsmPublicControl.SeparateBox separateBox2;
        private JsmPublicControl.JsmButton btnRecycle;
        private JsmPublicControl.JsmButton btnAssign;
        private JsmPublicControl.JsmButton btnToday;
        private JsmPublicControl.JsmButton btnTag;
        private JsmPublicControl.JsmButton btnType;
        private JsmPublicControl.JsmButton btnForgion;
        private JsmPublicControl.JsmButton btnCollection;
        private JsmPublicControl.DropDownListView dpListSort;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 编辑事务ToolStripMenuItem;
        private JsmPublicControl.JsmButton btnSync;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.ProgressBar progressBarSync;
        private JsmPublicControl.JsmButton btnAfterDay1;
        private JsmPublicControl.JsmButton btnPreDay1;
        private System.Windows.Forms.Label lblTypeName;
        private JsmPublicControl.JsmDatePicker dtDateType;
        private JsmPublicControl.JsmButton btnActionForward;
        private JsmPublicControl.JsmButton btnActionBack;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
    }
}
