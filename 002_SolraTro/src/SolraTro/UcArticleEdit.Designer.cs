namespace SolraTro
{
	partial class UcArticleEdit
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcArticleEdit));
			this.panel17 = new System.Windows.Forms.Panel();
			this.btnWorkContext = new JsmPublicControl.JsmButton();
			this.panelBrowse = new System.Windows.Forms.Panel();
			this.lblArticleTitle = new System.Windows.Forms.Label();
			this.separateBox2 = new JsmPublicControl.SeparateBox();
			this.panel17.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel17
			// 
			this.panel17.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel17.Controls.Add(this.separateBox2);
			this.panel17.Controls.Add(this.lblArticleTitle);
			this.panel17.Controls.Add(this.btnWorkContext);
			this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel17.Location = new System.Drawing.Point(0, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(373, 42);
			this.panel17.TabIndex = 8;
			// 
			// btnWorkContext
			// 
			this.btnWorkContext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWorkContext.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnWorkContext.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnWorkContext.ButtonColor = System.Drawing.Color.White;
			this.btnWorkContext.Colorbutton = false;
			this.btnWorkContext.HoverBorder = true;
			this.btnWorkContext.HoverColor = System.Drawing.Color.CornflowerBlue;
			this.btnWorkContext.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkContext.Image")));
			this.btnWorkContext.ImageButton = true;
			this.btnWorkContext.Location = new System.Drawing.Point(312, 11);
			this.btnWorkContext.Name = "btnWorkContext";
			this.btnWorkContext.Selected = false;
			this.btnWorkContext.SelectedImage = null;
			this.btnWorkContext.Size = new System.Drawing.Size(52, 21);
			this.btnWorkContext.StrechImage = false;
			this.btnWorkContext.TabIndex = 3;
			this.btnWorkContext.Text = "jsm button";
			this.btnWorkContext.Tip = "";
			// 
			// panelBrowse
			// 
			this.panelBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBrowse.Location = new System.Drawing.Point(0, 42);
			this.panelBrowse.Name = "panelBrowse";
			this.panelBrowse.Size = new System.Drawing.Size(373, 559);
			this.panelBrowse.TabIndex = 9;
			// 
			// lblArticleTitle
			// 
			this.lblArticleTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblArticleTitle.Location = new System.Drawing.Point(12, 11);
			this.lblArticleTitle.Name = "lblArticleTitle";
			this.lblArticleTitle.Size = new System.Drawing.Size(292, 21);
			this.lblArticleTitle.TabIndex = 4;
			this.lblArticleTitle.Text = "标题";
			// 
			// separateBox2
			// 
			this.separateBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.separateBox2.BorderColor = System.Drawing.Color.LightGray;
			this.separateBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.separateBox2.Location = new System.Drawing.Point(0, 40);
			this.separateBox2.Name = "separateBox2";
			this.separateBox2.Size = new System.Drawing.Size(373, 2);
			this.separateBox2.TabIndex = 5;
			this.separateBox2.Text = "separateBox2";
			// 
			// UcArticleEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelBrowse);
			this.Controls.Add(this.panel17);
			this.Name = "UcArticleEdit";
			this.Size = new System.Drawing.Size(373, 601);
			this.panel17.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Panel panel17;
		private JsmPublicControl.JsmButton btnWorkContext;
		private System.Windows.Forms.Panel panelBrowse;
		private System.Windows.Forms.Label lblArticleTitle;
		private JsmPublicControl.SeparateBox separateBox2;
	}
}
