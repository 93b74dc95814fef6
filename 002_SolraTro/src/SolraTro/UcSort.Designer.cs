namespace SolraTro
{
    partial class UcSort
    {
        /// <summary> 
        /// 必需的设计器变量。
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSort));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelFilterDone = new System.Windows.Forms.Panel();
            this.lnkBtnOK = new System.Windows.Forms.LinkLabel();
            this.panelFilterType = new System.Windows.Forms.Panel();
            this.txtFilterKey = new System.Windows.Forms.TextBox();
            this.lnkBtnAdvanceSet = new System.Windows.Forms.LinkLabel();
            this.lblAdvanceInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbSortType = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdSortDesc = new System.Windows.Forms.RadioButton();
            this.rdSortADesc = new System.Windows.Forms.RadioButton();
            this.lblTypeName = new System.Windows.Forms.Label();
            this.lblUIName = new System.Windows.Forms.Label();
            this.btnBack = new JsmPublicControl.JsmButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.panelFilterDone);
            this.panel1.Controls.Add(this.lnkBtnOK);
            this.panel1.Controls.Add(this.panelFilterType);
            this.panel1.Controls.Add(this.txtFilterKey);
            this.panel1.Controls.Add(this.lnkBtnAdvanceSet);
            this.panel1.Controls.Add(this.lblAdvanceInfo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.gbSortType);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(231, 387);
            this.panel1.TabIndex = 0;
            // 
            // panelFilterDone
            // 
            this.panelFilterDone.Location = new System.Drawing.Point(10, 296);
            this.panelFilterDone.Name = "panelFilterDone";
            this.panelFilterDone.Size = new System.Drawing.Size(218, 27);
            this.panelFilterDone.TabIndex = 1;
            // 
            // lnkBtnOK
            // 
            this.lnkBtnOK.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkBtnOK.AutoSize = true;
            this.lnkBtnOK.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkBtnOK.Location = new System.Drawing.Point(9, 366);
            this.lnkBtnOK.Name = "lnkBtnOK";
            this.lnkBtnOK.Size = new System.Drawing.Size(29, 12);
            this.lnkBtnOK.TabIndex = 12;
            this.lnkBtnOK.TabStop = true;
            this.lnkBtnOK.Text = "确认";
            this.lnkBtnOK.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkBtnOK.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBtnOK_LinkClicked);
            // 
            // panelFilterType
            // 
            this.panelFilterType.Location = new System.Drawing.Point(10, 264);
            this.panelFilterType.Name = "panelFilterType";
            this.panelFilterType.Size = new System.Drawing.Size(218, 30);
            this.panelFilterType.TabIndex = 0;
            // 
            // txtFilterKey
            // 
            this.txtFilterKey.Location = new System.Drawing.Point(68, 333);
            this.txtFilterKey.Name = "txtFilterKey";
            this.txtFilterKey.Size = new System.Drawing.Size(151, 21);
            this.txtFilterKey.TabIndex = 11;
            this.txtFilterKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilterKey_KeyDown);
            // 
            // lnkBtnAdvanceSet
            // 
            this.lnkBtnAdvanceSet.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkBtnAdvanceSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkBtnAdvanceSet.AutoSize = true;
            this.lnkBtnAdvanceSet.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkBtnAdvanceSet.Location = new System.Drawing.Point(169, 246);
            this.lnkBtnAdvanceSet.Name = "lnkBtnAdvanceSet";
            this.lnkBtnAdvanceSet.Size = new System.Drawing.Size(53, 12);
            this.lnkBtnAdvanceSet.TabIndex = 9;
            this.lnkBtnAdvanceSet.TabStop = true;
            this.lnkBtnAdvanceSet.Text = "高级设置";
            this.lnkBtnAdvanceSet.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkBtnAdvanceSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBtnAdvanceSet_LinkClicked);
            // 
            // lblAdvanceInfo
            // 
            this.lblAdvanceInfo.AutoSize = true;
            this.lblAdvanceInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAdvanceInfo.ForeColor = System.Drawing.Color.DarkGray;
            this.lblAdvanceInfo.Location = new System.Drawing.Point(46, 244);
            this.lblAdvanceInfo.Name = "lblAdvanceInfo";
            this.lblAdvanceInfo.Size = new System.Drawing.Size(56, 17);
            this.lblAdvanceInfo.TabIndex = 8;
            this.lblAdvanceInfo.Text = "关键词：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(8, 335);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "关键词：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 240);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 21);
            this.label1.TabIndex = 8;
            this.label1.Text = "过滤";
            // 
            // gbSortType
            // 
            this.gbSortType.Location = new System.Drawing.Point(10, 54);
            this.gbSortType.Name = "gbSortType";
            this.gbSortType.Size = new System.Drawing.Size(210, 179);
            this.gbSortType.TabIndex = 7;
            this.gbSortType.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdSortDesc);
            this.panel2.Controls.Add(this.rdSortADesc);
            this.panel2.Controls.Add(this.lblTypeName);
            this.panel2.Controls.Add(this.lblUIName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(231, 52);
            this.panel2.TabIndex = 6;
            // 
            // rdSortDesc
            // 
            this.rdSortDesc.AutoSize = true;
            this.rdSortDesc.Checked = true;
            this.rdSortDesc.Location = new System.Drawing.Point(172, 30);
            this.rdSortDesc.Name = "rdSortDesc";
            this.rdSortDesc.Size = new System.Drawing.Size(47, 16);
            this.rdSortDesc.TabIndex = 7;
            this.rdSortDesc.TabStop = true;
            this.rdSortDesc.Text = "降序";
            this.rdSortDesc.UseVisualStyleBackColor = true;
            this.rdSortDesc.Click += new System.EventHandler(this.rdSortDesc_Click);
            // 
            // rdSortADesc
            // 
            this.rdSortADesc.AutoSize = true;
            this.rdSortADesc.Location = new System.Drawing.Point(103, 30);
            this.rdSortADesc.Name = "rdSortADesc";
            this.rdSortADesc.Size = new System.Drawing.Size(47, 16);
            this.rdSortADesc.TabIndex = 7;
            this.rdSortADesc.Text = "升序";
            this.rdSortADesc.UseVisualStyleBackColor = true;
            this.rdSortADesc.Click += new System.EventHandler(this.rdSortADesc_Click);
            // 
            // lblTypeName
            // 
            this.lblTypeName.AutoSize = true;
            this.lblTypeName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTypeName.Location = new System.Drawing.Point(6, 6);
            this.lblTypeName.Name = "lblTypeName";
            this.lblTypeName.Size = new System.Drawing.Size(42, 21);
            this.lblTypeName.TabIndex = 5;
            this.lblTypeName.Text = "排序";
            // 
            // lblUIName
            // 
            this.lblUIName.AutoSize = true;
            this.lblUIName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUIName.ForeColor = System.Drawing.Color.Black;
            this.lblUIName.Location = new System.Drawing.Point(45, 6);
            this.lblUIName.Name = "lblUIName";
            this.lblUIName.Size = new System.Drawing.Size(68, 21);
            this.lblUIName.TabIndex = 8;
            this.lblUIName.Text = "(收集箱)";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnBack.ButtonColor = System.Drawing.Color.White;
            this.btnBack.Colorbutton = false;
            this.btnBack.HoverBorder = true;
            this.btnBack.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageButton = true;
            this.btnBack.Location = new System.Drawing.Point(197, 358);
            this.btnBack.Name = "btnBack";
            this.btnBack.Selected = false;
            this.btnBack.SelectedImage = null;
            this.btnBack.Size = new System.Drawing.Size(24, 24);
            this.btnBack.StrechImage = true;
            this.btnBack.TabIndex = 13;
            this.btnBack.Text = "jsm button";
            this.btnBack.Tip = "";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // UcSort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UcSort";
            this.Size = new System.Drawing.Size(231, 387);
            this.Load += new System.EventHandler(this.UcSort_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTypeName;
        private System.Windows.Forms.RadioButton rdSortDesc;
        private System.Windows.Forms.RadioButton rdSortADesc;
        private System.Windows.Forms.GroupBox gbSortType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lnkBtnAdvanceSet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFilterKey;
        private System.Windows.Forms.LinkLabel lnkBtnOK;
        private System.Windows.Forms.Panel panelFilterType;
        private System.Windows.Forms.Panel panelFilterDone;
        private System.Windows.Forms.Label lblAdvanceInfo;
        private System.Windows.Forms.Label lblUIName;
        private JsmPublicControl.JsmButton btnBack;

    }
}
