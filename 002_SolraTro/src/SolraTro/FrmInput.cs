/*
 * Imports work items from a comma- or tab-separated text file into the current user's database.
 * The constructor shows the accepted column names. The OK handler checks that the file exists and
 * that its header contains the 内容 column. InputWork then turns each later line into a work record,
 * using SplitLine for the header and for every data line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 导入事务：文本文件(逗号或制表符分隔)，第一行为列名，列名见 InOutputService.InputColumn
    /// </summary>
    public partial class FrmInput : Form
    {
        public FrmInput()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            // InputColumn must be filled before the label is built from it and before InputWork
            // looks up columns in it.
            InOutputService.InitInputColumn();
            lblColumn.Text = "第一行为列名：" + string.Join(",", InOutputService.InputColumn.ToArray());
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDlg = new OpenFileDialog())
            {
                openDlg.Filter = "文本文件(*.csv;*.txt)|*.csv;*.txt|所有文件(*.*)|*.*";
                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    txtFileName.Text = openDlg.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFileName.Text))
            {
                MessageBox.Show("请选择要导入的文件", "提示");
                return;
            }
            // The file is read with the system default encoding, so files saved in another
            // encoding may not decode correctly.
            string[] lines = File.ReadAllLines(txtFileName.Text, Encoding.Default);
            // An empty file, or a header without the 内容 column, stops the import before anything
            // is written.
            if (lines.Length == 0 || !new List<string>(SplitLine(lines[0])).Contains("内容"))
            {
                MessageBox.Show("文件第一行没有列名：内容", "提示");
                return;
            }
            int count = InputWork(lines);
            MessageBox.Show("导入完成，共导入" + count + "条事务", "提示");
            // Setting DialogResult closes the modal dialog and tells the caller that an import
            // ran.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 按列名取值，只取 InputColumn 中的列，内容为空的行跳过
        /// </summary>
        private int InputWork(string[] lines)
        {
            // Every line is written through the shared database service and filed under the
            // signed-in user.
            SqliteDBService sqliteDBService = SyncManage.sqliteDBService;
            string[] heads = SplitLine(lines[0]);
            int count = 0;
            for (int i = 1; i < lines.Length; i++)
            {
                string[] values = SplitLine(lines[i]);
                Dictionary<string, string> data = new Dictionary<string, string>();
                // A line with fewer fields than the header fills only the columns it has, and
                // extra fields beyond the header are ignored.
                for (int j = 0; j < heads.Length && j < values.Length; j++)
                {
                    // A header is used only if it is enabled in InputColumn and also has a field
                    // key in dcAllInputColumn; other columns are dropped.
                    if (InOutputService.InputColumn.Contains(heads[j]) && InOutputService.dcAllInputColumn.ContainsKey(heads[j]))
                    {
                        data[InOutputService.dcAllInputColumn[heads[j]]] = values[j].Trim();
                    }
                }
                // Lines with a missing or blank content field are skipped and not counted.
                if (!data.ContainsKey("WorkContent") || data["WorkContent"] == "") continue;

                // A blank or missing importance value defaults to "0".
                string important = data.ContainsKey("Important") && data["Important"] != "" ? data["Important"] : "0";
                string workDate = "";
                string workTime = "";
                DateTime date;
                if (data.ContainsKey("WorkDate") && DateTime.TryParse(data["WorkDate"], out date))
                {
                    workDate = date.ToString("yyyy-MM-dd");
                    // A time is kept only when the date text has a space, as in a date followed by
                    // 08:30; a bare date leaves workTime empty.
                    if (data["WorkDate"].Trim().Contains(" ")) workTime = date.ToString("HH:mm");
                }
                // The state is applied in a second call, using the GUID returned by the insert.
                Dictionary<string, string> workData = CaldebexWorkService.AddWorkData(sqliteDBService, SyncManage.userID, data["WorkContent"], workDate, "", important, workTime);
                if (data.ContainsKey("WorkState") && data["WorkState"] != "")
                {
                    CaldebexWorkService.SetWorkState(sqliteDBService, workData["GUID"], data["WorkState"]);
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// 有制表符按制表符分隔，否则按逗号分隔；双引号内的逗号不分隔，两个双引号表示一个双引号
        /// </summary>
        private static string[] SplitLine(string line)
        {
            // The separator is chosen for each line on its own, so a tab anywhere in a line makes
            // commas in that line ordinary text.
            char separator = line.Contains("\t") ? '\t' : ',';
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                // Inside quotes a doubled quote adds one quote character. For example,
                // a,"b,c","d""e" splits into a, b,c and d"e.
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
                {
                    value.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (c == separator && !quoted)
                {
                    values.Add(value.ToString());
                    value.Length = 0;
                }
                else
                {
                    value.Append(c);
                }
            }
            // The last field is added after the loop, so an empty line gives one empty field and a
            // trailing separator gives an empty last field.
            values.Add(value.ToString());
            return values.ToArray();
        }
    }
}
