namespace SolraTro.Phone
{
    partial class FrmWorkEdit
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
            this.ucWorkEdit = new SolraTro.UcWorkEdit();
            this.SuspendLayout();
            // 
            // ucWorkEdit
            // 
            this.ucWorkEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWorkEdit.Location = new System.Drawing.Point(0, 0);
            this.ucWorkEdit.Name = "ucWorkEdit";
            this.ucWorkEdit.TabIndex = 0;
            // 
            // FrmWorkEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 640);
            this.Controls.Add(this.ucWorkEdit);
            this.MinimizeBox = false;
            this.Name = "FrmWorkEdit";
            this.ShowInTaskbar = false;
            this.Text = "编辑事务";
            this.ResumeLayout(false);

        }

        #endregion

        public SolraTro.UcWorkEdit ucWorkEdit;
    }
}
