namespace SolraTro
{
	partial class UcDateTimeView
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		public JsmPublicControl.JsmDateTimeView dtViewSelect;
		public JsmPublicControl.JsmButton btnClear;
		public JsmPublicControl.JsmButton btnOK;
		private JsmPublicControl.JsmButton btnSetHour;
		private JsmPublicControl.SeparateBox separateBox1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelHourType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panelHour;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panelMinute;
		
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
			if (disposing && components != null) {
				components.Dispose();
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.separateBox1 = new JsmPublicControl.SeparateBox();
			this.btnSetHour = new JsmPublicControl.JsmButton();
			this.btnClear = new JsmPublicControl.JsmButton();
			this.btnOK = new JsmPublicControl.JsmButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.dtViewSelect = new JsmPublicControl.JsmDateTimeView();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panelHourType = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelHour = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.panelMinute = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(257, 355);
			this.panel1.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Controls.Add(this.separateBox1);
			this.panel3.Controls.Add(this.btnSetHour);
			this.panel3.Controls.Add(this.btnClear);
			this.panel3.Controls.Add(this.btnOK);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 258);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(257, 97);
			this.panel3.TabIndex = 1;
			// 
			// separateBox1
			// 
			this.separateBox1.BorderColor = System.Drawing.Color.Gray;
			this.separateBox1.Location = new System.Drawing.Point(14, 5);
			this.separateBox1.Name = "separateBox1";
			this.separateBox1.Size = new System.Drawing.Size(227, 10);
			this.separateBox1.TabIndex = 1;
			this.separateBox1.Text = "separateBox1";
			// 
			// btnSetHour
			// 
			this.btnSetHour.BackColor = System.Drawing.Color.White;
			this.btnSetHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnSetHour.ButtonColor = System.Drawing.Color.White;
			this.btnSetHour.Colorbutton = false;
			this.btnSetHour.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSetHour.ForeColor = System.Drawing.Color.Black;
			this.btnSetHour.HoverBorder = true;
			this.btnSetHour.HoverColor = System.Drawing.Color.CornflowerBlue;
			this.btnSetHour.Image = null;
			this.btnSetHour.ImageButton = false;
			this.btnSetHour.Location = new System.Drawing.Point(28, 22);
			this.btnSetHour.Name = "btnSetHour";
			this.btnSetHour.Selected = false;
			this.btnSetHour.SelectedImage = null;
			this.btnSetHour.Size = new System.Drawing.Size(199, 28);
			this.btnSetHour.StrechImage = false;
			this.btnSetHour.TabIndex = 0;
			this.btnSetHour.Text = "设置时分";
			this.btnSetHour.Tip = "";
			this.btnSetHour.Click += new System.EventHandler(this.btnSetHour_Click);
			// 
			// btnClear
			// 
			this.btnClear.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnClear.ButtonColor = System.Drawing.Color.White;
			this.btnClear.Colorbutton = false;
			this.btnClear.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnClear.ForeColor = System.Drawing.Color.Black;
			this.btnClear.HoverBorder = true;
			this.btnClear.HoverColor = System.Drawing.Color.CornflowerBlue;
			this.btnClear.Image = null;
			this.btnClear.ImageButton = false;
			this.btnClear.Location = new System.Drawing.Point(28, 58);
			this.btnClear.Name = "btnClear";
			this.btnClear.Selected = false;
			this.btnClear.SelectedImage = null;
			this.btnClear.Size = new System.Drawing.Size(87, 28);
			this.btnClear.StrechImage = false;
			this.btnClear.TabIndex = 0;
			this.btnClear.Text = "清除";
			this.btnClear.Tip = "";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.CornflowerBlue;
			this.btnOK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnOK.ButtonColor = System.Drawing.Color.White;
			this.btnOK.Colorbutton = false;
			this.btnOK.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.HoverBorder = true;
			this.btnOK.HoverColor = System.Drawing.Color.CornflowerBlue;
			this.btnOK.Image = null;
			this.btnOK.ImageButton = false;
			this.btnOK.Location = new System.Drawing.Point(140, 58);
			this.btnOK.Name = "btnOK";
			this.btnOK.Selected = false;
			this.btnOK.SelectedImage = null;
			this.btnOK.Size = new System.Drawing.Size(87, 28);
			this.btnOK.StrechImage = false;
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确定";
			this.btnOK.Tip = "";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.dtViewSelect);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(257, 258);
			this.panel2.TabIndex = 0;
			// 
			// dtViewSelect
			// 
			this.dtViewSelect.BackColor = System.Drawing.SystemColors.Window;
			this.dtViewSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtViewSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtViewSelect.EnableHourSet = true;
			this.dtViewSelect.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dtViewSelect.HeaderColor = System.Drawing.Color.White;
			this.dtViewSelect.HeaderMenu = null;
			this.dtViewSelect.ItemMenu = null;
			this.dtViewSelect.Location = new System.Drawing.Point(0, 0);
			this.dtViewSelect.MultiSelectMode = default(JsmPublicControl.Base.MultiSelectMode);
			this.dtViewSelect.Name = "dtViewSelect";
			this.dtViewSelect.ReadOnlyHourSet = true;
			this.dtViewSelect.RowSelectColor = System.Drawing.Color.DodgerBlue;
			this.dtViewSelect.RowTrackColor = System.Drawing.Color.LightBlue;
			this.dtViewSelect.Size = new System.Drawing.Size(257, 258);
			this.dtViewSelect.SmallImageList = null;
			this.dtViewSelect.StateImageList = null;
			this.dtViewSelect.TabIndex = 0;
			this.dtViewSelect.Text = "jsmDateTimeView1";
			this.dtViewSelect.Value = new System.DateTime(2016, 5, 5, 15, 7, 0, 0);
			this.dtViewSelect.HourMinuteButtonMouseClick += new JsmPublicControl.JsmDateTimeView.DateTimeButtonEventHandler(this.dtViewSelect_HourMinuteButtonMouseClick);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Controls.Add(this.panel1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(534, 355);
			this.panel4.TabIndex = 1;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.label3);
			this.panel5.Controls.Add(this.panelMinute);
			this.panel5.Controls.Add(this.label2);
			this.panel5.Controls.Add(this.panelHour);
			this.panel5.Controls.Add(this.label1);
			this.panel5.Controls.Add(this.panelHourType);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(257, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(277, 355);
			this.panel5.TabIndex = 1;
			// 
			// panelHourType
			// 
			this.panelHourType.Location = new System.Drawing.Point(7, 41);
			this.panelHourType.Name = "panelHourType";
			this.panelHourType.Size = new System.Drawing.Size(265, 31);
			this.panelHourType.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 17);
			this.label1.TabIndex = 8;
			this.label1.Text = "时间段：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(8, 110);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 17);
			this.label2.TabIndex = 10;
			this.label2.Text = "几点：";
			// 
			// panelHour
			// 
			this.panelHour.Location = new System.Drawing.Point(7, 131);
			this.panelHour.Name = "panelHour";
			this.panelHour.Size = new System.Drawing.Size(265, 31);
			this.panelHour.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.Location = new System.Drawing.Point(8, 193);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 17);
			this.label3.TabIndex = 12;
			this.label3.Text = "几分：";
			// 
			// panelMinute
			// 
			this.panelMinute.Location = new System.Drawing.Point(7, 214);
			this.panelMinute.Name = "panelMinute";
			this.panelMinute.Size = new System.Drawing.Size(265, 31);
			this.panelMinute.TabIndex = 11;
			// 
			// UcDateTimeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel4);
			this.Name = "UcDateTimeView";
			this.Size = new System.Drawing.Size(534, 355);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
