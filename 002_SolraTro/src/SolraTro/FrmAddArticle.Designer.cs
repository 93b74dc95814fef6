namespace SolraTro
{
    partial class FrmAddArticle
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtArticleDate = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new JsmPublicControl.JsmButton();
            this.btnClose = new JsmPublicControl.JsmButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Text = "文章链接：";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(91, 20);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(289, 23);
            this.txtUrl.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 59);
            this.label2.Name = "label2";
            this.label2.Text = "文章标题：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(91, 56);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(289, 23);
            this.txtTitle.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 95);
            this.label3.Name = "label3";
            this.label3.Text = "文章日期：";
            // 
            // dtArticleDate
            // 
            this.dtArticleDate.CustomFormat = "yyyy-MM-dd";
            this.dtArticleDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtArticleDate.Location = new System.Drawing.Point(91, 92);
            this.dtArticleDate.Name = "dtArticleDate";
            this.dtArticleDate.Size = new System.Drawing.Size(130, 23);
            this.dtArticleDate.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnOK.ButtonColor = System.Drawing.Color.White;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.ImageButton = false;
            this.btnOK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnOK.Colorbutton = false;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.HoverBorder = true;
            this.btnOK.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnOK.Image = null;
            this.btnOK.Location = new System.Drawing.Point(220, 136);
            this.btnOK.Name = "btnOK";
            this.btnOK.Selected = false;
            this.btnOK.SelectedImage = null;
            this.btnOK.Size = new System.Drawing.Size(70, 24);
            this.btnOK.StrechImage = false;
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Tip = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.ButtonColor = System.Drawing.Color.Silver;
            this.btnClose.ImageButton = true;
            this.btnClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnClose.Colorbutton = false;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.HoverBorder = true;
            this.btnClose.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnClose.Image = null;
            this.btnClose.Location = new System.Drawing.Point(312, 136);
            this.btnClose.Name = "btnClose";
            this.btnClose.Selected = false;
            this.btnClose.SelectedImage = null;
            this.btnClose.Size = new System.Drawing.Size(70, 24);
            this.btnClose.StrechImage = false;
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "取消";
            this.btnClose.Tip = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmAddArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 176);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtArticleDate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddArticle";
            this.ShowInTaskbar = false;
            this.Text = "添加阅文";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtArticleDate;
        private JsmPublicControl.JsmButton btnOK;
        private JsmPublicControl.JsmButton btnClose;
    }
}
