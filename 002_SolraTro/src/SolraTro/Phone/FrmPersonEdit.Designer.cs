namespace SolraTro.Phone
{
    partial class FrmPersonEdit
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.ucPersonEdit = new SolraTro.UcPersonEdit();
            this.SuspendLayout();
            // 
            // ucPersonEdit
            // 
            this.ucPersonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPersonEdit.Location = new System.Drawing.Point(0, 0);
            this.ucPersonEdit.Name = "ucPersonEdit";
            this.ucPersonEdit.TabIndex = 0;
            // 
            // FrmPersonEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.Controls.Add(this.ucPersonEdit);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPersonEdit";
            this.ShowInTaskbar = false;
            this.Text = "编辑人员";
            this.ResumeLayout(false);

        }

        #endregion

        public SolraTro.UcPersonEdit ucPersonEdit;
    }
}
