namespace SolraTro
{
    partial class FrmSortAdvanceSet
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
            this.lblSortRule = new System.Windows.Forms.Label();
            this.gbDateType = new System.Windows.Forms.GroupBox();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.rdStartFinishDate = new System.Windows.Forms.RadioButton();
            this.rdRecentThreeMonth = new System.Windows.Forms.RadioButton();
            this.rdRecentSixMonth = new System.Windows.Forms.RadioButton();
            this.rdRecentYear = new System.Windows.Forms.RadioButton();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtFinishDate = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new JsmPublicControl.JsmButton();
            this.btnClose = new JsmPublicControl.JsmButton();
            this.gbDateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSortRule
            // 
            this.lblSortRule.AutoSize = true;
            this.lblSortRule.Location = new System.Drawing.Point(17, 14);
            this.lblSortRule.Name = "lblSortRule";
            this.lblSortRule.Text = "按录入时间筛选：";
            // 
            // gbDateType
            // 
            this.gbDateType.Controls.Add(this.rdAll);
            this.gbDateType.Controls.Add(this.rdStartFinishDate);
            this.gbDateType.Controls.Add(this.rdRecentThreeMonth);
            this.gbDateType.Controls.Add(this.rdRecentSixMonth);
            this.gbDateType.Controls.Add(this.rdRecentYear);
            this.gbDateType.Controls.Add(this.dtStartDate);
            this.gbDateType.Controls.Add(this.lblTo);
            this.gbDateType.Controls.Add(this.dtFinishDate);
            this.gbDateType.Location = new System.Drawing.Point(17, 36);
            this.gbDateType.Name = "gbDateType";
            this.gbDateType.Size = new System.Drawing.Size(363, 192);
            this.gbDateType.TabIndex = 0;
            this.gbDateType.TabStop = false;
            this.gbDateType.Text = "日期范围";
            // 
            // rdAll
            // 
            this.rdAll.AutoSize = true;
            this.rdAll.Location = new System.Drawing.Point(16, 20);
            this.rdAll.Name = "rdAll";
            this.rdAll.TabIndex = 0;
            this.rdAll.Text = "全部";
            this.rdAll.CheckedChanged += new System.EventHandler(this.rdDate_CheckedChanged);
            // 
            // rdStartFinishDate
            // 
            this.rdStartFinishDate.AutoSize = true;
            this.rdStartFinishDate.Location = new System.Drawing.Point(16, 48);
            this.rdStartFinishDate.Name = "rdStartFinishDate";
            this.rdStartFinishDate.TabIndex = 1;
            this.rdStartFinishDate.Text = "起止日期";
            this.rdStartFinishDate.CheckedChanged += new System.EventHandler(this.rdDate_CheckedChanged);
            // 
            // rdRecentThreeMonth
            // 
            this.rdRecentThreeMonth.AutoSize = true;
            this.rdRecentThreeMonth.Location = new System.Drawing.Point(16, 104);
            this.rdRecentThreeMonth.Name = "rdRecentThreeMonth";
            this.rdRecentThreeMonth.TabIndex = 2;
            this.rdRecentThreeMonth.Text = "近三个月";
            this.rdRecentThreeMonth.CheckedChanged += new System.EventHandler(this.rdDate_CheckedChanged);
            // 
            // rdRecentSixMonth
            // 
            this.rdRecentSixMonth.AutoSize = true;
            this.rdRecentSixMonth.Location = new System.Drawing.Point(16, 132);
            this.rdRecentSixMonth.Name = "rdRecentSixMonth";
            this.rdRecentSixMonth.TabIndex = 3;
            this.rdRecentSixMonth.Text = "近半年";
            this.rdRecentSixMonth.CheckedChanged += new System.EventHandler(this.rdDate_CheckedChanged);
            // 
            // rdRecentYear
            // 
            this.rdRecentYear.AutoSize = true;
            this.rdRecentYear.Location = new System.Drawing.Point(16, 160);
            this.rdRecentYear.Name = "rdRecentYear";
            this.rdRecentYear.TabIndex = 4;
            this.rdRecentYear.Text = "近一年";
            this.rdRecentYear.CheckedChanged += new System.EventHandler(this.rdDate_CheckedChanged);
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(40, 74);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.ShowCheckBox = true;
            this.dtStartDate.Size = new System.Drawing.Size(130, 23);
            this.dtStartDate.TabIndex = 6;
            // 
            // dtFinishDate
            // 
            this.dtFinishDate.CustomFormat = "yyyy-MM-dd";
            this.dtFinishDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFinishDate.Location = new System.Drawing.Point(190, 74);
            this.dtFinishDate.Name = "dtFinishDate";
            this.dtFinishDate.ShowCheckBox = true;
            this.dtFinishDate.Size = new System.Drawing.Size(130, 23);
            this.dtFinishDate.TabIndex = 6;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(172, 78);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "至";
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
            this.btnOK.Location = new System.Drawing.Point(220, 242);
            this.btnOK.Name = "btnOK";
            this.btnOK.Selected = false;
            this.btnOK.SelectedImage = null;
            this.btnOK.Size = new System.Drawing.Size(70, 24);
            this.btnOK.StrechImage = false;
            this.btnOK.TabIndex = 7;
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
            this.btnClose.Location = new System.Drawing.Point(312, 242);
            this.btnClose.Name = "btnClose";
            this.btnClose.Selected = false;
            this.btnClose.SelectedImage = null;
            this.btnClose.Size = new System.Drawing.Size(70, 24);
            this.btnClose.StrechImage = false;
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "取消";
            this.btnClose.Tip = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSortAdvanceSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 280);
            this.Controls.Add(this.lblSortRule);
            this.Controls.Add(this.gbDateType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSortAdvanceSet";
            this.ShowInTaskbar = false;
            this.Text = "高级设置";
            this.gbDateType.ResumeLayout(false);
            this.gbDateType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSortRule;
        private System.Windows.Forms.GroupBox gbDateType;
        private System.Windows.Forms.RadioButton rdAll;
        private System.Windows.Forms.RadioButton rdStartFinishDate;
        private System.Windows.Forms.RadioButton rdRecentThreeMonth;
        private System.Windows.Forms.RadioButton rdRecentSixMonth;
        private System.Windows.Forms.RadioButton rdRecentYear;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtFinishDate;
        private JsmPublicControl.JsmButton btnOK;
        private JsmPublicControl.JsmButton btnClose;
    }
}
