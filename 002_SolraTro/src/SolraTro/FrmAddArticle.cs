/*
 * Dialog that collects an article link, title and date, prefilled with the given link and today's
 * date. OK is accepted only for a non-empty trimmed link, and the properties hand back trimmed
 * values for the caller to read.
 */
using System;
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// 添加阅文：填写文章链接、标题和日期，确定后由调用方保存。
    /// </summary>
    public partial class FrmAddArticle : Form
    {
        public FrmAddArticle(string text)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            // Trim is called on the argument, so a null text throws here.
            this.txtUrl.Text = text.Trim();
            this.dtArticleDate.Value = DateTime.Now;
        }

        public string Url
        {
            get { return txtUrl.Text.Trim(); }
            set { txtUrl.Text = value; }
        }

        /// <summary>
        /// 未填写标题时以链接作为标题。
        /// </summary>
        public string Title
        {
            // Example: title "  " and link " a " make Title return "a", because the blank title
            // falls back to the trimmed Url.
            get { return txtTitle.Text.Trim() == "" ? Url : txtTitle.Text.Trim(); }
            set { txtTitle.Text = value; }
        }

        public DateTime ArticleDate
        {
            get { return dtArticleDate.Value; }
            set { dtArticleDate.Value = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Url == "")
            {
                MessageBox.Show("链接不能为空", "提示");
                return;
            }
            // Assigning DialogResult closes the modal dialog with OK; a blank link returns early
            // and keeps it open.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
