namespace SolraTro
{
    partial class FrmAddChildProject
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddChildProject));
            this.lnkEditPerson = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lstPerson = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtXMName = new System.Windows.Forms.TextBox();
            this.panelColorButton = new System.Windows.Forms.Panel();
            this.jsmButton14 = new JsmPublicControl.JsmButton();
            this.jsmButton12 = new JsmPublicControl.JsmButton();
            this.jsmButton8 = new JsmPublicControl.JsmButton();
            this.jsmButton4 = new JsmPublicControl.JsmButton();
            this.jsmButton11 = new JsmPublicControl.JsmButton();
            this.jsmButton7 = new JsmPublicControl.JsmButton();
            this.jsmButton13 = new JsmPublicControl.JsmButton();
            this.jsmButton2 = new JsmPublicControl.JsmButton();
            this.jsmButton10 = new JsmPublicControl.JsmButton();
            this.jsmButton6 = new JsmPublicControl.JsmButton();
            this.jsmButton3 = new JsmPublicControl.JsmButton();
            this.jsmButton9 = new JsmPublicControl.JsmButton();
            this.jsmButton5 = new JsmPublicControl.JsmButton();
            this.jsmButton1 = new JsmPublicControl.JsmButton();
            this.jsmButton0 = new JsmPublicControl.JsmButton();
            this.panelColorButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // lnkEditPerson
            // 
            this.lnkEditPerson.ActiveLinkColor = System.Drawing.Color.Blue;
            this.lnkEditPerson.AutoSize = true;
            this.lnkEditPerson.Location = new System.Drawing.Point(278, 162);
            this.lnkEditPerson.Name = "lnkEditPerson";
            this.lnkEditPerson.Size = new System.Drawing.Size(29, 12);
            this.lnkEditPerson.TabIndex = 48;
            this.lnkEditPerson.TabStop = true;
            this.lnkEditPerson.Text = "编辑";
            this.lnkEditPerson.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEditPerson_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(428, 302);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(101, 23);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "退  出";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(302, 302);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(109, 23);
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "创  建";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lstPerson
            // 
            this.lstPerson.FormattingEnabled = true;
            this.lstPerson.ItemHeight = 12;
            this.lstPerson.Location = new System.Drawing.Point(106, 162);
            this.lstPerson.Name = "lstPerson";
            this.lstPerson.Size = new System.Drawing.Size(166, 76);
            this.lstPerson.TabIndex = 47;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(47, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 45;
            this.label6.Text = "负责人：";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(106, 123);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.ReadOnly = true;
            this.tbUserName.Size = new System.Drawing.Size(166, 21);
            this.tbUserName.TabIndex = 46;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(235, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(35, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 44;
            this.label5.Text = "起止时间：";
            // 
            // dtStart
            // 
            this.dtStart.Location = new System.Drawing.Point(106, 80);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(118, 21);
            this.dtStart.TabIndex = 35;
            // 
            // dtEnd
            // 
            this.dtEnd.Location = new System.Drawing.Point(257, 80);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(118, 21);
            this.dtEnd.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(35, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 40;
            this.label4.Text = "项目成员：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(35, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 41;
            this.label2.Text = "项目名称：";
            // 
            // txtXMName
            // 
            this.txtXMName.Location = new System.Drawing.Point(106, 37);
            this.txtXMName.Name = "txtXMName";
            this.txtXMName.Size = new System.Drawing.Size(421, 21);
            this.txtXMName.TabIndex = 33;
            // 
            // panelColorButton
            // 
            this.panelColorButton.BackColor = System.Drawing.Color.White;
            this.panelColorButton.Controls.Add(this.jsmButton14);
            this.panelColorButton.Controls.Add(this.jsmButton12);
            this.panelColorButton.Controls.Add(this.jsmButton8);
            this.panelColorButton.Controls.Add(this.jsmButton4);
            this.panelColorButton.Controls.Add(this.jsmButton11);
            this.panelColorButton.Controls.Add(this.jsmButton7);
            this.panelColorButton.Controls.Add(this.jsmButton13);
            this.panelColorButton.Controls.Add(this.jsmButton2);
            this.panelColorButton.Controls.Add(this.jsmButton10);
            this.panelColorButton.Controls.Add(this.jsmButton6);
            this.panelColorButton.Controls.Add(this.jsmButton3);
            this.panelColorButton.Controls.Add(this.jsmButton9);
            this.panelColorButton.Controls.Add(this.jsmButton5);
            this.panelColorButton.Controls.Add(this.jsmButton1);
            this.panelColorButton.Controls.Add(this.jsmButton0);
            this.panelColorButton.Location = new System.Drawing.Point(37, 244);
            this.panelColorButton.Name = "panelColorButton";
            this.panelColorButton.Size = new System.Drawing.Size(490, 38);
            this.panelColorButton.TabIndex = 50;
            // 
            // jsmButton14
            // 
            this.jsmButton14.BackColor = System.Drawing.Color.White;
            this.jsmButton14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton14.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton14.Colorbutton = false;
            this.jsmButton14.HoverBorder = true;
            this.jsmButton14.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton14.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton14.Image")));
            this.jsmButton14.ImageButton = true;
            this.jsmButton14.Location = new System.Drawing.Point(441, 6);
            this.jsmButton14.Name = "jsmButton14";
            this.jsmButton14.Selected = false;
            this.jsmButton14.SelectedImage = null;
            this.jsmButton14.Size = new System.Drawing.Size(26, 26);
            this.jsmButton14.StrechImage = false;
            this.jsmButton14.TabIndex = 49;
            this.jsmButton14.Tag = "14";
            this.jsmButton14.Text = "jsm button";
            this.jsmButton14.Tip = "";
            // 
            // jsmButton12
            // 
            this.jsmButton12.BackColor = System.Drawing.Color.White;
            this.jsmButton12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton12.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton12.Colorbutton = false;
            this.jsmButton12.HoverBorder = true;
            this.jsmButton12.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton12.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton12.Image")));
            this.jsmButton12.ImageButton = true;
            this.jsmButton12.Location = new System.Drawing.Point(379, 6);
            this.jsmButton12.Name = "jsmButton12";
            this.jsmButton12.Selected = false;
            this.jsmButton12.SelectedImage = null;
            this.jsmButton12.Size = new System.Drawing.Size(26, 26);
            this.jsmButton12.StrechImage = false;
            this.jsmButton12.TabIndex = 49;
            this.jsmButton12.Tag = "12";
            this.jsmButton12.Text = "jsm button";
            this.jsmButton12.Tip = "";
            // 
            // jsmButton8
            // 
            this.jsmButton8.BackColor = System.Drawing.Color.White;
            this.jsmButton8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton8.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton8.Colorbutton = false;
            this.jsmButton8.HoverBorder = true;
            this.jsmButton8.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton8.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton8.Image")));
            this.jsmButton8.ImageButton = true;
            this.jsmButton8.Location = new System.Drawing.Point(255, 6);
            this.jsmButton8.Name = "jsmButton8";
            this.jsmButton8.Selected = false;
            this.jsmButton8.SelectedImage = null;
            this.jsmButton8.Size = new System.Drawing.Size(26, 26);
            this.jsmButton8.StrechImage = false;
            this.jsmButton8.TabIndex = 49;
            this.jsmButton8.Tag = "8";
            this.jsmButton8.Text = "jsm button";
            this.jsmButton8.Tip = "";
            // 
            // jsmButton4
            // 
            this.jsmButton4.BackColor = System.Drawing.Color.White;
            this.jsmButton4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton4.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton4.Colorbutton = false;
            this.jsmButton4.HoverBorder = true;
            this.jsmButton4.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton4.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton4.Image")));
            this.jsmButton4.ImageButton = true;
            this.jsmButton4.Location = new System.Drawing.Point(131, 6);
            this.jsmButton4.Name = "jsmButton4";
            this.jsmButton4.Selected = false;
            this.jsmButton4.SelectedImage = null;
            this.jsmButton4.Size = new System.Drawing.Size(26, 26);
            this.jsmButton4.StrechImage = false;
            this.jsmButton4.TabIndex = 49;
            this.jsmButton4.Tag = "4";
            this.jsmButton4.Text = "jsm button";
            this.jsmButton4.Tip = "";
            // 
            // jsmButton11
            // 
            this.jsmButton11.BackColor = System.Drawing.Color.White;
            this.jsmButton11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton11.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton11.Colorbutton = false;
            this.jsmButton11.HoverBorder = true;
            this.jsmButton11.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton11.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton11.Image")));
            this.jsmButton11.ImageButton = true;
            this.jsmButton11.Location = new System.Drawing.Point(317, 6);
            this.jsmButton11.Name = "jsmButton11";
            this.jsmButton11.Selected = false;
            this.jsmButton11.SelectedImage = null;
            this.jsmButton11.Size = new System.Drawing.Size(26, 26);
            this.jsmButton11.StrechImage = false;
            this.jsmButton11.TabIndex = 49;
            this.jsmButton11.Tag = "10";
            this.jsmButton11.Text = "jsm button";
            this.jsmButton11.Tip = "";
            // 
            // jsmButton7
            // 
            this.jsmButton7.BackColor = System.Drawing.Color.White;
            this.jsmButton7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton7.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton7.Colorbutton = false;
            this.jsmButton7.HoverBorder = true;
            this.jsmButton7.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton7.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton7.Image")));
            this.jsmButton7.ImageButton = true;
            this.jsmButton7.Location = new System.Drawing.Point(193, 6);
            this.jsmButton7.Name = "jsmButton7";
            this.jsmButton7.Selected = false;
            this.jsmButton7.SelectedImage = null;
            this.jsmButton7.Size = new System.Drawing.Size(26, 26);
            this.jsmButton7.StrechImage = false;
            this.jsmButton7.TabIndex = 49;
            this.jsmButton7.Tag = "6";
            this.jsmButton7.Text = "jsm button";
            this.jsmButton7.Tip = "";
            // 
            // jsmButton13
            // 
            this.jsmButton13.BackColor = System.Drawing.Color.White;
            this.jsmButton13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton13.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton13.Colorbutton = false;
            this.jsmButton13.HoverBorder = true;
            this.jsmButton13.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton13.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton13.Image")));
            this.jsmButton13.ImageButton = true;
            this.jsmButton13.Location = new System.Drawing.Point(410, 6);
            this.jsmButton13.Name = "jsmButton13";
            this.jsmButton13.Selected = false;
            this.jsmButton13.SelectedImage = null;
            this.jsmButton13.Size = new System.Drawing.Size(26, 26);
            this.jsmButton13.StrechImage = false;
            this.jsmButton13.TabIndex = 49;
            this.jsmButton13.Tag = "13";
            this.jsmButton13.Text = "jsm button";
            this.jsmButton13.Tip = "";
            // 
            // jsmButton2
            // 
            this.jsmButton2.BackColor = System.Drawing.Color.White;
            this.jsmButton2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton2.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton2.Colorbutton = false;
            this.jsmButton2.HoverBorder = true;
            this.jsmButton2.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton2.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton2.Image")));
            this.jsmButton2.ImageButton = true;
            this.jsmButton2.Location = new System.Drawing.Point(69, 6);
            this.jsmButton2.Name = "jsmButton2";
            this.jsmButton2.Selected = false;
            this.jsmButton2.SelectedImage = null;
            this.jsmButton2.Size = new System.Drawing.Size(26, 26);
            this.jsmButton2.StrechImage = false;
            this.jsmButton2.TabIndex = 49;
            this.jsmButton2.Tag = "2";
            this.jsmButton2.Text = "jsm button";
            this.jsmButton2.Tip = "";
            // 
            // jsmButton10
            // 
            this.jsmButton10.BackColor = System.Drawing.Color.White;
            this.jsmButton10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton10.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton10.Colorbutton = false;
            this.jsmButton10.HoverBorder = true;
            this.jsmButton10.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton10.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton10.Image")));
            this.jsmButton10.ImageButton = true;
            this.jsmButton10.Location = new System.Drawing.Point(348, 6);
            this.jsmButton10.Name = "jsmButton10";
            this.jsmButton10.Selected = false;
            this.jsmButton10.SelectedImage = null;
            this.jsmButton10.Size = new System.Drawing.Size(26, 26);
            this.jsmButton10.StrechImage = false;
            this.jsmButton10.TabIndex = 49;
            this.jsmButton10.Tag = "11";
            this.jsmButton10.Text = "jsm button";
            this.jsmButton10.Tip = "";
            // 
            // jsmButton6
            // 
            this.jsmButton6.BackColor = System.Drawing.Color.White;
            this.jsmButton6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton6.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton6.Colorbutton = false;
            this.jsmButton6.HoverBorder = true;
            this.jsmButton6.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton6.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton6.Image")));
            this.jsmButton6.ImageButton = true;
            this.jsmButton6.Location = new System.Drawing.Point(224, 6);
            this.jsmButton6.Name = "jsmButton6";
            this.jsmButton6.Selected = false;
            this.jsmButton6.SelectedImage = null;
            this.jsmButton6.Size = new System.Drawing.Size(26, 26);
            this.jsmButton6.StrechImage = false;
            this.jsmButton6.TabIndex = 49;
            this.jsmButton6.Tag = "7";
            this.jsmButton6.Text = "jsm button";
            this.jsmButton6.Tip = "";
            // 
            // jsmButton3
            // 
            this.jsmButton3.BackColor = System.Drawing.Color.White;
            this.jsmButton3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton3.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton3.Colorbutton = false;
            this.jsmButton3.HoverBorder = true;
            this.jsmButton3.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton3.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton3.Image")));
            this.jsmButton3.ImageButton = true;
            this.jsmButton3.Location = new System.Drawing.Point(100, 6);
            this.jsmButton3.Name = "jsmButton3";
            this.jsmButton3.Selected = false;
            this.jsmButton3.SelectedImage = null;
            this.jsmButton3.Size = new System.Drawing.Size(26, 26);
            this.jsmButton3.StrechImage = false;
            this.jsmButton3.TabIndex = 49;
            this.jsmButton3.Tag = "3";
            this.jsmButton3.Text = "jsm button";
            this.jsmButton3.Tip = "";
            // 
            // jsmButton9
            // 
            this.jsmButton9.BackColor = System.Drawing.Color.White;
            this.jsmButton9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton9.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton9.Colorbutton = false;
            this.jsmButton9.HoverBorder = true;
            this.jsmButton9.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton9.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton9.Image")));
            this.jsmButton9.ImageButton = true;
            this.jsmButton9.Location = new System.Drawing.Point(286, 6);
            this.jsmButton9.Name = "jsmButton9";
            this.jsmButton9.Selected = false;
            this.jsmButton9.SelectedImage = null;
            this.jsmButton9.Size = new System.Drawing.Size(26, 26);
            this.jsmButton9.StrechImage = false;
            this.jsmButton9.TabIndex = 49;
            this.jsmButton9.Tag = "9";
            this.jsmButton9.Text = "jsm button";
            this.jsmButton9.Tip = "";
            // 
            // jsmButton5
            // 
            this.jsmButton5.BackColor = System.Drawing.Color.White;
            this.jsmButton5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton5.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton5.Colorbutton = false;
            this.jsmButton5.HoverBorder = true;
            this.jsmButton5.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton5.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton5.Image")));
            this.jsmButton5.ImageButton = true;
            this.jsmButton5.Location = new System.Drawing.Point(162, 6);
            this.jsmButton5.Name = "jsmButton5";
            this.jsmButton5.Selected = false;
            this.jsmButton5.SelectedImage = null;
            this.jsmButton5.Size = new System.Drawing.Size(26, 26);
            this.jsmButton5.StrechImage = false;
            this.jsmButton5.TabIndex = 49;
            this.jsmButton5.Tag = "5";
            this.jsmButton5.Text = "jsm button";
            this.jsmButton5.Tip = "";
            // 
            // jsmButton1
            // 
            this.jsmButton1.BackColor = System.Drawing.Color.White;
            this.jsmButton1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton1.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton1.Colorbutton = false;
            this.jsmButton1.HoverBorder = true;
            this.jsmButton1.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton1.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton1.Image")));
            this.jsmButton1.ImageButton = true;
            this.jsmButton1.Location = new System.Drawing.Point(38, 6);
            this.jsmButton1.Name = "jsmButton1";
            this.jsmButton1.Selected = false;
            this.jsmButton1.SelectedImage = null;
            this.jsmButton1.Size = new System.Drawing.Size(26, 26);
            this.jsmButton1.StrechImage = false;
            this.jsmButton1.TabIndex = 49;
            this.jsmButton1.Tag = "1";
            this.jsmButton1.Text = "jsm button";
            this.jsmButton1.Tip = "";
            // 
            // jsmButton0
            // 
            this.jsmButton0.BackColor = System.Drawing.Color.White;
            this.jsmButton0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jsmButton0.ButtonColor = System.Drawing.SystemColors.Control;
            this.jsmButton0.Colorbutton = false;
            this.jsmButton0.HoverBorder = true;
            this.jsmButton0.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.jsmButton0.Image = ((System.Drawing.Image)(resources.GetObject("jsmButton0.Image")));
            this.jsmButton0.ImageButton = true;
            this.jsmButton0.Location = new System.Drawing.Point(7, 6);
            this.jsmButton0.Name = "jsmButton0";
            this.jsmButton0.Selected = true;
            this.jsmButton0.SelectedImage = null;
            this.jsmButton0.Size = new System.Drawing.Size(26, 26);
            this.jsmButton0.StrechImage = false;
            this.jsmButton0.TabIndex = 49;
            this.jsmButton0.Tag = "0";
            this.jsmButton0.Text = "jsm button";
            this.jsmButton0.Tip = "";
            // 
            // FrmAddChildProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 350);
            this.Controls.Add(this.panelColorButton);
            this.Controls.Add(this.lnkEditPerson);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lstPerson);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtXMName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmAddChildProject";
            this.Text = "添加项目";
            this.Load += new System.EventHandler(this.FrmAddChildProject_Load);
            this.panelColorButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel lnkEditPerson;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListBox lstPerson;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker dtStart;
        public System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtXMName;
        private JsmPublicControl.JsmButton jsmButton0;
        private System.Windows.Forms.Panel panelColorButton;
        private JsmPublicControl.JsmButton jsmButton14;
        private JsmPublicControl.JsmButton jsmButton12;
        private JsmPublicControl.JsmButton jsmButton8;
        private JsmPublicControl.JsmButton jsmButton4;
        private JsmPublicControl.JsmButton jsmButton11;
        private JsmPublicControl.JsmButton jsmButton7;
        private JsmPublicControl.JsmButton jsmButton13;
        private JsmPublicControl.JsmButton jsmButton2;
        private JsmPublicControl.JsmButton jsmButton10;
        private JsmPublicControl.JsmButton jsmButton6;
        private JsmPublicControl.JsmButton jsmButton3;
        private JsmPublicControl.JsmButton jsmButton9;
        private JsmPublicControl.JsmButton jsmButton5;
        private JsmPublicControl.JsmButton jsmButton1;
    }
}
