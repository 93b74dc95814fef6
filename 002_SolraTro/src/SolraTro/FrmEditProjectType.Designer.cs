namespace SolraTro
{
    partial class FrmEditProjectType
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
            this.treeType = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeType
            // 
            this.treeType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeType.CheckBoxes = true;
            this.treeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeType.ForeColor = System.Drawing.Color.DimGray;
            this.treeType.ItemHeight = 30;
            this.treeType.Location = new System.Drawing.Point(0, 10);
            this.treeType.Name = "treeType";
            this.treeType.Size = new System.Drawing.Size(366, 454);
            this.treeType.TabIndex = 0;
            this.treeType.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeType_AfterCheck);
            // 
            // FrmEditProjectType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 464);
            this.Controls.Add(this.treeType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmEditProjectType";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.ShowInTaskbar = false;
            this.Text = "分类";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditProjectType_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditProjectType_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeType;
    }
}
