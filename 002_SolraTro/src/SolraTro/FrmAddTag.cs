using System;
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// 新建标签：输入标签名称，确定后由调用方保存。
    /// </summary>
    public partial class FrmAddTag : Form
    {
        public FrmAddTag()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
        }

        public string Title
        {
            get
            {
                return txtName.Text.Trim();
            }
            set
            {
                txtName.Text = value;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (Title == "")
            {
                MessageBox.Show("名称不能为空", "提示");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
