using System;
using System.Windows.Forms;

namespace QuadaNor
{
    /// <summary>
    /// The find dialog of the compare window. It is shown with the Results window as its owner and
    /// hands each search on to Results.Find.
    /// </summary>
    public partial class Find : Form
    {
        public Find()
        {
            InitializeComponent();
            cbRange.SelectedIndex = 0;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            Results r = this.Owner as Results;
            if (r == null || txtFind.Text == "")
                return;
            r.Find(txtFind.Text, cbRange.Text, ckAll.Checked, ckIgnoreCase.Checked, ckUp.Checked, ckRegex.Checked);
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            btnFind.Enabled = txtFind.Text != "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
