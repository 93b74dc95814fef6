namespace QuadaNor
{
	partial class IgnoreSetting
	{
		private System.ComponentModel.IContainer components = null;
		
		/// Disposes resources used by the form.
		/// true if managed resources should be disposed; otherwise, false.
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pageHeader = new System.Windows.Forms.RadioButton();
			this.columnRang = new System.Windows.Forms.RadioButton();
			this.Regex_Check = new System.Windows.Forms.RadioButton();
			this.charSeperate = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.startChar = new System.Windows.Forms.TextBox();
			this.OverAtLineEnd = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.endChar = new System.Windows.Forms.TextBox();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.regexText = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.startColumn = new System.Windows.Forms.TextBox();
			this.endColumn = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.perPageHeadLine = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pageHeader);
			this.groupBox1.Controls.Add(this.columnRang);
			this.groupBox1.Controls.Add(this.Regex_Check);
			this.groupBox1.Controls.Add(this.charSeperate);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(157, 130);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "分类";
			// 
			// pageHeader
			// 
			this.pageHeader.AutoSize = true;
			this.pageHeader.Location = new System.Drawing.Point(17, 104);
			this.pageHeader.Name = "pageHeader";
			this.pageHeader.Size = new System.Drawing.Size(47, 16);
			this.pageHeader.TabIndex = 3;
			this.pageHeader.TabStop = true;
			this.pageHeader.Text = "页眉";
			this.pageHeader.UseVisualStyleBackColor = true;
			this.pageHeader.CheckedChanged += new System.EventHandler(this.pageHeader_CheckedChanged);
			// 
			// columnRang
			// 
			this.columnRang.AutoSize = true;
			this.columnRang.Location = new System.Drawing.Point(17, 75);
			this.columnRang.Name = "columnRang";
			this.columnRang.Size = new System.Drawing.Size(71, 16);
			this.columnRang.TabIndex = 2;
			this.columnRang.TabStop = true;
			this.columnRang.Text = "纵列范围";
			this.columnRang.UseVisualStyleBackColor = true;
			this.columnRang.CheckedChanged += new System.EventHandler(this.columnRang_CheckedChanged);
			// 
			// Regex_Check
			// 
			this.Regex_Check.AutoSize = true;
			this.Regex_Check.Location = new System.Drawing.Point(17, 46);
			this.Regex_Check.Name = "Regex_Check";
			this.Regex_Check.Size = new System.Drawing.Size(83, 16);
			this.Regex_Check.TabIndex = 1;
			this.Regex_Check.TabStop = true;
			this.Regex_Check.Text = "正则表达式";
			this.Regex_Check.UseVisualStyleBackColor = true;
			this.Regex_Check.CheckedChanged += new System.EventHandler(this.Regex_CheckedChanged);
			// 
			// charSeperate
			// 
			this.charSeperate.AutoSize = true;
			this.charSeperate.Location = new System.Drawing.Point(17, 20);
			this.charSeperate.Name = "charSeperate";
			this.charSeperate.Size = new System.Drawing.Size(83, 16);
			this.charSeperate.TabIndex = 0;
			this.charSeperate.TabStop = true;
			this.charSeperate.Text = "分隔符分隔";
			this.charSeperate.UseVisualStyleBackColor = true;
			this.charSeperate.CheckedChanged += new System.EventHandler(this.charSeperate_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(185, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(234, 130);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 0;
			// 
			// startChar
			// 
			this.startChar.Location = new System.Drawing.Point(0, 0);
			this.startChar.Name = "startChar";
			this.startChar.Size = new System.Drawing.Size(100, 21);
			this.startChar.TabIndex = 0;
			// 
			// OverAtLineEnd
			// 
			this.OverAtLineEnd.Location = new System.Drawing.Point(0, 0);
			this.OverAtLineEnd.Name = "OverAtLineEnd";
			this.OverAtLineEnd.Size = new System.Drawing.Size(104, 24);
			this.OverAtLineEnd.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 0;
			// 
			// endChar
			// 
			this.endChar.Location = new System.Drawing.Point(0, 0);
			this.endChar.Name = "endChar";
			this.endChar.Size = new System.Drawing.Size(100, 21);
			this.endChar.TabIndex = 0;
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(257, 148);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 2;
			this.OK.Text = "确　定";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.Location = new System.Drawing.Point(344, 148);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 3;
			this.Cancel.Text = "取　消";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 0;
			// 
			// regexText
			// 
			this.regexText.Location = new System.Drawing.Point(0, 0);
			this.regexText.Name = "regexText";
			this.regexText.Size = new System.Drawing.Size(100, 21);
			this.regexText.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(0, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 23);
			this.label5.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(0, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 23);
			this.label6.TabIndex = 0;
			// 
			// startColumn
			// 
			this.startColumn.Location = new System.Drawing.Point(0, 0);
			this.startColumn.Name = "startColumn";
			this.startColumn.Size = new System.Drawing.Size(100, 21);
			this.startColumn.TabIndex = 0;
			// 
			// endColumn
			// 
			this.endColumn.Location = new System.Drawing.Point(0, 0);
			this.endColumn.Name = "endColumn";
			this.endColumn.Size = new System.Drawing.Size(100, 21);
			this.endColumn.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 23);
			this.label7.TabIndex = 0;
			// 
			// perPageHeadLine
			// 
			this.perPageHeadLine.Location = new System.Drawing.Point(0, 0);
			this.perPageHeadLine.Name = "perPageHeadLine";
			this.perPageHeadLine.Size = new System.Drawing.Size(100, 21);
			this.perPageHeadLine.TabIndex = 0;
			// 
			// IgnoreSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(431, 178);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "IgnoreSetting";
			this.ShowInTaskbar = false;
			this.Text = "IgnoreSetting";
			this.Load += new System.EventHandler(this.IgnoreSetting_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton charSeperate;
		public System.Windows.Forms.RadioButton Regex_Check;
		public System.Windows.Forms.RadioButton columnRang;
		public System.Windows.Forms.RadioButton pageHeader;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.TextBox endChar;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox startChar;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.TextBox regexText;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.CheckBox OverAtLineEnd;
		public System.Windows.Forms.TextBox endColumn;
		public System.Windows.Forms.TextBox startColumn;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox perPageHeadLine;
		private System.Windows.Forms.Label label7;
	}
}
