/*
 * Shows one comment's avatar, author, time and text, and reports a delete click through
 * DeleteComment with itself as the argument; the click does nothing if no delegate is assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// 一条评论：头像、评论人、时间、内容，删除交给所在的编辑控件
    /// </summary>
    public partial class UcComment : UserControl
    {
        public delegate void CommentDelegate(UcComment ucComment);

        /// <summary>
        /// A plain public field rather than an event, so assigning it replaces any earlier handler.
        /// </summary>
        public CommentDelegate DeleteComment;

        public UcComment()
        {
            InitializeComponent();
        }

        public string RecordUserName
        {
            get { return lblUserName.Text; }
            set { lblUserName.Text = value; }
        }

        public string RecordContent
        {
            get { return lblContent.Text; }
            set { lblContent.Text = value; }
        }

        private DateTime recordTime;
        public DateTime RecordTime
        {
            get { return recordTime; }
            set
            {
                recordTime = value;
                // Seconds are dropped from the label, while recordTime keeps the full value for
                // the getter.
                lblTime.Text = value.ToString("yyyy-MM-dd HH:mm");
            }
        }

        public Image RecordImage
        {
            get { return picUser.Image; }
            set { picUser.Image = value; }
        }

        void lnkDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DeleteComment != null)
            {
                DeleteComment(this);
            }
        }
    }
}
