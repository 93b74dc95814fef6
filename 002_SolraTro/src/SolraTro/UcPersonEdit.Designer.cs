namespace SolraTro
{
    partial class UcPersonEdit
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblPersonName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPersonPhone = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPersonEmail = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPersonQQ = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPersonRemarkName = new System.Windows.Forms.TextBox();
            this.btnSave = new JsmPublicControl.JsmButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "姓名：";
            // 
            // lblPersonName
            // 
            this.lblPersonName.AutoSize = true;
            this.lblPersonName.Location = new System.Drawing.Point(100, 20);
            this.lblPersonName.Name = "lblPersonName";
            this.lblPersonName.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Name = "label2";
            this.label2.Text = "电话：";
            // 
            // lblPersonPhone
            // 
            this.lblPersonPhone.AutoSize = true;
            this.lblPersonPhone.Location = new System.Drawing.Point(100, 55);
            this.lblPersonPhone.Name = "lblPersonPhone";
            this.lblPersonPhone.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 90);
            this.label3.Name = "label3";
            this.label3.Text = "邮箱：";
            // 
            // lblPersonEmail
            // 
            this.lblPersonEmail.AutoSize = true;
            this.lblPersonEmail.Location = new System.Drawing.Point(100, 90);
            this.lblPersonEmail.Name = "lblPersonEmail";
            this.lblPersonEmail.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 125);
            this.label4.Name = "label4";
            this.label4.Text = "QQ：";
            // 
            // lblPersonQQ
            // 
            this.lblPersonQQ.AutoSize = true;
            this.lblPersonQQ.Location = new System.Drawing.Point(100, 125);
            this.lblPersonQQ.Name = "lblPersonQQ";
            this.lblPersonQQ.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 163);
            this.label5.Name = "label5";
            this.label5.Text = "备注名：";
            // 
            // txtPersonRemarkName
            // 
            this.txtPersonRemarkName.Location = new System.Drawing.Point(100, 160);
            this.txtPersonRemarkName.Name = "txtPersonRemarkName";
            this.txtPersonRemarkName.Size = new System.Drawing.Size(220, 23);
            this.txtPersonRemarkName.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnSave.ButtonColor = System.Drawing.Color.White;
            this.btnSave.Colorbutton = false;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.HoverBorder = true;
            this.btnSave.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnSave.Image = null;
            this.btnSave.ImageButton = false;
            this.btnSave.Location = new System.Drawing.Point(250, 210);
            this.btnSave.Name = "btnSave";
            this.btnSave.Selected = false;
            this.btnSave.SelectedImage = null;
            this.btnSave.Size = new System.Drawing.Size(70, 24);
            this.btnSave.StrechImage = false;
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Tip = "";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UcPersonEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPersonName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPersonPhone);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblPersonEmail);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblPersonQQ);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPersonRemarkName);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcPersonEdit";
            this.Size = new System.Drawing.Size(360, 260);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPersonName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPersonPhone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPersonEmail;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPersonQQ;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPersonRemarkName;
        private JsmPublicControl.JsmButton btnSave;
    }
}
