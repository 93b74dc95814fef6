namespace SolraTro
{
	partial class FrmMain
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel5;
		private JsmPublicControl.JsmButton btnSwitchWork;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private JsmPublicControl.JsmButton btnSwitchPerson;
		private JsmPublicControl.JsmButton btnWorkContext;
		private System.Windows.Forms.Panel panelTop;
		private JsmPublicControl.SeparateBox separateBox2;
		private System.Windows.Forms.Panel panelMain;
		private JsmPublicControl.JsmButton btnSwitchMessage;
		private JsmPublicControl.JsmButton btnSwitchArticle;
		private JsmPublicControl.JsmButton btnSetting;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 登陆验证ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 切换用户账号ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 设备管理ToolStripMenuItem;
		private System.Windows.Forms.ProgressBar progressBarSync;
		private System.Windows.Forms.Label lblProcess;
		private System.Windows.Forms.Timer timer1;
		private JsmPublicControl.JsmButton btnSwitchProject;
		private System.Windows.Forms.ToolStripMenuItem 手机界面ToolStripMenuItem;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnSwitchProject = new JsmPublicControl.JsmButton();
			this.btnSwitchArticle = new JsmPublicControl.JsmButton();
			this.btnSwitchMessage = new JsmPublicControl.JsmButton();
			this.btnSwitchPerson = new JsmPublicControl.JsmButton();
			this.btnSwitchWork = new JsmPublicControl.JsmButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblProcess = new System.Windows.Forms.Label();
			this.progressBarSync = new System.Windows.Forms.ProgressBar();
			this.btnSetting = new JsmPublicControl.JsmButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnWorkContext = new JsmPublicControl.JsmButton();
			this.panelTop = new System.Windows.Forms.Panel();
			this.separateBox2 = new JsmPublicControl.SeparateBox();
			this.panelMain = new System.Windows.Forms.Panel();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.登陆验证ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.切换用户账号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.设备管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.手机界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1169, 52);
			this.panel1.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.btnSwitchProject);
			this.panel5.Controls.Add(this.btnSwitchArticle);
			this.panel5.Controls.Add(this.btnSwitchMessage);
			this.panel5.Controls.Add(this.btnSwitchPerson);
			this.panel5.Controls.Add(this.btnSwitchWork);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(142, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(767, 52);
			this.panel5.TabIndex = 8;
			// 
			// btnSwitchProject
			// 
			this.btnSwitchProject.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSwitchProject.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSwitchProject.ButtonColor = System.Drawing.Color.White;
			this.btnSwitchProject.Colorbutton = false;
			this.btnSwitchProject.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnSwitchProject.ForeColor = System.Drawing.Color.DimGray;
			this.btnSwitchProject.HoverBorder = false;
			this.btnSwitchProject.HoverColor = System.Drawing.Color.LightGray;
			this.btnSwitchProject.Image = null;
			this.btnSwitchProject.ImageButton = true;
			this.btnSwitchProject.ImageTextButton = false;
			this.btnSwitchProject.Location = new System.Drawing.Point(80, 3);
			this.btnSwitchProject.Name = "btnSwitchProject";
			this.btnSwitchProject.Selected = false;
			this.btnSwitchProject.SelectedImage = null;
			this.btnSwitchProject.Size = new System.Drawing.Size(64, 44);
			this.btnSwitchProject.StrechImage = false;
			this.btnSwitchProject.TabIndex = 5;
			this.btnSwitchProject.Text = "项目";
			this.btnSwitchProject.Tip = "";
			this.btnSwitchProject.Click += new System.EventHandler(this.btnSwitchProject_Click);
			// 
			// btnSwitchArticle
			// 
			this.btnSwitchArticle.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSwitchArticle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSwitchArticle.ButtonColor = System.Drawing.Color.White;
			this.btnSwitchArticle.Colorbutton = false;
			this.btnSwitchArticle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnSwitchArticle.ForeColor = System.Drawing.Color.DimGray;
			this.btnSwitchArticle.HoverBorder = false;
			this.btnSwitchArticle.HoverColor = System.Drawing.Color.LightGray;
			this.btnSwitchArticle.Image = null;
			this.btnSwitchArticle.ImageButton = true;
			this.btnSwitchArticle.ImageTextButton = false;
			this.btnSwitchArticle.Location = new System.Drawing.Point(307, 3);
			this.btnSwitchArticle.Name = "btnSwitchArticle";
			this.btnSwitchArticle.Selected = false;
			this.btnSwitchArticle.SelectedImage = null;
			this.btnSwitchArticle.Size = new System.Drawing.Size(64, 44);
			this.btnSwitchArticle.StrechImage = false;
			this.btnSwitchArticle.TabIndex = 5;
			this.btnSwitchArticle.Text = "知识";
			this.btnSwitchArticle.Tip = "";
			this.btnSwitchArticle.Click += new System.EventHandler(this.btnSwitchArticle_Click);
			// 
			// btnSwitchMessage
			// 
			this.btnSwitchMessage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSwitchMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSwitchMessage.ButtonColor = System.Drawing.Color.White;
			this.btnSwitchMessage.Colorbutton = false;
			this.btnSwitchMessage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnSwitchMessage.ForeColor = System.Drawing.Color.DimGray;
			this.btnSwitchMessage.HoverBorder = false;
			this.btnSwitchMessage.HoverColor = System.Drawing.Color.LightGray;
			this.btnSwitchMessage.Image = null;
			this.btnSwitchMessage.ImageButton = true;
			this.btnSwitchMessage.ImageTextButton = false;
			this.btnSwitchMessage.Location = new System.Drawing.Point(233, 3);
			this.btnSwitchMessage.Name = "btnSwitchMessage";
			this.btnSwitchMessage.Selected = false;
			this.btnSwitchMessage.SelectedImage = null;
			this.btnSwitchMessage.Size = new System.Drawing.Size(64, 44);
			this.btnSwitchMessage.StrechImage = false;
			this.btnSwitchMessage.TabIndex = 5;
			this.btnSwitchMessage.Text = "消息";
			this.btnSwitchMessage.Tip = "";
			this.btnSwitchMessage.Click += new System.EventHandler(this.btnSwitchMessage_Click);
			// 
			// btnSwitchPerson
			// 
			this.btnSwitchPerson.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSwitchPerson.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSwitchPerson.ButtonColor = System.Drawing.Color.White;
			this.btnSwitchPerson.Colorbutton = false;
			this.btnSwitchPerson.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnSwitchPerson.ForeColor = System.Drawing.Color.DimGray;
			this.btnSwitchPerson.HoverBorder = false;
			this.btnSwitchPerson.HoverColor = System.Drawing.Color.LightGray;
			this.btnSwitchPerson.Image = null;
			this.btnSwitchPerson.ImageButton = true;
			this.btnSwitchPerson.ImageTextButton = false;
			this.btnSwitchPerson.Location = new System.Drawing.Point(156, 3);
			this.btnSwitchPerson.Name = "btnSwitchPerson";
			this.btnSwitchPerson.Selected = false;
			this.btnSwitchPerson.SelectedImage = null;
			this.btnSwitchPerson.Size = new System.Drawing.Size(64, 44);
			this.btnSwitchPerson.StrechImage = false;
			this.btnSwitchPerson.TabIndex = 5;
			this.btnSwitchPerson.Text = "人员";
			this.btnSwitchPerson.Tip = "";
			this.btnSwitchPerson.Click += new System.EventHandler(this.btnSwitchPerson_Click);
			// 
			// btnSwitchWork
			// 
			this.btnSwitchWork.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSwitchWork.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSwitchWork.ButtonColor = System.Drawing.Color.White;
			this.btnSwitchWork.Colorbutton = false;
			this.btnSwitchWork.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnSwitchWork.ForeColor = System.Drawing.Color.DimGray;
			this.btnSwitchWork.HoverBorder = false;
			this.btnSwitchWork.HoverColor = System.Drawing.Color.LightGray;
			this.btnSwitchWork.Image = null;
			this.btnSwitchWork.ImageButton = true;
			this.btnSwitchWork.ImageTextButton = false;
			this.btnSwitchWork.Location = new System.Drawing.Point(7, 3);
			this.btnSwitchWork.Name = "btnSwitchWork";
			this.btnSwitchWork.Selected = false;
			this.btnSwitchWork.SelectedImage = null;
			this.btnSwitchWork.Size = new System.Drawing.Size(64, 44);
			this.btnSwitchWork.StrechImage = false;
			this.btnSwitchWork.TabIndex = 5;
			this.btnSwitchWork.Text = "事务";
			this.btnSwitchWork.Tip = "";
			this.btnSwitchWork.Click += new System.EventHandler(this.btnSwitchWork_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lblProcess);
			this.panel4.Controls.Add(this.progressBarSync);
			this.panel4.Controls.Add(this.btnSetting);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(909, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(260, 52);
			this.panel4.TabIndex = 7;
			// 
			// lblProcess
			// 
			this.lblProcess.AutoSize = true;
			this.lblProcess.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lblProcess.ForeColor = System.Drawing.Color.DimGray;
			this.lblProcess.Location = new System.Drawing.Point(7, 24);
			this.lblProcess.Name = "lblProcess";
			this.lblProcess.Size = new System.Drawing.Size(0, 17);
			this.lblProcess.TabIndex = 4;
			// 
			// progressBarSync
			// 
			this.progressBarSync.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.progressBarSync.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBarSync.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.progressBarSync.Location = new System.Drawing.Point(0, 46);
			this.progressBarSync.Name = "progressBarSync";
			this.progressBarSync.Size = new System.Drawing.Size(260, 6);
			this.progressBarSync.TabIndex = 3;
			this.progressBarSync.Visible = false;
			// 
			// btnSetting
			// 
			this.btnSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnSetting.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSetting.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnSetting.ButtonColor = System.Drawing.Color.White;
			this.btnSetting.Colorbutton = false;
			this.btnSetting.HoverBorder = true;
			this.btnSetting.HoverColor = System.Drawing.Color.CornflowerBlue;
			this.btnSetting.Image = (System.Drawing.Image)resources.GetObject("btnSetting.Image");
			this.btnSetting.ImageButton = true;
			this.btnSetting.ImageTextButton = false;
			this.btnSetting.Location = new System.Drawing.Point(216, 14);
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.Selected = false;
			this.btnSetting.SelectedImage = null;
			this.btnSetting.Size = new System.Drawing.Size(24, 24);
			this.btnSetting.StrechImage = true;
			this.btnSetting.TabIndex = 1;
			this.btnSetting.Text = "evraro button";
			this.btnSetting.Tip = "";
			this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnWorkContext);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(142, 52);
			this.panel3.TabIndex = 6;
			// 
			// btnWorkContext
			// 
			this.btnWorkContext.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnWorkContext.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.btnWorkContext.ButtonColor = System.Drawing.Color.White;
			this.btnWorkContext.Colorbutton = false;
			this.btnWorkContext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.btnWorkContext.HoverBorder = true;
			this.btnWorkContext.HoverColor = System.Drawing.Color.LightGray;
			this.btnWorkContext.Image = null;
			this.btnWorkContext.ImageButton = true;
			this.btnWorkContext.ImageTextButton = false;
			this.btnWorkContext.Location = new System.Drawing.Point(8, 8);
			this.btnWorkContext.Name = "btnWorkContext";
			this.btnWorkContext.Selected = false;
			this.btnWorkContext.SelectedImage = null;
			this.btnWorkContext.Size = new System.Drawing.Size(92, 35);
			this.btnWorkContext.StrechImage = false;
			this.btnWorkContext.TabIndex = 4;
			this.btnWorkContext.Text = "工作助手";
			this.btnWorkContext.Tip = "";
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.separateBox2);
			this.panelTop.Controls.Add(this.panel1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(1169, 52);
			this.panelTop.TabIndex = 1;
			// 
			// separateBox2
			// 
			this.separateBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.separateBox2.BorderColor = System.Drawing.Color.LightGray;
			this.separateBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.separateBox2.Location = new System.Drawing.Point(0, 50);
			this.separateBox2.Name = "separateBox2";
			this.separateBox2.Size = new System.Drawing.Size(1169, 2);
			this.separateBox2.TabIndex = 4;
			this.separateBox2.Text = "separateBox2";
			// 
			// panelMain
			// 
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 52);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(1169, 677);
			this.panelMain.TabIndex = 2;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.登陆验证ToolStripMenuItem,
									this.切换用户账号ToolStripMenuItem,
									this.设备管理ToolStripMenuItem,
									this.手机界面ToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(153, 114);
			// 
			// 登陆验证ToolStripMenuItem
			// 
			this.登陆验证ToolStripMenuItem.Name = "登陆验证ToolStripMenuItem";
			this.登陆验证ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.登陆验证ToolStripMenuItem.Text = "登陆验证";
			this.登陆验证ToolStripMenuItem.Click += new System.EventHandler(this.登陆验证ToolStripMenuItem_Click);
			// 
			// 切换用户账号ToolStripMenuItem
			// 
			this.切换用户账号ToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("切换用户账号ToolStripMenuItem.Image");
			this.切换用户账号ToolStripMenuItem.Name = "切换用户账号ToolStripMenuItem";
			this.切换用户账号ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.切换用户账号ToolStripMenuItem.Text = "切换用户账号";
			this.切换用户账号ToolStripMenuItem.Click += new System.EventHandler(this.切换用户账号ToolStripMenuItem_Click);
			// 
			// 设备管理ToolStripMenuItem
			// 
			this.设备管理ToolStripMenuItem.Name = "设备管理ToolStripMenuItem";
			this.设备管理ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.设备管理ToolStripMenuItem.Text = "设备管理";
			this.设备管理ToolStripMenuItem.Click += new System.EventHandler(this.设备管理ToolStripMenuItem_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 60000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// 手机界面ToolStripMenuItem
			// 
			this.手机界面ToolStripMenuItem.Name = "手机界面ToolStripMenuItem";
			this.手机界面ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.手机界面ToolStripMenuItem.Text = "手机界面";
			this.手机界面ToolStripMenuItem.Click += new System.EventHandler(this.手机界面ToolStripMenuItem_Click);
			// 
			// FrmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1169, 729);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelTop);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "FrmMain";
			this.Text = "工作助手";
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.panel1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
