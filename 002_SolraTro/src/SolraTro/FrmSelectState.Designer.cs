namespace SolraTro
{
    partial class FrmSelectState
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
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader1 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            this.lstViewState = new JsmTreeList.ListContentView();
            this.SuspendLayout();
            // 
            // lstViewState
            // 
            this.lstViewState.BackColor = System.Drawing.Color.White;
            this.lstViewState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            toggleColumnHeader1.Width = 300;
            this.lstViewState.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
            toggleColumnHeader1});
            this.lstViewState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewState.DropNode = null;
            this.lstViewState.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstViewState.ForeColor = System.Drawing.Color.Black;
            this.lstViewState.HeaderColor = System.Drawing.Color.White;
            this.lstViewState.HeaderMenu = null;
            this.lstViewState.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewState.ItemHeight = 36;
            this.lstViewState.ItemMenu = null;
            this.lstViewState.Location = new System.Drawing.Point(0, 0);
            this.lstViewState.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.Single;
            this.lstViewState.Name = "lstViewState";
            this.lstViewState.RowExpandColor = System.Drawing.Color.LightGray;
            this.lstViewState.RowSelectColor = System.Drawing.Color.LightSteelBlue;
            this.lstViewState.RowSelectForeColor = System.Drawing.Color.Black;
            this.lstViewState.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewState.RowTrackColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewState.SelectedNode = null;
            this.lstViewState.Size = new System.Drawing.Size(200, 218);
            this.lstViewState.SmallImageList = null;
            this.lstViewState.StateImageList = null;
            this.lstViewState.TabIndex = 0;
            this.lstViewState.Text = "listContentView1";
            this.lstViewState.NodeMouseClick += new JsmTreeList.ListContentViewEventHandler(this.lstViewState_NodeMouseClick);
            // 
            // FrmSelectState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 218);
            this.Controls.Add(this.lstViewState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmSelectState";
            this.ShowInTaskbar = false;
            this.Text = "选择状态";
            this.Load += new System.EventHandler(this.FrmSelectState_Load);
            this.ResumeLayout(false);
        }

        private JsmTreeList.ListContentView lstViewState;
    }
}
