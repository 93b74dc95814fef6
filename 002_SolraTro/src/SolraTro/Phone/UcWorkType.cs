/*
 * Shows work categories as a tree with a count column. On Load, LoadLstType fetches the sorted
 * type rows, builds the tree through CListHelper and keeps the returned node map in the public
 * dcNode. It then asks the work data service for a related-item count per tagged node and adds it
 * as a second cell. Calling LoadLstType again rebuilds the tree and replaces dcNode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Base;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.DB;
using SolraTro.TreeListHelper;

namespace SolraTro.Phone
{
	public class UcWorkType : UserControl
	{	
		private SqliteDBService sqliteDBService;
		private Panel panel1;
		public ListContentView lstViewWorkType;
		private CaldebexWorkData caldebexDataService = null;
		private IContainer components = null;
		public Dictionary<string, TreeListNode> dcNode = null;
		
		
		public UcWorkType(SqliteDBService sqliteDBService,CaldebexWorkData caldebexDataService)
		{
			InitializeComponent();
			this.sqliteDBService  = sqliteDBService;
			this.caldebexDataService = caldebexDataService;
			
			
			this.Load +=new EventHandler(UcWorkType_Load);
		}
		
		void UcWorkType_Load(object sender, EventArgs e)
		{
			LoadLstType();
		}
		public void LoadLstType()
		{
			List<Dictionary<string,string>> lstType = CaldebexWorkService.GetSortType(sqliteDBService,CaldebexWorkService.WorkTypeTable);
			
			dcNode = CListHelper.TreeShowObject(this.lstViewWorkType,lstType,new List<string>{"TypeName"},"GUID","FatherID",7);
			
			// Every category, nested ones included, gets a count cell in the second column; a
			// zero count leaves the cell empty.
			foreach(TreeListNode node in dcNode.Values)
			{
				// Nodes without a Tag get no count cell at all, so their second column stays
				// absent rather than empty.
				if(node.Tag == null)
				{
					continue;
				}
				// The Tag's string form is the value GetRelateNum is queried with.
				int Num = caldebexDataService.GetRelateNum(node.Tag.ToString());
				node.SubItems.Add(Num > 0 ? Num.ToString() : "", -1);
			}
			// Adding sub-items does not repaint by itself; this forces the new counts to appear.
			this.lstViewWorkType.Invalidate();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			ToggleColumnHeader toggleColumnHeader1 = new ToggleColumnHeader();
			ToggleColumnHeader toggleColumnHeader2 = new ToggleColumnHeader();
			this.panel1 = new Panel();
			this.lstViewWorkType = new ListContentView();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lstViewWorkType);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(299, 452);
			this.panel1.TabIndex = 0;
			// 
			// lstViewWorkType
			// 
			this.lstViewWorkType.AllowDrop = true;
			this.lstViewWorkType.BackColor = Color.White;
			this.lstViewWorkType.BorderStyle = BorderStyle.None;
			this.lstViewWorkType.ColumnAutoSize = true;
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
			toggleColumnHeader1.Width = 269;
			toggleColumnHeader2.ForeColor = Color.Black;
			toggleColumnHeader2.Hovered = false;
			toggleColumnHeader2.Image = null;
			toggleColumnHeader2.Index = 0;
			toggleColumnHeader2.Pressed = false;
			toggleColumnHeader2.ScaleStyle = ColumnScaleStyle.Slide;
			toggleColumnHeader2.Selected = false;
			toggleColumnHeader2.ShowProgress = false;
			toggleColumnHeader2.Text = "数量";
			toggleColumnHeader2.TextAlign = HorizontalAlignment.Left;
			toggleColumnHeader2.Visible = true;
			toggleColumnHeader2.Width = 30;
			this.lstViewWorkType.Columns.AddRange(new ToggleColumnHeader[] {
				toggleColumnHeader1,
				toggleColumnHeader2});
			this.lstViewWorkType.Dock = DockStyle.Fill;
			this.lstViewWorkType.DropNode = null;
			this.lstViewWorkType.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lstViewWorkType.ForeColor = Color.DimGray;
			this.lstViewWorkType.HeaderColor = Color.White;
			this.lstViewWorkType.HeaderMenu = null;
			this.lstViewWorkType.HeaderStyle = ColumnHeaderStyle.None;
			this.lstViewWorkType.ItemHeight = 36;
			this.lstViewWorkType.ItemMenu = null;
			this.lstViewWorkType.Location = new Point(0, 0);
			this.lstViewWorkType.MultiSelectMode = MultiSelectMode.Single;
			this.lstViewWorkType.Name = "lstViewWorkType";
			this.lstViewWorkType.RowExpandColor = Color.DarkGray;
			this.lstViewWorkType.RowSelectColor = Color.LightGray;
			this.lstViewWorkType.RowSelectForeColor = Color.DimGray;
			this.lstViewWorkType.RowSpliteColor = Color.WhiteSmoke;
			this.lstViewWorkType.RowTrackColor = SystemColors.ButtonFace;
			this.lstViewWorkType.SelectedNode = null;
			this.lstViewWorkType.Size = new Size(299, 452);
			this.lstViewWorkType.SmallImageList = null;
			this.lstViewWorkType.StateImageList = null;
			this.lstViewWorkType.TabIndex = 4;
			this.lstViewWorkType.Text = "listContentView1";
			// 
			// UcWorkType
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "UcWorkType";
			this.Size = new Size(299, 452);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
