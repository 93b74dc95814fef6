/*
 * Edits which contacts are project members and what rights each one has, working on a copy of
 * DcPersonRight. The copy is handed back only when OK is pressed. lstPersonID and lstRightName
 * hold IDs and right keys in the same index order as the items in the two list boxes. The
 * isLoading flag keeps the ItemCheck handlers from reacting while the code itself changes check
 * marks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 项目成员及权限：勾选联系人为成员，选中成员后勾选其权限。
    /// DcPersonRight 为 成员ID -> 权限名(逗号分隔，见 RightManage.RightNum)
    /// </summary>
    public partial class FrmPersonRightSet : Form
    {
        private Dictionary<string, string> dcPersonRight = new Dictionary<string, string>();
        public Dictionary<string, string> DcPersonRight
        {
            get { return dcPersonRight; }
            set { dcPersonRight = value; }
        }

        /// <summary>
        /// The working copy: member ID mapped to comma-joined right keys; a person is a member
        /// exactly when a key is present.
        /// </summary>
        private Dictionary<string, string> dcRight = null;
        private List<string> lstPersonID = new List<string>();
        private List<string> lstRightName = new List<string>();
        private bool isLoading = false;

        public FrmPersonRightSet()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
        }

        void FrmPersonRightSet_Load(object sender, EventArgs e)
        {
            // 在副本上修改，确定后才交回
            dcRight = new Dictionary<string, string>(dcPersonRight);
            isLoading = true;
            foreach (string key in RightManage.RightNum.Keys)
            {
                lstRightName.Add(key);
                clbRight.Items.Add(RightManage.RightNum[key]);
            }
            foreach (string personID in SyncManage.dcPerson.Keys)
            {
                // 创建人是负责人，拥有全部权限
                if (personID == SyncManage.userID) continue;
                lstPersonID.Add(personID);
                // A contact starts checked if the incoming map already lists them.
                clbPerson.Items.Add(SyncManage.dcPerson[personID], dcRight.ContainsKey(personID));
            }
            isLoading = false;
            // Selecting the first person raises SelectedIndexChanged, which loads that person's
            // rights.
            if (clbPerson.Items.Count > 0) clbPerson.SelectedIndex = 0;
        }

        void clbPerson_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPersonRight();
        }

        private void LoadPersonRight()
        {
            isLoading = true;
            string personID = clbPerson.SelectedIndex < 0 ? "" : lstPersonID[clbPerson.SelectedIndex];
            // With no selection the ID is empty, no entry matches, and every right is unchecked.
            List<string> rights = new List<string>(dcRight.ContainsKey(personID) ? dcRight[personID].Split(',') : new string[0]);
            for (int i = 0; i < lstRightName.Count; i++)
            {
                clbRight.SetItemChecked(i, rights.Contains(lstRightName[i]));
            }
            isLoading = false;
        }

        void clbPerson_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isLoading) return;
            string personID = lstPersonID[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                // 新成员默认可查看
                if (!dcRight.ContainsKey(personID)) dcRight.Add(personID, RightManage.Right_View);
            }
            else
            {
                // Unchecking a person drops their whole rights entry, so checking them again
                // starts from view-only.
                dcRight.Remove(personID);
            }
            // The right list is reloaded so it shows the default view right for the selected
            // person.
            if (e.Index == clbPerson.SelectedIndex) LoadPersonRight();
        }

        void clbRight_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isLoading || clbPerson.SelectedIndex < 0) return;
            List<string> rights = new List<string>();
            for (int i = 0; i < lstRightName.Count; i++)
            {
                // ItemCheck fires before the box changes, so the clicked item's state comes from
                // e.NewValue. With only A checked, checking B stores "A,B".
                bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : clbRight.GetItemChecked(i);
                if (isChecked) rights.Add(lstRightName[i]);
            }
            string personID = lstPersonID[clbPerson.SelectedIndex];
            dcRight[personID] = string.Join(",", rights.ToArray());
            // Granting any right also makes the person a member. isLoading stops
            // clbPerson_ItemCheck from reloading the right list in the middle of this event.
            if (!clbPerson.GetItemChecked(clbPerson.SelectedIndex))
            {
                isLoading = true;
                clbPerson.SetItemChecked(clbPerson.SelectedIndex, true);
                isLoading = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The caller reads the edited map through DcPersonRight after a DialogResult of OK.
            dcPersonRight = dcRight;
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
