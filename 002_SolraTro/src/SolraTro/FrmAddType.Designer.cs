namespace SolraTro
{
    partial class FrmAddType
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.btnNew = new JsmPublicControl.JsmButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnClose = new JsmPublicControl.JsmButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnNew.ButtonColor = System.Drawing.Color.White;
            this.btnNew.Colorbutton = false;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNew.ForeColor = System.Drawing.Color.White;
            this.btnNew.HoverBorder = true;
            this.btnNew.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnNew.Image = null;
            this.btnNew.ImageButton = false;
            this.btnNew.Location = new System.Drawing.Point(220, 100);
            this.btnNew.Name = "btnNew";
            this.btnNew.Selected = false;
            this.btnNew.SelectedImage = null;
            this.btnNew.Size = new System.Drawing.Size(70, 24);
            this.btnNew.StrechImage = false;
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "确定";
            this.btnNew.Tip = "";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(91, 36);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(289, 23);
            this.txtName.TabIndex = 2;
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
            this.btnClose.Location = new System.Drawing.Point(312, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Selected = false;
            this.btnClose.SelectedImage = null;
            this.btnClose.Size = new System.Drawing.Size(68, 24);
            this.btnClose.StrechImage = false;
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "取消";
            this.btnClose.Tip = "取消";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(17, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "分类名称：";
            // 
            // FrmAddType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 139);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.txtName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddType";
            this.ShowInTaskbar = false;
            this.Text = "新建分类";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public JsmPublicControl.JsmButton btnNew;
        private System.Windows.Forms.TextBox txtName;
        private JsmPublicControl.JsmButton btnClose;
        protected System.Windows.Forms.Label label1;
    }
}
