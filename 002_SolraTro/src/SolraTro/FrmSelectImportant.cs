/*
 * Shows a modal priority picker. It lists four fixed labels whose node Tag holds a numeric string
 * from "3" down to "0", and it preselects the node whose Tag equals Important. Clicking a node
 * stores that node's Tag in Important and closes the form with DialogResult OK. The caller sets
 * Important before showing the form and reads it back after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Base;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 选择优先级
    /// </summary>
    public class FrmSelectImportant : Form
    {
        private Panel panel2;
        private Panel panel3;
        private ListContentView lstViewWorkList;
        private ImageList imageList3;
        private Panel panel4;
        private Panel panel1;
        public string Important
        {
            get
            {
                return important;
            }
            set
            {
                important = value;
            }
        }
        /// <summary>
        /// Defaults to "0", which matches the last entry, so an untouched form preselects that one.
        /// </summary>
        private string important = "0";
        private IContainer components = null;
        public FrmSelectImportant()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(FrmSelectImportant_Load);
        }

        void FrmSelectImportant_Load(object sender, EventArgs e)
        {
            this.LoadImport();
        }

        private void LoadImport()
        {
            // ps and vs are parallel arrays: the label at index i gets tag vs[i].
            string[] ps = new string[] { "优先级高", "优先级中", "优先级低", "优先级无" };
            string[] vs = new string[] { "3", "2", "1", "0" };

            for (int i = 0; i < ps.Length; i++)
            {
                TreeListNode node = new TreeListNode(ps[i], i);
                node.Tag = vs[i];
                // If important matches none of the four tags, for example "5", no node starts
                // selected.
                if (vs[i] == important)
                {
                    this.lstViewWorkList.SelectedNode = node;
                    node.Selected = true;
                }
                this.lstViewWorkList.Nodes.Add(node);
            }
            // Forces a repaint once all nodes are added and the selection is set.
            this.lstViewWorkList.Invalidate();
        }

        private void lstViewWorkList_NodeMouseClick(object sender, TreeListNode e)
        {
            // A click that hits no node, or a node without a Tag, is ignored and the form stays
            // open.
            if (e == null || e.Tag == null)
                return;

            this.important = e.Tag.ToString();
            // Setting DialogResult closes the modal form with the new value in place.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.components = new Container();
            ToggleColumnHeader toggleColumnHeader1 = new ToggleColumnHeader();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectImportant));
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.lstViewWorkList = new ListContentView();
            this.imageList3 = new ImageList(this.components);
            this.panel1 = new Panel();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 180);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(285, 31);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(285, 180);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lstViewWorkList);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 28);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(285, 152);
            this.panel4.TabIndex = 5;
            // 
            // lstViewWorkList
            // 
            this.lstViewWorkList.BackColor = Color.White;
            this.lstViewWorkList.BorderStyle = BorderStyle.FixedSingle;
            toggleColumnHeader1.ForeColor = Color.Black;
            toggleColumnHeader1.Hovered = false;
            toggleColumnHeader1.Image = null;
            toggleColumnHeader1.Index = 0;
            toggleColumnHeader1.Pressed = false;
            toggleColumnHeader1.ScaleStyle = ColumnScaleStyle.Slide;
            toggleColumnHeader1.Selected = false;
            toggleColumnHeader1.ShowProgress = false;
            toggleColumnHeader1.Text = "文本";
            toggleColumnHeader1.TextAlign = HorizontalAlignment.Left;
            toggleColumnHeader1.Visible = true;
            toggleColumnHeader1.Width = 300;
            this.lstViewWorkList.Columns.AddRange(new ToggleColumnHeader[] {
            toggleColumnHeader1});
            this.lstViewWorkList.Dock = DockStyle.Fill;
            this.lstViewWorkList.DropNode = null;
            this.lstViewWorkList.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lstViewWorkList.ForeColor = Color.Black;
            this.lstViewWorkList.HeaderColor = Color.White;
            this.lstViewWorkList.HeaderMenu = null;
            this.lstViewWorkList.HeaderStyle = ColumnHeaderStyle.None;
            this.lstViewWorkList.ItemHeight = 36;
            this.lstViewWorkList.ItemMenu = null;
            this.lstViewWorkList.Location = new Point(0, 0);
            this.lstViewWorkList.MultiSelectMode = MultiSelectMode.Single;
            this.lstViewWorkList.Name = "lstViewWorkList";
            this.lstViewWorkList.RowExpandColor = Color.LightGray;
            this.lstViewWorkList.RowSelectColor = Color.LightSteelBlue;
            this.lstViewWorkList.RowSelectForeColor = Color.Black;
            this.lstViewWorkList.RowSpliteColor = Color.WhiteSmoke;
            this.lstViewWorkList.RowTrackColor = Color.WhiteSmoke;
            this.lstViewWorkList.SelectedNode = null;
            this.lstViewWorkList.Size = new Size(285, 152);
            this.lstViewWorkList.SmallImageList = this.imageList3;
            this.lstViewWorkList.StateImageList = null;
            this.lstViewWorkList.TabIndex = 3;
            this.lstViewWorkList.Text = "listContentView1";
            this.lstViewWorkList.NodeMouseClick += new ListContentViewEventHandler(this.lstViewWorkList_NodeMouseClick);
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "优先级1.png");
            this.imageList3.Images.SetKeyName(1, "优先级2.png");
            this.imageList3.Images.SetKeyName(2, "优先级3.png");
            this.imageList3.Images.SetKeyName(3, "优先级4.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(285, 28);
            this.panel1.TabIndex = 4;
            // 
            // FrmSelectImportant
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(285, 211);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelectImportant";
            this.Text = "选择优先级";
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
