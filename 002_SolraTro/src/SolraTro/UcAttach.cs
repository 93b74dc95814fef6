/*
 * Shows one attachment as a file name plus a formatted size. Download and delete clicks go to
 * whoever assigned the two delegate fields, which get the control itself so the handler knows
 * which attachment was clicked.
 */
using System;
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// 一个附件：文件名、大小，下载和删除交给所在的编辑控件
    /// </summary>
    public partial class UcAttach : UserControl
    {
        public delegate void AttachDelegate(UcAttach ucAttach);

        public AttachDelegate DownLoadAttach;
        public AttachDelegate DeleteAttach;

        public UcAttach()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get { return lblFileName.Text; }
            set { lblFileName.Text = value; }
        }

        private string fileSize = "";
        /// <summary>
        /// 字节数
        /// </summary>
        public string FileSize
        {
            get { return fileSize; }
            set
            {
                fileSize = value;
                long size = 0;
                long.TryParse(value, out size);
                // Only the label is formatted, while fileSize keeps the raw text for the getter.
                // For example "1572864" shows as 1.5MB and "2048" as 2.0KB; text that does not
                // parse leaves size at 0 and shows 0.0KB.
                if (size >= 1024 * 1024)
                    lblFileSize.Text = (size / 1024.0 / 1024.0).ToString("0.0") + "MB";
                else
                    lblFileSize.Text = (size / 1024.0).ToString("0.0") + "KB";
            }
        }

        void lnkDownLoad_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DownLoadAttach != null)
            {
                DownLoadAttach(this);
            }
        }

        void lnkDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DeleteAttach != null)
            {
                DeleteAttach(this);
            }
        }
    }
}
