/*
 * Shows a dialog that hands one work item on to another person. On load it reads the UserWorkList
 * row whose GUID matches workGUID and shows its WorkContent and the current user's name. It also
 * fills the responsible-person and notify-person combo boxes from SyncManage.dcPerson. On OK it
 * maps the chosen display names back to person keys, then calls one CaldebexWorkService method
 * picked by the release-type text. After that call it sets DialogResult to OK. The constructor
 * must supply the database service and GUID, because Load reads both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using JsmPublicControl;
using SolraTro.DB;
using APICloudManage;
using SolraTro.Service;
using JsmMsgBox;

namespace SolraTro
{
	public class FrmRelaseProjectWork : System.Windows.Forms.Form
	{
        /// <summary>
        /// Used to read the work row in Load and passed to each CaldebexWorkService call on OK.
        /// </summary>
        SqliteDBService sqliteDBService;
        public JsmButton btnClose;
        public JsmButton btnOK;
        private ComboBox cbTaskNotify;
        private Label label5;
        private DateTimePicker dateTimePicker1;
        private TextBox txtRemark;
        private ComboBox cbTaskReceiver;
        private ComboBox cbRleaseType;
        private Label lblTaskSender;
        private Label lblTaskName;
        private SeparateBox separateBox2;
        private Label label7;
        private Label label6;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Key of the UserWorkList row; used for the Load lookup and passed to every service call.
        /// </summary>
        string workGUID = "";
        private IContainer components = null;
        #region 属性

        #endregion
        #region 构造函数
        public FrmRelaseProjectWork(SqliteDBService sqliteDBService, string workGUID)
        {
            InitializeComponent();
            this.sqliteDBService = sqliteDBService;
            this.workGUID = workGUID;
        }

        #endregion

        private void FrmRelaseProjectWork_Load(object sender, EventArgs e)
        {
            // If no row has this GUID, Load returns early, so the labels keep their designer text
            // and both person lists stay empty.
            List<Dictionary<string, string>> dcs = sqliteDBService.GetDataInfo("UserWorkList", "GUID", workGUID);
            if (dcs.Count == 0)
                return;
            // Only the first matching row is used.
            Dictionary<string, string> dc = dcs[0];
            lblTaskName.Text = dc["WorkContent"];
            lblTaskSender.Text = SyncManage.userName;
            // The current user's own key is skipped, so they cannot pick themselves; both combo
            // boxes get the same names in the same order.
            foreach (string key in SyncManage.dcPerson.Keys)
            {
                if (key == SyncManage.userID)
                {
                    continue;
                }
                cbTaskReceiver.Items.Add(SyncManage.dcPerson[key]);
                cbTaskNotify.Items.Add(SyncManage.dcPerson[key]);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty string means no match; the combo boxes accept typed text, so a typed name
            // that matches nobody leaves the ID empty.
            string userID = "";
            string notifyuserID = "";
            // This is a reverse lookup by display name: the first key whose value equals the text
            // wins, so when two people share a name the one enumerated first is used.
            foreach (string key in SyncManage.dcPerson.Keys)
            {
                if (SyncManage.dcPerson[key] == cbTaskReceiver.Text)
                {
                    userID = key;
                    break;
                }
            }
            foreach (string key in SyncManage.dcPerson.Keys)
            {
                if (SyncManage.dcPerson[key] == cbTaskNotify.Text)
                {
                    notifyuserID = key;
                    break;
                }
            }
            // A responsible person is required for every release type, including 通知, even though
            // NotifyWork is not given userID.
            if (userID == "")
            {
                MessageBox.Show("请选择责任人");
                return;
            }
            string relaseType = cbRleaseType.Text;
            // Any text other than the three listed items falls through to the final else.
            if (relaseType == "下达")
            {
                // The due time is passed as DateTime.ToString() in the current culture's default
                // format; notifyuserID may still be empty here.
                CaldebexWorkService.ReleaseWork(sqliteDBService, this.workGUID, userID, notifyuserID, dateTimePicker1.Value.ToString(), txtRemark.Text);
            }
            else if (relaseType == "请示")
            {
                CaldebexWorkService.RequestWork(sqliteDBService, this.workGUID, userID, notifyuserID, dateTimePicker1.Value.ToString(), txtRemark.Text);
            }
            else if (relaseType == "通知")
            {
                // Only the 通知 type requires a notify person.
                if (notifyuserID == "")
                {
                    MessageBox.Show("请选择知会人");
                    return;
                }
                // NotifyWork gets neither the responsible person nor the remark text.
                CaldebexWorkService.NotifyWork(sqliteDBService, this.workGUID, notifyuserID, dateTimePicker1.Value.ToString());
            }
            else
            {
                MessageBox.Show("请选择任务类型");
                return;
            }
            // Reached only after a service call returns without throwing; on a modal form this
            // closes the dialog.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a caller using ShowDialog sees Cancel.
            this.Close();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRelaseProjectWork));
            this.btnClose = new JsmButton();
            this.btnOK = new JsmButton();
            this.cbTaskNotify = new ComboBox();
            this.label5 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.txtRemark = new TextBox();
            this.cbTaskReceiver = new ComboBox();
            this.cbRleaseType = new ComboBox();
            this.lblTaskSender = new Label();
            this.lblTaskName = new Label();
            this.separateBox2 = new SeparateBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.WhiteSmoke;
            this.btnClose.BorderStyle = BorderStyle.FixedSingle;
            this.btnClose.ButtonColor = Color.White;
            this.btnClose.Colorbutton = false;
            this.btnClose.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.HoverBorder = true;
            this.btnClose.HoverColor = Color.CornflowerBlue;
            this.btnClose.Image = null;
            this.btnClose.ImageButton = false;
            this.btnClose.Location = new Point(138, 362);
            this.btnClose.Name = "btnClose";
            this.btnClose.Selected = false;
            this.btnClose.SelectedImage = null;
            this.btnClose.Size = new Size(87, 28);
            this.btnClose.StrechImage = false;
            this.btnClose.TabIndex = 35;
            this.btnClose.Text = "关闭";
            this.btnClose.Tip = "";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.CornflowerBlue;
            this.btnOK.BorderStyle = BorderStyle.FixedSingle;
            this.btnOK.ButtonColor = Color.White;
            this.btnOK.Colorbutton = false;
            this.btnOK.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.HoverBorder = true;
            this.btnOK.HoverColor = Color.CornflowerBlue;
            this.btnOK.Image = null;
            this.btnOK.ImageButton = false;
            this.btnOK.Location = new Point(250, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Selected = false;
            this.btnOK.SelectedImage = null;
            this.btnOK.Size = new Size(87, 28);
            this.btnOK.StrechImage = false;
            this.btnOK.TabIndex = 36;
            this.btnOK.Text = "发送";
            this.btnOK.Tip = "";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // cbTaskNotify
            // 
            this.cbTaskNotify.FormattingEnabled = true;
            this.cbTaskNotify.Location = new Point(87, 158);
            this.cbTaskNotify.Name = "cbTaskNotify";
            this.cbTaskNotify.Size = new Size(121, 20);
            this.cbTaskNotify.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(34, 158);
            this.label5.Name = "label5";
            this.label5.Size = new Size(44, 17);
            this.label5.TabIndex = 33;
            this.label5.Text = "知会：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(87, 190);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(128, 21);
            this.dateTimePicker1.TabIndex = 32;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new Point(87, 226);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(250, 113);
            this.txtRemark.TabIndex = 31;
            // 
            // cbTaskReceiver
            // 
            this.cbTaskReceiver.FormattingEnabled = true;
            this.cbTaskReceiver.Location = new Point(87, 124);
            this.cbTaskReceiver.Name = "cbTaskReceiver";
            this.cbTaskReceiver.Size = new Size(121, 20);
            this.cbTaskReceiver.TabIndex = 30;
            // 
            // cbRleaseType
            // 
            this.cbRleaseType.FormattingEnabled = true;
            this.cbRleaseType.Items.AddRange(new object[] {
            "下达",
            "请示",
            "通知"});
            this.cbRleaseType.Location = new Point(87, 91);
            this.cbRleaseType.Name = "cbRleaseType";
            this.cbRleaseType.Size = new Size(121, 20);
            this.cbRleaseType.TabIndex = 29;
            this.cbRleaseType.Text = "下达";
            // 
            // lblTaskSender
            // 
            this.lblTaskSender.AutoSize = true;
            this.lblTaskSender.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTaskSender.Location = new Point(84, 54);
            this.lblTaskSender.Name = "lblTaskSender";
            this.lblTaskSender.Size = new Size(44, 17);
            this.lblTaskSender.TabIndex = 27;
            this.lblTaskSender.Text = "任务：";
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTaskName.Location = new Point(84, 20);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new Size(44, 17);
            this.lblTaskName.TabIndex = 28;
            this.lblTaskName.Text = "任务：";
            // 
            // separateBox2
            // 
            this.separateBox2.BackColor = SystemColors.Control;
            this.separateBox2.BorderColor = Color.LightGray;
            this.separateBox2.Location = new Point(25, 79);
            this.separateBox2.Name = "separateBox2";
            this.separateBox2.Size = new Size(292, 10);
            this.separateBox2.TabIndex = 26;
            this.separateBox2.Text = "separateBox2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(34, 223);
            this.label7.Name = "label7";
            this.label7.Size = new Size(44, 17);
            this.label7.TabIndex = 23;
            this.label7.Text = "备注：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new Point(10, 190);
            this.label6.Name = "label6";
            this.label6.Size = new Size(68, 17);
            this.label6.TabIndex = 24;
            this.label6.Text = "截至时间：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(22, 125);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 17);
            this.label4.TabIndex = 25;
            this.label4.Text = "责任者：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(10, 92);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 17);
            this.label3.TabIndex = 20;
            this.label3.Text = "任务类型：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(22, 54);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 17);
            this.label2.TabIndex = 21;
            this.label2.Text = "拟制者：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(34, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 17);
            this.label1.TabIndex = 22;
            this.label1.Text = "任务：";
            // 
            // FrmRelaseProjectWork
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(358, 417);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbTaskNotify);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.cbTaskReceiver);
            this.Controls.Add(this.cbRleaseType);
            this.Controls.Add(this.lblTaskSender);
            this.Controls.Add(this.lblTaskName);
            this.Controls.Add(this.separateBox2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmRelaseProjectWork";
            this.Text = "发送任务";
            this.Load += new EventHandler(this.FrmRelaseProjectWork_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
