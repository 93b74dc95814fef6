namespace QuadaNor
{
    partial class Find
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbRange = new System.Windows.Forms.ComboBox();
            this.ckAll = new System.Windows.Forms.CheckBox();
            this.ckIgnoreCase = new System.Windows.Forms.CheckBox();
            this.ckUp = new System.Windows.Forms.CheckBox();
            this.ckRegex = new System.Windows.Forms.CheckBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找内容:";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(83, 12);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(200, 21);
            this.txtFind.TabIndex = 1;
            this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "查找范围:";
            // 
            // cbRange
            // 
            this.cbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRange.Items.AddRange(new object[] {
            "当前",
            "左边",
            "右边",
            "全部"});
            this.cbRange.Location = new System.Drawing.Point(83, 41);
            this.cbRange.Name = "cbRange";
            this.cbRange.Size = new System.Drawing.Size(100, 20);
            this.cbRange.TabIndex = 3;
            // 
            // ckAll
            // 
            this.ckAll.AutoSize = true;
            this.ckAll.Location = new System.Drawing.Point(14, 74);
            this.ckAll.Name = "ckAll";
            this.ckAll.Size = new System.Drawing.Size(72, 16);
            this.ckAll.TabIndex = 4;
            this.ckAll.Text = "全字匹配";
            this.ckAll.UseVisualStyleBackColor = true;
            // 
            // ckIgnoreCase
            // 
            this.ckIgnoreCase.AutoSize = true;
            this.ckIgnoreCase.Checked = true;
            this.ckIgnoreCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckIgnoreCase.Location = new System.Drawing.Point(110, 74);
            this.ckIgnoreCase.Name = "ckIgnoreCase";
            this.ckIgnoreCase.Size = new System.Drawing.Size(84, 16);
            this.ckIgnoreCase.TabIndex = 5;
            this.ckIgnoreCase.Text = "忽略大小写";
            this.ckIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // ckUp
            // 
            this.ckUp.AutoSize = true;
            this.ckUp.Location = new System.Drawing.Point(14, 98);
            this.ckUp.Name = "ckUp";
            this.ckUp.Size = new System.Drawing.Size(72, 16);
            this.ckUp.TabIndex = 6;
            this.ckUp.Text = "向上查找";
            this.ckUp.UseVisualStyleBackColor = true;
            // 
            // ckRegex
            // 
            this.ckRegex.AutoSize = true;
            this.ckRegex.Location = new System.Drawing.Point(110, 98);
            this.ckRegex.Name = "ckRegex";
            this.ckRegex.Size = new System.Drawing.Size(120, 16);
            this.ckRegex.TabIndex = 7;
            this.ckRegex.Text = "使用通配符(*,?)";
            this.ckRegex.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.Enabled = false;
            this.btnFind.Location = new System.Drawing.Point(297, 10);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(85, 23);
            this.btnFind.TabIndex = 8;
            this.btnFind.Text = "查找下一个";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(297, 39);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Find
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(394, 126);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.ckRegex);
            this.Controls.Add(this.ckUp);
            this.Controls.Add(this.ckIgnoreCase);
            this.Controls.Add(this.ckAll);
            this.Controls.Add(this.cbRange);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Find";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查找";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbRange;
        private System.Windows.Forms.CheckBox ckAll;
        private System.Windows.Forms.CheckBox ckIgnoreCase;
        private System.Windows.Forms.CheckBox ckUp;
        private System.Windows.Forms.CheckBox ckRegex;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnClose;
    }
}
