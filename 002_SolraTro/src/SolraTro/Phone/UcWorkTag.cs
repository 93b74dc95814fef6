/*
 * Shows the work tags as buttons, each with a count of related items, and lets the user add or
 * delete tags. The designer builds only the panel; the TagListView is created in code and wired to
 * the add and delete handlers. On load, LoadLstTag rebuilds every button from the UserWorkTag
 * table. The add and delete handlers write through CaldebexWorkService and then change the buttons
 * directly instead of reloading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;  // 引入class JsonConvert， public static class JsonConvert: Provides methods for converting between .NET types and JSON types.
using JsmPublicControl;
using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro.Phone
{
	/// <summary>
	/// Description of UcWorkTag.
	/// </summary>
	public class UcWorkTag : UserControl
	{
		private SqliteDBService sqliteDBService;
		private CaldebexWorkData caldebexDataService = null;
		
		public TagListView tagListWorkTag;
		private System.Windows.Forms.Panel panelWorkTag;
		private System.ComponentModel.IContainer components = null;
		
		public UcWorkTag(SqliteDBService sqliteDBService, CaldebexWorkData caldebexDataService)
		{
			InitializeComponent();
			
			this.sqliteDBService = sqliteDBService;
			this.caldebexDataService = caldebexDataService;
			
			// Must follow InitializeComponent, because panelWorkTag is created there.
			tagListWorkTag = new TagListView();
			panelWorkTag.Controls.Add(tagListWorkTag);
			
			tagListWorkTag.Dock = System.Windows.Forms.DockStyle.Fill;
			tagListWorkTag.BorderStyle = System.Windows.Forms.BorderStyle.None;
			tagListWorkTag.BackColor = System.Drawing.Color.White;
			
			tagListWorkTag.TagAddClick += new System.EventHandler(tagListWorkTag_TagAddClick);
			tagListWorkTag.TagDeleteClick += new System.EventHandler(tagListWorkTag_TagDeleteClick);
			
			this.Load += new System.EventHandler(this.UcWorkTag_Load);
		}
		
		void UcWorkTag_Load(object sender, EventArgs e)
		{
			LoadLstTag();
		}
		
		public void LoadLstTag()
		{
			// Reads every row of UserWorkTag; no filter is applied.
			string sql = "select * from UserWorkTag";

			List<Dictionary<string, string>> dicTagText = sqliteDBService.GetDataInfo(sql);
			
			// Clearing first keeps repeated calls from adding the same buttons twice.
			tagListWorkTag.Tags.TagButtons.Clear();
			foreach(Dictionary<string, string> node_i in dicTagText)
			{
				TagButton tag = new TagButton(node_i["TagName"], node_i["GUID"], null);
			
				// GetRelateNum receives tag.Tip, not the display name, as the tag's key; DelTag
				// later uses the same value.
				int relateNum = caldebexDataService.GetRelateNum(tag.Tip.ToString());
				// A count of zero shows an empty badge instead of "0".
				if(relateNum > 0)
				{
					tag.Num = relateNum.ToString();
				}
				else
				{
					tag.Num = "";
				}
			
				tagListWorkTag.Tags.TagButtons.Add(tag);
			}
			
			tagListWorkTag.Invalidate();
		}
		
		void tagListWorkTag_TagAddClick(object sender, EventArgs e)
		{
			FrmAddTag frmAddTag = new FrmAddTag();
			frmAddTag.StartPosition = FormStartPosition.CenterParent;
			if(frmAddTag.ShowDialog() == DialogResult.OK)
			{
				string tag_text =  frmAddTag.Title;

				// 20190322 判断标签重名
				foreach(TagButton i in tagListWorkTag.Tags.TagButtons)
				{
					// Compares the exact text of the buttons now shown, so a name differing only
					// in case is accepted.
					if(i.Text == tag_text)
					{
						MessageBox.Show("标签名称已存在", "提示");
						return;
					}
				}

				
				// The row returned by AddTag supplies both the name and the GUID, so the new
				// button carries the stored GUID.
				Dictionary<string, string> dcReturn = CaldebexWorkService.AddTag(sqliteDBService, CaldebexWorkService.WorkTagTable, SyncManage.userID, tag_text);
							
				TagButton tag = new TagButton(dcReturn["TagName"], dcReturn["GUID"], null);
				tagListWorkTag.AddTagButton(tag);
			}
		}
		
		void tagListWorkTag_TagDeleteClick(object sender, EventArgs e)
		{		
			// The sender is expected to be the clicked TagButton; buttons with an empty Tip are
			// ignored.
			TagButton tag = sender as TagButton;
			if(tag != null && tag.Tip != "")
			{
				if(MessageBox.Show("确认删除标签：" + tag.Text, "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{				
					CaldebexWorkService.DelTag(sqliteDBService, CaldebexWorkService.WorkTagTable, tag.Tip);
					
					// The button is removed from view only after DelTag has run and the user has
					// confirmed.
					tagListWorkTag.RemoveTagButton(tag);
				}
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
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
			this.panelWorkTag = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelWorkTag
			// 
			this.panelWorkTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWorkTag.Location = new System.Drawing.Point(0, 0);
			this.panelWorkTag.Name = "panelWorkTag";
			this.panelWorkTag.Size = new System.Drawing.Size(312, 427);
			this.panelWorkTag.TabIndex = 0;
			// 
			// UcWorkTag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWorkTag);
			this.Name = "UcWorkTag";
			this.Size = new System.Drawing.Size(312, 427);
			this.ResumeLayout(false);
		
		}
	}
}
