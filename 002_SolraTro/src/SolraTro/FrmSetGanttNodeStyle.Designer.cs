namespace SolraTro
{
    partial class FrmSetGanttNodeStyle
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
            this.btnColor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbHatchStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.btnDefault = new JsmPublicControl.JsmButton();
            this.btnOK = new JsmPublicControl.JsmButton();
            this.btnClose = new JsmPublicControl.JsmButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Text = "背景颜色：";
            // 
            // btnColor
            // 
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColor.Location = new System.Drawing.Point(91, 18);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(80, 24);
            this.btnColor.TabIndex = 0;
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 59);
            this.label2.Name = "label2";
            this.label2.Text = "填充图案：";
            // 
            // cmbHatchStyle
            // 
            this.cmbHatchStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHatchStyle.Location = new System.Drawing.Point(91, 56);
            this.cmbHatchStyle.Name = "cmbHatchStyle";
            this.cmbHatchStyle.Size = new System.Drawing.Size(180, 25);
            this.cmbHatchStyle.TabIndex = 1;
            this.cmbHatchStyle.SelectedIndexChanged += new System.EventHandler(this.cmbHatchStyle_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 95);
            this.label3.Name = "label3";
            this.label3.Text = "预览：";
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = System.Drawing.Color.White;
            this.pnlPreview.Location = new System.Drawing.Point(91, 92);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(80, 20);
            this.pnlPreview.TabIndex = 2;
            this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
            // 
            // btnDefault
            // 
            this.btnDefault.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDefault.ButtonColor = System.Drawing.Color.Silver;
            this.btnDefault.ImageButton = true;
            this.btnDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnDefault.Colorbutton = false;
            this.btnDefault.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDefault.HoverBorder = true;
            this.btnDefault.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnDefault.Image = null;
            this.btnDefault.Location = new System.Drawing.Point(17, 136);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Selected = false;
            this.btnDefault.SelectedImage = null;
            this.btnDefault.Size = new System.Drawing.Size(70, 24);
            this.btnDefault.StrechImage = false;
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "缺省";
            this.btnDefault.Tip = "";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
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
            this.btnOK.TabIndex = 4;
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
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "取消";
            this.btnClose.Tip = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSetGanttNodeStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 176);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbHatchStyle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetGanttNodeStyle";
            this.ShowInTaskbar = false;
            this.Text = "设置甘特图样式";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbHatchStyle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlPreview;
        private JsmPublicControl.JsmButton btnDefault;
        private JsmPublicControl.JsmButton btnOK;
        private JsmPublicControl.JsmButton btnClose;
    }
}
