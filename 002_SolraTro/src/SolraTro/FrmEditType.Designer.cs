namespace SolraTro
{
	partial class FrmEditType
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
			this.components = new System.ComponentModel.Container();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader1 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditType));
			this.panelWorkTagList = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstViewWorkType = new JsmTreeList.ListContentView();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelWorkTagList
			// 
			this.panelWorkTagList.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWorkTagList.Location = new System.Drawing.Point(0, 0);
			this.panelWorkTagList.Name = "panelWorkTagList";
			this.panelWorkTagList.Size = new System.Drawing.Size(366, 10);
			this.panelWorkTagList.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lstViewWorkType);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 10);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(366, 454);
			this.panel1.TabIndex = 2;
			// 
			// lstViewWorkType
			// 
			this.lstViewWorkType.AllowDrop = true;
			this.lstViewWorkType.BackColor = System.Drawing.SystemColors.Control;
			this.lstViewWorkType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			toggleColumnHeader1.ForeColor = System.Drawing.Color.Black;
			toggleColumnHeader1.Hovered = false;
			toggleColumnHeader1.Image = null;
			toggleColumnHeader1.Index = 0;
			toggleColumnHeader1.Pressed = false;
			toggleColumnHeader1.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Slide;
			toggleColumnHeader1.Selected = false;
			toggleColumnHeader1.ShowProgress = false;
			toggleColumnHeader1.Text = "文本";
			toggleColumnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader1.Visible = true;
			toggleColumnHeader1.Width = 600;
			this.lstViewWorkType.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
			toggleColumnHeader1});
			this.lstViewWorkType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewWorkType.DropNode = null;
			this.lstViewWorkType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lstViewWorkType.ForeColor = System.Drawing.Color.DimGray;
			this.lstViewWorkType.HeaderColor = System.Drawing.Color.White;
			this.lstViewWorkType.HeaderMenu = null;
			this.lstViewWorkType.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewWorkType.ItemHeight = 36;
			this.lstViewWorkType.ItemMenu = null;
			this.lstViewWorkType.Location = new System.Drawing.Point(0, 0);
			this.lstViewWorkType.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.Single;
			this.lstViewWorkType.Name = "lstViewWorkType";
			this.lstViewWorkType.RowExpandColor = System.Drawing.Color.Gray;
			this.lstViewWorkType.RowSelectColor = System.Drawing.Color.LightGray;
			this.lstViewWorkType.RowSelectForeColor = System.Drawing.Color.DimGray;
			this.lstViewWorkType.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
			this.lstViewWorkType.RowTrackColor = System.Drawing.SystemColors.ButtonFace;
			this.lstViewWorkType.SelectedNode = null;
			this.lstViewWorkType.Size = new System.Drawing.Size(366, 454);
			this.lstViewWorkType.SmallImageList = this.imageList2;
			this.lstViewWorkType.StateImageList = null;
			this.lstViewWorkType.TabIndex = 4;
			this.lstViewWorkType.Text = "listContentView1";
			this.lstViewWorkType.ImageMouseClick += new JsmTreeList.ListColumnImageEventHandler(this.lstViewWorkType_ImageMouseClick);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "未开始.png");
			this.imageList2.Images.SetKeyName(1, "完成.png");
			// 
			// FrmEditType
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(366, 464);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelWorkTagList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmEditType";
			this.Text = "分类";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditType_FormClosing);
			this.Load += new System.EventHandler(this.FrmEditType_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panelWorkTagList;
		private System.Windows.Forms.Panel panel1;
		private JsmTreeList.ListContentView lstViewWorkType;
		private System.Windows.Forms.ImageList imageList2;
	}
}
