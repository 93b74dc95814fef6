/*
 * Shows every row of the UserPersonTag table as a tag button, each with a related count from
 * CaldebexPersonData. The constructor creates the tag list in code and docks it into the panel.
 * The Load event calls LoadLstTag, which can be called again later to rebuild the buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using JsmPublicControl;
using SolraTro.DB;

namespace SolraTro.Phone
{
    public partial class UcPersonTag : UserControl
    {
        public TagListView tagListWorkTag;
        SqliteDBService sqliteDBService;
        CaldebexPersonData caldebexDataService = null;
   
        #region event
        #endregion

        public UcPersonTag(SqliteDBService sqliteDBService, CaldebexPersonData caldebexDataService)
        {
            InitializeComponent();
            this.sqliteDBService = sqliteDBService;
            this.caldebexDataService = caldebexDataService;

            // Created here rather than in InitializeComponent, and filled by LoadLstTag.
            tagListWorkTag = new JsmPublicControl.TagListView();
            panelWorkTag.Controls.Add(tagListWorkTag);

            tagListWorkTag.Dock = DockStyle.Fill;
            tagListWorkTag.BorderStyle = BorderStyle.None;
            tagListWorkTag.BackColor = Color.White;

            this.Load += new EventHandler(UcPersonTag_Load);
        }

        void UcPersonTag_Load(object sender, EventArgs e)
        {
            LoadLstTag();
        }

        public void LoadLstTag()
        {
            string sql = "select * from UserPersonTag";
            List<Dictionary<string, string>> allInfo = sqliteDBService.GetDataInfo(sql);

            // Cleared first, so each reload replaces the buttons instead of adding duplicates.
            tagListWorkTag.Tags.TagButtons.Clear();
            foreach (Dictionary<string, string> info in allInfo)
            {
                JsmPublicControl.TagButton tb = new TagButton(info["TagName"], info["GUID"], null);
                //计算相关任务数量
                int relateNum = caldebexDataService.GetRelateNum(tb.Tip.ToString());
                if (relateNum > 0)
                {
                    tb.Num = relateNum.ToString();
                }
                else
                {
                    tb.Num = "";
                }
                tagListWorkTag.Tags.TagButtons.Add(tb);
            }

            tagListWorkTag.Invalidate();
        }
    }
}
