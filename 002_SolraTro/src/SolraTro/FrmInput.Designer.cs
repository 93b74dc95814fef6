namespace SolraTro
{
    partial class FrmInput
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
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new JsmPublicControl.JsmButton();
            this.lblColumn = new System.Windows.Forms.Label();
            this.btnOK = new JsmPublicControl.JsmButton();
            this.btnClose = new JsmPublicControl.JsmButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(17, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件：";
            // 
            // txtFileName
            // 
            this.txtFileName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFileName.Location = new System.Drawing.Point(67, 26);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(263, 23);
            this.txtFileName.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBrowse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnBrowse.ButtonColor = System.Drawing.Color.Silver;
            this.btnBrowse.Colorbutton = false;
            this.btnBrowse.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBrowse.HoverBorder = true;
            this.btnBrowse.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnBrowse.Image = null;
            this.btnBrowse.ImageButton = false;
            this.btnBrowse.Location = new System.Drawing.Point(336, 25);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Selected = false;
            this.btnBrowse.SelectedImage = null;
            this.btnBrowse.Size = new System.Drawing.Size(58, 24);
            this.btnBrowse.StrechImage = false;
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Tip = "";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblColumn.ForeColor = System.Drawing.Color.DimGray;
            this.lblColumn.Location = new System.Drawing.Point(64, 60);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(0, 17);
            this.lblColumn.TabIndex = 3;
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
            this.btnOK.Location = new System.Drawing.Point(232, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Selected = false;
            this.btnOK.SelectedImage = null;
            this.btnOK.Size = new System.Drawing.Size(70, 24);
            this.btnOK.StrechImage = false;
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "导入";
            this.btnOK.Tip = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnClose.ButtonColor = System.Drawing.Color.Silver;
            this.btnClose.Colorbutton = false;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.HoverBorder = true;
            this.btnClose.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnClose.Image = null;
            this.btnClose.ImageButton = true;
            this.btnClose.Location = new System.Drawing.Point(324, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Selected = false;
            this.btnClose.SelectedImage = null;
            this.btnClose.Size = new System.Drawing.Size(70, 24);
            this.btnClose.StrechImage = false;
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消";
            this.btnClose.Tip = "取消";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 139);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblColumn);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInput";
            this.ShowInTaskbar = false;
            this.Text = "导入事务";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private JsmPublicControl.JsmButton btnBrowse;
        private System.Windows.Forms.Label lblColumn;
        public JsmPublicControl.JsmButton btnOK;
        private JsmPublicControl.JsmButton btnClose;
    }
}
