namespace SolraTro
{
    partial class FrmPersonRightSet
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
            this.label2 = new System.Windows.Forms.Label();
            this.clbPerson = new System.Windows.Forms.CheckedListBox();
            this.clbRight = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new JsmPublicControl.JsmButton();
            this.btnClose = new JsmPublicControl.JsmButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目成员";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(212, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "成员权限";
            // 
            // clbPerson
            // 
            this.clbPerson.CheckOnClick = true;
            this.clbPerson.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.clbPerson.Location = new System.Drawing.Point(12, 34);
            this.clbPerson.Name = "clbPerson";
            this.clbPerson.Size = new System.Drawing.Size(190, 256);
            this.clbPerson.TabIndex = 2;
            this.clbPerson.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPerson_ItemCheck);
            this.clbPerson.SelectedIndexChanged += new System.EventHandler(this.clbPerson_SelectedIndexChanged);
            // 
            // clbRight
            // 
            this.clbRight.CheckOnClick = true;
            this.clbRight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.clbRight.Location = new System.Drawing.Point(212, 34);
            this.clbRight.Name = "clbRight";
            this.clbRight.Size = new System.Drawing.Size(170, 256);
            this.clbRight.TabIndex = 3;
            this.clbRight.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbRight_ItemCheck);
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
            this.btnOK.Location = new System.Drawing.Point(222, 304);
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
            this.btnClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnClose.ButtonColor = System.Drawing.Color.Silver;
            this.btnClose.Colorbutton = false;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.HoverBorder = true;
            this.btnClose.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnClose.Image = null;
            this.btnClose.ImageButton = true;
            this.btnClose.Location = new System.Drawing.Point(312, 304);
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
            // FrmPersonRightSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 340);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.clbPerson);
            this.Controls.Add(this.clbRight);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPersonRightSet";
            this.ShowInTaskbar = false;
            this.Text = "成员权限";
            this.Load += new System.EventHandler(this.FrmPersonRightSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox clbPerson;
        private System.Windows.Forms.CheckedListBox clbRight;
        private JsmPublicControl.JsmButton btnOK;
        private JsmPublicControl.JsmButton btnClose;
    }
}
