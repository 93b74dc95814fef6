/*
 * Lists the operation log rows of one work item, read from UserWorkList_log by its WorkGUID, and
 * shows the chosen row in detail. The constructor stores the database service and GUID, the Load
 * event fills the list once, and choosing a row writes its Content into the lower text box. When
 * the row carries version JSON in VerInfo, that version's text is appended, followed by the text
 * from NowCotentInfo when the caller has set it. The row's full dictionary rides in each item's
 * Tag, linking the list to the detail view.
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
    /// 流转信息：事务的操作日志(UserWorkList_log)
    /// </summary>
    public partial class FrmWorkStateLog : Form
    {
        private SqliteDBService sqliteDBService = null;
        private string workGUID = "";

        /// <summary>
        /// 当前内容(版本信息的JSON)，选中带版本信息的日志时用来对照
        /// </summary>
        public string NowCotentInfo { get; set; }

        public FrmWorkStateLog(SqliteDBService sqliteDBService, string workGUID, string workContent)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            this.sqliteDBService = sqliteDBService;
            this.workGUID = workGUID;
            this.lblContent.Text = workContent;
            // Starts empty, so the current-version block stays hidden until the caller assigns the
            // property.
            this.NowCotentInfo = "";
        }

        void FrmWorkStateLog_Load(object sender, EventArgs e)
        {
            LoadLog();
        }

        private void LoadLog()
        {
            lstLog.Items.Clear();
            // Each row is a column-to-value dictionary; the indexers below throw
            // KeyNotFoundException if CreatedAt, UserID, Title or Content is missing.
            List<Dictionary<string, string>> lstInfo = sqliteDBService.GetDataInfo("UserWorkList_log", "WorkGUID", workGUID);
            // 按时间先后显示
            lstInfo.Sort((a, b) => string.CompareOrdinal(a["CreatedAt"], b["CreatedAt"]));
            foreach (Dictionary<string, string> info in lstInfo)
            {
                ListViewItem item = new ListViewItem(info["CreatedAt"]);
                item.SubItems.Add(SyncManage.GetUserName(info["UserID"]));
                item.SubItems.Add(info["Title"]);
                item.SubItems.Add(info["Content"]);
                // The whole row is kept so the selection handler can reach VerInfo, which has no
                // column in the list.
                item.Tag = info;
                lstLog.Items.Add(item);
            }
        }

        void lstLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; returning then leaves the
            // previous detail text on screen.
            if (lstLog.SelectedItems.Count == 0) return;
            Dictionary<string, string> info = lstLog.SelectedItems[0].Tag as Dictionary<string, string>;
            string text = info["Content"];
            if (info.ContainsKey("VerInfo") && !string.IsNullOrEmpty(info["VerInfo"]))
            {
                text += "\r\n\r\n该版本：\r\n" + GetVerText(info["VerInfo"]);
                if (!string.IsNullOrEmpty(NowCotentInfo))
                {
                    text += "\r\n\r\n当前版本：\r\n" + GetVerText(NowCotentInfo);
                }
            }
            txtDetail.Text = text;
        }

        /// <summary>
        /// 版本信息为 {"Content":内容,"ChildContent":[子任务...]}
        /// </summary>
        private static string GetVerText(string verInfo)
        {
            // Text that is not a JSON object makes Parse throw, and the exception leaves the
            // selection handler unhandled here.
            JObject json = JObject.Parse(verInfo);
            string text = (string)json["Content"];
            JArray arrChild = json["ChildContent"] as JArray;
            if (arrChild != null)
            {
                foreach (JToken child in arrChild)
                {
                    // For {"Content":"A","ChildContent":["b","c"]} the result is "A", then "  - b"
                    // and "  - c" on their own lines; a missing Content is null and concatenates
                    // as empty.
                    text += "\r\n  - " + (string)child;
                }
            }
            return text;
        }
    }
}
