/*
 * Shows a contact's fields from a string dictionary and lets only the remark name be edited.
 * LoadPersonInfo must run before saving, because it keeps a reference to the caller's dictionary.
 * btnSave_Click writes the trimmed remark name back into that same dictionary and stores it
 * through the SQLite service taken from SyncManage. It then updates SyncManage's contact name,
 * raises personEdited with "UpdateInfo" and closes a modal host form with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 人员信息编辑：显示联系人资料，可修改备注名称，保存后经 personEdited("UpdateInfo", 数据) 通知调用方。
    /// </summary>
    public partial class UcPersonEdit : UserControl
    {
        public delegate void PersonEditDelegate(string type, Dictionary<string, string> data);
        public PersonEditDelegate personEdited;

        private SqliteDBService sqliteDBService;
        private Dictionary<string, string> personData = null;

        public UcPersonEdit()
        {
            InitializeComponent();
            sqliteDBService = SyncManage.sqliteDBService;
        }

        public void LoadPersonInfo(Dictionary<string, string> personData)
        {
            if (personData == null) return;
            this.personData = personData;
            this.txtPersonRemarkName.Text = getPersonValue("RemarkName");
            this.lblPersonName.Text = getPersonValue("ContactPersonName");
            this.lblPersonPhone.Text = getPersonValue("PhoneNum");
            this.lblPersonEmail.Text = getPersonValue("Email");
            this.lblPersonQQ.Text = getPersonValue("QQ");
        }

        private string getPersonValue(string key)
        {
            // Missing keys show as empty text instead of throwing.
            return personData.ContainsKey(key) ? personData[key] : "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (personData == null) return;
            string text = this.txtPersonRemarkName.Text.Trim();
            personData["RemarkName"] = text;
            // Requires a GUID entry: the indexer throws if it is absent, and by then RemarkName
            // has already been changed in the dictionary.
            CaldebexWorkService.SetPersonRemarkName(sqliteDBService, personData["GUID"], text);
            // 列表上的姓名取自 SyncManage 的联系人名称，备注为空时显示原姓名
            SyncManage.UpdateContactPerson(SyncManage.GetPersonGUID(personData), text != "" ? text : getPersonValue("ContactPersonName"));

            if (this.personEdited != null)
            {
                this.personEdited("UpdateInfo", personData);
            }
            Form form = this.FindForm();
            // Only a modal dialog is closed by setting DialogResult; in a non-modal form the
            // control stays open.
            if (form != null && form.Modal)
            {
                form.DialogResult = DialogResult.OK;
            }
        }
    }
}
