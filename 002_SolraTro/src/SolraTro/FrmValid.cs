/*
 * A password gate: typed input is compared with the password the caller supplies. On a match, this
 * form hides itself, shows the main form modally, and closes once that form is closed.
 */
using System;
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// PC端登陆验证：输入手机端设置的验证密码，正确后打开主界面
    /// </summary>
    public partial class FrmValid : Form
    {
        private string phoneNum = "";
        private string validPwd = "";

        public FrmValid(string phoneNum, string validPwd)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            this.phoneNum = phoneNum;
            this.validPwd = validPwd;
            lblPhone.Text = "账号：" + phoneNum;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Empty input is rejected even if the expected password is also empty.
            if (txtPwd.Text == "" || txtPwd.Text != validPwd)
            {
                lblInfo.Text = "密码错误，请重新输入！";
                txtPwd.SelectAll();
                txtPwd.Focus();
                return;
            }
            // Hide before ShowDialog so only the main form is visible; Close runs after the main
            // form returns.
            Hide();
            FrmMain formmain = new FrmMain();
            formmain.ShowDialog();
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
