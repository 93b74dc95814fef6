/*
 * Lets the user attach tags from the table named by tagTable to one work item, or to a batch of
 * them. On Load the lower TagListView is filled with every tag in that table, and the upper one
 * with the tags already linked to guid; the upper panel collapses to zero height when there are
 * none. Clicking a lower tag, or creating a new tag from the text box, links it. Deleting from the
 * upper list unlinks it, and deleting from the lower list removes the tag after confirmation. When
 * LstWorkGUID is non-empty, link and unlink calls use it instead of guid, while every refresh of
 * the upper list still reads guid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Data.SQLite;

using PublicComponent;
using SolraTro.DB;
using JsmPublicControl;
using SolraTro.TreeListHelper;
using SolraTro.Work;
using SolraTro.Service;

namespace SolraTro
{
    //多个工作项，可能是一组项目
	public partial class FrmEditTag : Form
	{
        /// <summary>
        /// Stays null until Load assigns the shared service, and every handler uses it.
        /// </summary>
        private SqliteDBService sqliteDBService = null;
        /// <summary>
        /// Lower list of all tags in tagTable; clicking a tag links it, and its delete button
        /// removes the tag itself.
        /// </summary>
        private TagListView tagListWorkTag;
        /// <summary>
        /// Upper list of the tags already linked to guid; its delete button only unlinks.
        /// </summary>
        private TagListView tagWorkList;

        private string guid = "";
        private string name = "";
        private string tagTable = "";
        /// <summary>
        /// Optional batch of work ids set by the caller; when it holds any entries it replaces guid
        /// as the target of link and unlink calls.
        /// </summary>
        private List<string> lstWorkGUID = null;
        public List<string> LstWorkGUID
        {
            get { return lstWorkGUID; }
            set { lstWorkGUID = value; }
        }

		public FrmEditTag(string tagTable, string guid, string name)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
            InitializeComponent();

            StartPosition = FormStartPosition.CenterParent;

			this.tagTable = tagTable;
			this.guid = guid;
			this.name = name;
			// For example, name "Report" gives the caption "Report-标签".
			this.Text = this.name + "-标签";
            
			tagListWorkTag = new TagListView();
			panelWorkTag.Controls.Add(tagListWorkTag);
			tagListWorkTag.Dock = DockStyle.Fill;
			tagListWorkTag.BorderStyle = BorderStyle.None;
			tagListWorkTag.BackColor = System.Drawing.SystemColors.ButtonFace;
            tagListWorkTag.ShowAddButton = false;
			tagListWorkTag.TagDeleteClick += new EventHandler(tagListWorkTag_TagDeleteClick);
			tagListWorkTag.TagButtonClick += new EventHandler(tagListWorkTag_TagButtonClick);
            
			tagWorkList = new TagListView();
			panelWorkTagList.Controls.Add(tagWorkList);
			tagWorkList.Dock = DockStyle.Fill;
			tagWorkList.BorderStyle = BorderStyle.None;
			tagWorkList.BackColor = System.Drawing.Color.White;
            tagWorkList.ShowAddButton = false;
			tagWorkList.TagDeleteClick += new EventHandler(tagWorkList_TagDeleteClick);
		}

		void FrmEditTag_Load(object sender, EventArgs e)
		{
			sqliteDBService = SyncManage.sqliteDBService;
			LoadLstTag();
			LoadWorkTagList(guid);
		}

		private void LoadLstTag()
		{
			// Each row must carry "TagName" and "GUID" keys, since the indexer throws on a missing
			// key.
			List<Dictionary<string, string>> dics = CaldebexWorkService.GetAllTag(sqliteDBService, tagTable);
			// Cleared first so a reload does not duplicate buttons.
			tagListWorkTag.Tags.TagButtons.Clear();
			foreach (Dictionary<string, string> myWork in dics) {
				TagButton button = new TagButton(myWork["TagName"], myWork["GUID"], null);
				tagListWorkTag.Tags.TagButtons.Add(button);
			}
			tagListWorkTag.Invalidate();
		}

		private void LoadWorkTagList(string workGUID)
		{
			tagWorkList.Tags.TagButtons.Clear();
			List<Dictionary<string, string>> dics = CaldebexWorkService.GetWorkTag(sqliteDBService, tagTable, workGUID);
			// With no linked tags the panel is hidden and given zero height, so the docked panels
			// below move up.
			if(dics.Count < 1){
                panelWorkTagList.Height = 0;
                panelWorkTagList.Visible = false;
                return;
			}
			foreach (Dictionary<string, string> myWork in dics) {
				TagButton button = new TagButton(myWork["TagName"], myWork["GUID"], null);
				tagWorkList.Tags.TagButtons.Add(button);
			}
			tagWorkList.Invalidate();
			// 86 restores the panel after an earlier collapse; the designer height is 80.
			panelWorkTagList.Height = 86;
            panelWorkTagList.Visible = true;
		}

		void tagListWorkTag_TagButtonClick(object sender, EventArgs e)
		{
			TagButton button = sender as TagButton;
			if (button != null) {
				// The handlers read the tag id from Tip, so an empty Tip leaves nothing to link.
				if (button.Tip != "") {
					string guid = button.Tip;
					// Returns without touching the database if the tag already shows in the upper
					// list, which avoids a second link.
					foreach (TagButton tagObj in tagWorkList.Tags.TagButtons) {
						if (tagObj != null) {
							if (tagObj.Tip != "") {
								if (tagObj.Tip == guid) {
									return;
								}
							}
						}
					}
					if (lstWorkGUID != null && lstWorkGUID.Count > 0)
					{
                        CaldebexWorkService.AddWorksInTag(sqliteDBService, tagTable, lstWorkGUID, guid);
					}else{
                        CaldebexWorkService.AddWorkInTag(sqliteDBService, tagTable, this.guid, guid);
					}
					// Reloads from the database rather than appending, so the upper list shows
					// what is stored for guid.
					LoadWorkTagList(this.guid);
				}
			}
		}

		private void tagListWorkTag_TagDeleteClick(object sender, EventArgs e)
		{
			TagButton button = sender as TagButton;
			if (button != null) {
				if (button.Tip != "") {
					// Only Yes proceeds; after the delete the upper list is reloaded, so the tag
					// also disappears there if it was linked.
					if (MessageBox.Show("确认删除标签：" + button.Text, "提示", MessageBoxButtons.YesNo) == DialogResult.Yes) {
						string guid = button.Tip;
						CaldebexWorkService.DelTag(sqliteDBService, tagTable, guid);
						tagListWorkTag.RemoveTagButton(button);
						LoadWorkTagList(this.guid);
					}
				}
			}
		}

		private void tagWorkList_TagDeleteClick(object sender, EventArgs e)
		{
			TagButton button = sender as TagButton;
			if (button != null) {
				if (button.Tip != "") {
					string guid = button.Tip;
					// Unlinks from the batch when one is set, otherwise from guid only; the button
					// is then removed locally without a reload.
					if (lstWorkGUID != null && lstWorkGUID.Count > 0){
                        CaldebexWorkService.DelWorksInTag(sqliteDBService, tagTable, lstWorkGUID, guid);
					}else{
                        CaldebexWorkService.DelWorkInTag(sqliteDBService, tagTable, this.guid, guid);
					}
					tagWorkList.RemoveTagButton(button);
				}
			}
		}

		void btnNew_Click(object sender, EventArgs e)
		{            
			string tagName = txtTagName.Text.Trim ();
			// Blank or whitespace-only input does nothing.
			if (tagName == "") return;
			// The duplicate check is an exact, case-sensitive text match against the names in the
			// lower list.
			foreach (TagButton tagObj in tagListWorkTag.Tags.TagButtons) {
				if (tagObj.Text == tagName) {
					MessageBox.Show("已经存在此标签", "提示");
					return;
				}
			}
			Dictionary<string, string> dicWork = CaldebexWorkService.AddTag(sqliteDBService, tagTable, SyncManage.userID, tagName);
			txtTagName.Text = "";
			// Pumps pending messages so the cleared text box repaints before the remaining
			// database calls.
			Application.DoEvents();
			TagButton button = new TagButton (dicWork["TagName"], dicWork["GUID"], null);
			tagListWorkTag.AddTagButton (button);
			// The new tag is linked at once, to the batch if one is set, otherwise to guid.
			if (lstWorkGUID != null && lstWorkGUID.Count > 0)
			{
                CaldebexWorkService.AddWorksInTag(sqliteDBService, tagTable, lstWorkGUID, dicWork["GUID"]);
			}else{
                CaldebexWorkService.AddWorkInTag(sqliteDBService, tagTable, this.guid, dicWork["GUID"]);
			}
			LoadWorkTagList(this.guid);
		}

		void FrmEditTag_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Every close reports OK, whether or not anything changed.
			DialogResult = DialogResult.OK;
		}

		void txtTagName_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter acts like the 新增 button; btnNew_Click ignores sender and e, so passing nulls
			// is harmless.
			if (e.KeyCode == Keys.Return) {
				btnNew_Click(null, null);
			}
		}
	}
}
