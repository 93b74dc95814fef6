/*
 * Collects a project name, a date range, one icon button from the panel and a member list, then
 * creates the project on save. On load it fills in the current user, sets the end date 30 days
 * ahead and wires every panel control's Click to a single-select handler. The selected button's
 * Tag becomes the stored SoftProperty value. If a parent GUID is set, the child is first
 * registered in the parent's database and the returned GUID is reused; otherwise a fresh GUID is
 * generated. After that the directory is initialized, the project record is written and member
 * rights are saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 添加项目。
    /// 支持创建独立项目和子项目。
    /// </summary>
    public partial class FrmAddChildProject : Form
    {
        private string projectGUID = "";
        /// <summary>
        /// Empty by default, which makes Save create an independent project; a non-empty value
        /// makes it a child of that parent.
        /// </summary>
        public string ParentProjectGUID
        {
            set { parentProjectGUID = value; }
            get { return parentProjectGUID; }
        }

        /// <summary>
        /// Keyed by user ID; the member list box shows only names looked up from the keys, and the
        /// whole dictionary goes to SaveRight.
        /// </summary>
        private Dictionary<string, string> dcPersonRight = new Dictionary<string, string>();

        private string parentProjectGUID = "";

        /// <summary>
        /// Starts as jsmButton0, which the designer marks Selected, so the highlight and the stored
        /// value agree before any click.
        /// </summary>
        JsmPublicControl.JsmButton selectJsmButton = null;

        public FrmAddChildProject()
        {
            InitializeComponent();
        }



        private void FrmAddChildProject_Load(object sender, EventArgs e)
        {
            tbUserName.Text = SyncManage.userName;
            dtEnd.Value = DateTime.Now.AddDays(30);
            //默认选中第一个按钮
            selectJsmButton = jsmButton0;

            //绑定按钮选择事件
            foreach(Control ctl in panelColorButton.Controls)
            {
                ctl.Click += new EventHandler(control_Click);
            }
        }
        /// <summary>
        /// 按钮选择事件
        /// </summary>
        void control_Click(object sender, EventArgs e)
        {
        	JsmPublicControl.JsmButton jsmbt = sender as JsmPublicControl.JsmButton;
        	
        	// Clearing the previous button first keeps exactly one button highlighted.
        	if (selectJsmButton!=null)
        	{
                selectJsmButton.Selected = false;
        	}
            jsmbt.Selected = true;
            selectJsmButton = jsmbt;

        }

        void LoadProjectMember()
        {
            // Rebuilt from scratch, so members removed in the rights dialog disappear from the
            // list.
            lstPerson.Items.Clear();
            foreach (string userID in dcPersonRight.Keys)
            {
                lstPerson.Items.Add(SyncManage.GetUserName(userID));
            }
        }

        private void lnkEditPerson_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            FrmPersonRightSet frm = new FrmPersonRightSet();
            frm.DcPersonRight = dcPersonRight;
            DialogResult dlg = frm.ShowDialog();
            // The returned dictionary and the list refresh are used only on OK.
            if (dlg == DialogResult.OK)
            {
                //选择的用户
                this.dcPersonRight = frm.DcPersonRight;
                LoadProjectMember();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtXMName.Text.Trim() == "")
            {
                MessageBox.Show("项目名称不能为空");
                return;
            }

            // Defaults to "0" if no button is selected; for example, clicking the button tagged
            // "5" stores "5" both as SoftProperty and in AddChildProject.
            string md = "0";
            if (selectJsmButton!=null)
                md=((Control)selectJsmButton).Tag.ToString();

            //创建子项目
            if (parentProjectGUID != "")
            {
                Dictionary<string, string> dcProject=CaldebexWorkService.AddChildProject(
                    CaldebexProjectData.GetSqlliteDBService(parentProjectGUID),
                    SyncManage.userID,txtXMName.Text.Trim(),
                    md,
                    parentProjectGUID);

                projectGUID = dcProject["GUID"];
            }
            else
            {
                projectGUID = System.Guid.NewGuid().ToString();
            }

            CaldebexProjectData.InitChildProjectDirectory(projectGUID);
            Dictionary<string, string> dcNewProject=new Dictionary<string, string>();
            dcNewProject.Add("ProjectName",txtXMName.Text);
            dcNewProject.Add("ProjectNO","");
            dcNewProject.Add("Creator",tbUserName.Text);
            // These dates use the current culture's ToString format, while CreatedAt below uses a
            // fixed format.
            dcNewProject.Add("CreateTime",dtStart.Value.ToString());
            dcNewProject.Add("CompleteTime",dtEnd.Value.ToString());
            dcNewProject.Add("SoftProperty",md);

            dcNewProject.Add("BranchName","Main");
            dcNewProject.Add("UserID",SyncManage.userID);
            dcNewProject.Add("Fzr",SyncManage.userID);
            dcNewProject.Add("FromBranchName","");
            dcNewProject.Add("GUID",projectGUID);
            dcNewProject.Add("Doc","");
            dcNewProject.Add("CreatedAt",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            CaldebexWorkService.AddProject(CaldebexProjectData.GetSqlliteDBService(projectGUID),dcNewProject);

            //添加项目权限表
            if (dcPersonRight.Count > 0)
            {
                RightManage.SaveRight(CaldebexProjectData.GetSqlliteDBService(projectGUID), SyncManage.userID, projectGUID, dcPersonRight);
            }

            // Setting DialogResult closes the modal dialog and reports success to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
