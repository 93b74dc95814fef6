/*
 * A dialog that edits a date filter kept in the UserSysSet row named CollectorSortType. The
 * constructor labels the filter after the current sort rule and tags each radio button with its
 * type string, then loads the saved row. On load, the saved Type checks the radio button whose Tag
 * matches, and the Val JSON fills the two date pickers. On OK, the checked button's Tag and the
 * dates, in yyyy-MM-dd form, are written back through CaldebexWorkService.UpdateAdvanceSet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;
using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 排序高级设置：按当前排序字段的日期筛选列表，存于 UserSysSet(Name='CollectorSortType')，
    /// Type 为 all / startfinishDate / recentThreeMonth / recentSixMonth / recentYear，Val 为 {"startdate","finishdate"}。
    /// </summary>
    public partial class FrmSortAdvanceSet : Form
    {
        /// <summary>
        /// This is the shared service held by SyncManage; the dialog reads from it and writes
        /// through it.
        /// </summary>
        private SqliteDBService sqliteDBService = null;

        public FrmSortAdvanceSet(string sortRule)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            sqliteDBService = SyncManage.sqliteDBService;

            // 标题、优先级排序时按录入时间筛选
            string dateName = "录入时间";
            // The comparison is exact; any other rule keeps the entry-time label.
            if (sortRule == "sortWorkDate") dateName = "计划开始时间";
            else if (sortRule == "sortFinishDate") dateName = "实际完成时间";
            this.lblSortRule.Text = "按" + dateName + "筛选：";

            // The tags must be set before LoadAdvanceSet, which matches the saved Type against
            // them.
            rdAll.Tag = "all";
            rdStartFinishDate.Tag = "startfinishDate";
            rdRecentThreeMonth.Tag = "recentThreeMonth";
            rdRecentSixMonth.Tag = "recentSixMonth";
            rdRecentYear.Tag = "recentYear";
            LoadAdvanceSet();
        }

        private void LoadAdvanceSet()
        {
            string type = "all";
            // Reset both pickers first, so a missing row or an empty Val leaves them unchecked.
            SetDate(dtStartDate, null);
            SetDate(dtFinishDate, null);
            // Only the first matching row is read.
            List<Dictionary<string, string>> data = sqliteDBService.GetDataInfo("UserSysSet", "Name", "CollectorSortType");
            if (data.Count > 0)
            {
                type = data[0]["Type"];
                if (data[0]["Val"] != "")
                {
                    JObject valObj = JObject.Parse(data[0]["Val"]);
                    SetDate(dtStartDate, valObj["startdate"]);
                    SetDate(dtFinishDate, valObj["finishdate"]);
                }
            }
            foreach (Control c in this.gbDateType.Controls)
            {
                RadioButton rd = c as RadioButton;
                // If the saved Type matches no tag, no button is checked, and OK then saves "all".
                if (rd != null && rd.Tag.ToString() == type)
                {
                    rd.Checked = true;
                }
            }
            // Called directly because CheckedChanged does not fire when no button changes state,
            // so the picker enabled state is synced by hand.
            rdDate_CheckedChanged(null, null);
        }

        private void SetDate(DateTimePicker dtPicker, JToken value)
        {
            DateTime date;
            // The picker is checked only when the key exists and parses as a date; a saved empty
            // string leaves it unchecked.
            dtPicker.Checked = value != null && DateTime.TryParse(value.ToString(), out date);
            if (dtPicker.Checked)
            {
                dtPicker.Value = DateTime.Parse(value.ToString());
            }
        }

        private void rdDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are editable only in start-finish mode.
            dtStartDate.Enabled = dtFinishDate.Enabled = rdStartFinishDate.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string type = "all";
            foreach (Control c in this.gbDateType.Controls)
            {
                RadioButton rd = c as RadioButton;
                if (rd != null && rd.Checked)
                {
                    type = rd.Tag.ToString();
                }
            }
            JObject val = new JObject();
            if (type == "startfinishDate")
            {
                // At least one end is required; a one-sided range is saved with the other end as
                // an empty string.
                if (!dtStartDate.Checked && !dtFinishDate.Checked)
                {
                    MessageBox.Show("请设置起止日期", "提示");
                    return;
                }
                val["startdate"] = dtStartDate.Checked ? dtStartDate.Value.ToString("yyyy-MM-dd") : "";
                val["finishdate"] = dtFinishDate.Checked ? dtFinishDate.Value.ToString("yyyy-MM-dd") : "";
            }
            // For every type except startfinishDate, Val is saved as "{}", which loads back as two
            // unchecked pickers.
            CaldebexWorkService.UpdateAdvanceSet(sqliteDBService, "CollectorSortType", type, val.ToString(Newtonsoft.Json.Formatting.None));
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
