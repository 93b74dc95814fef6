namespace SolraTro
{
	partial class FrmEditTag
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditTag));
			this.panelWorkTagList = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnNew = new JsmPublicControl.JsmButton();
			this.txtTagName = new System.Windows.Forms.TextBox();
			this.panelWorkTag = new System.Windows.Forms.Panel();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelWorkTagList
			// 
			this.panelWorkTagList.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWorkTagList.Location = new System.Drawing.Point(0, 0);
			this.panelWorkTagList.Name = "panelWorkTagList";
			this.panelWorkTagList.Size = new System.Drawing.Size(471, 80);
			this.panelWorkTagList.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnNew);
			this.panel2.Controls.Add(this.txtTagName);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 80);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(471, 44);
			this.panel2.TabIndex = 1;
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
			this.btnNew.Location = new System.Drawing.Point(372, 12);
			this.btnNew.Name = "btnNew";
			this.btnNew.Selected = false;
			this.btnNew.SelectedImage = null;
			this.btnNew.Size = new System.Drawing.Size(87, 24);
			this.btnNew.StrechImage = false;
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "新增";
			this.btnNew.Tip = "";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// txtTagName
			// 
			this.txtTagName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtTagName.Location = new System.Drawing.Point(12, 12);
			this.txtTagName.Name = "txtTagName";
			this.txtTagName.Size = new System.Drawing.Size(341, 23);
			this.txtTagName.TabIndex = 0;
			this.txtTagName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTagName_KeyDown);
			// 
			// panelWorkTag
			// 
			this.panelWorkTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWorkTag.Location = new System.Drawing.Point(0, 124);
			this.panelWorkTag.Name = "panelWorkTag";
			this.panelWorkTag.Size = new System.Drawing.Size(471, 279);
			this.panelWorkTag.TabIndex = 2;
			// 
			// FrmEditTag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 403);
			this.Controls.Add(this.panelWorkTag);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelWorkTagList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmEditTag";
			this.Text = "标签";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditTag_FormClosing);
			this.Load += new System.EventHandler(this.FrmEditTag_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panelWorkTagList;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panelWorkTag;
		private System.Windows.Forms.TextBox txtTagName;
		public JsmPublicControl.JsmButton btnNew;
	}
}
