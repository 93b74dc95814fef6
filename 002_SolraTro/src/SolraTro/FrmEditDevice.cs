/*
 * Modal dialog for one device name. DeviceName reads and writes the text box directly. Confirm
 * sets DialogResult to OK, which closes the dialog, and cancel closes it without OK.
 */
using System;
using System.Windows.Forms;

namespace SolraTro
{
    public partial class FrmEditDevice : Form
    {
        public FrmEditDevice()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
        }

        public string DeviceName
        {
            get
            {
                return txtTagName.Text;
            }
            set
            {
                txtTagName.Text = value;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
