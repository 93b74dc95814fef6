/*
 * Shows a modal dialog that hosts a UcDateTimeView, seeds it with a date and an optional time, and
 * returns the user's choice as strings through WorkDate and WorkTime. The view is built in the
 * constructor, so SetWorkDate must be called after construction and before the dialog is shown. OK
 * writes the date as yyyy-MM-dd and the time as HH:mm, or leaves the time empty. Clear empties
 * both strings. Both buttons close with DialogResult OK, so a caller tells a cleared date apart by
 * an empty WorkDate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolraTro
{
    public class FrmSelectWorkDate : Form
    {
        private Panel panel1;
        #region 属性
        public string WorkDate
        {
            get
            {
                return workDate;
            }
        }

        public string WorkTime
        {
            get
            {
                return workTime;
            }
        }
        #endregion
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, and docked to fill
        /// panel1.
        /// </summary>
        private UcDateTimeView ucDtView = null;
        private string workDate = "";
        private string workTime = "";
        private IContainer components = null;
        #region 构造函数
        public FrmSelectWorkDate()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.ucDtView = new UcDateTimeView();
            this.panel1.Controls.Add(this.ucDtView);
            this.ucDtView.Dock = DockStyle.Fill;
            this.ucDtView.dtViewSelect.DateValueChanged += new JsmPublicControl.JsmDateTimeView.DateTimeChangeEventHandler(dtViewSelectWorkDate_DateValueChanged);
            this.ucDtView.btnOK.Click += new EventHandler(btnOKWorkDate_Click);
            this.ucDtView.btnClear.Click += new EventHandler(btnClearWorkDate_Click);
        }
        #endregion

        #region 主要方法
        /// <summary>
        /// The inputs are stored as given, so the properties return them unchanged if the dialog
        /// closes without OK or Clear.
        /// </summary>
        public void SetWorkDate(string workDate, string workTime)
        {
            this.workDate = workDate;
            this.workTime = workTime;
            string dtStr = workDate;
            if (!string.IsNullOrEmpty(workDate))
            {
                // The time is appended only when it is exactly five characters: "09:30" is added,
                // but "9:30" is dropped and the date alone parses to midnight.
                if (!string.IsNullOrEmpty(workTime) && workTime.Length == 5)
                {
                    dtStr = dtStr + " " + workTime;
                }
                // Convert.ToDateTime parses using the current culture; a string it cannot parse
                // throws FormatException.
                DateTime dt = Convert.ToDateTime(dtStr);
                this.ucDtView.dtViewSelect.Value = dt;
            }
            else
            {
                // An empty date seeds the view with the current moment.
                this.ucDtView.dtViewSelect.Value = DateTime.Now;
            }
        }
        #endregion

        #region 界面辅助操作
        private void btnOKWorkDate_Click(object sender, EventArgs e)
        {
            workDate = this.ucDtView.dtViewSelect.Value.ToString("yyyy-MM-dd");
            workTime = "";
            // A time is kept only when hour setting is enabled and the value is not exactly
            // midnight: 14:05 gives "14:05", while 00:00 gives an empty time.
            if (this.ucDtView.dtViewSelect.EnableHourSet &&
                (this.ucDtView.dtViewSelect.Value.Hour != 0 || this.ucDtView.dtViewSelect.Value.Minute != 0))
            {
                workTime = this.ucDtView.dtViewSelect.Value.ToString("HH:mm");
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClearWorkDate_Click(object sender, EventArgs e)
        {
            // Clear also returns OK; the caller sees both strings empty.
            workDate = "";
            workTime = "";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void dtViewSelectWorkDate_DateValueChanged(object sender, DateTime oldValue)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectWorkDate));
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(264, 364);
            this.panel1.TabIndex = 0;
            // 
            // FrmSelectWorkDate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 364);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelectWorkDate";
            this.Text = "设置开始时间";
            this.ResumeLayout(false);
        }
    }
}
