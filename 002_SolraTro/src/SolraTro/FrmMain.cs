/*
 * Hosts the app's main window: a top bar switches which of five panels fills the main area, and a
 * settings menu holds login check, account switch, device and phone-view actions. Load prepares
 * the local SQLite data and project databases on the UI thread, then a background thread checks
 * for an app update, registers this device, fetches avatars and reads the login-check flag from
 * the cloud. A timer starts a background sync with the server every third tick. Background sync
 * and the account-switch commit share one lock so only one commit runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using SolraTro.Service;
using SolraTro.DB;

namespace SolraTro
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Read only to hide it once loading finishes; skipped when null.
		/// </summary>
		public Flash _fi;
		/// <summary>
		/// The five panels are built once in Load and reused on every switch, so each keeps its
		/// state while hidden.
		/// </summary>
		private UcCaldebexWork ucCaldebexWork = null;
		private UcCaldebexPerson ucCaldebexPerson = null;
		private UcCaldebexMessage ucCaldebexMessage = null;
		private UcCaldebexArticle ucCaldebexArticle = null;
		private UcCaldebexProject ucCaldebexProject = null;
		
		private APICloudManage.APICloudHelper apiCloudHelper = null;
		/// <summary>
		/// Compared as a plain string with the server's "Version"; any difference, higher or lower,
		/// counts as an update.
		/// </summary>
		private string version ="0.97";
		/// <summary>
		/// Record id of this user's cloud "userinfo" row; an empty value means it has not been read
		/// yet, and the menu handlers treat that as a network failure.
		/// </summary>
		private string id = "";
		private bool validActive = false;
		private string validPwd = "";
		
		private int tickNum =0;
		/// <summary>
		/// Held by SyncServer (skips if busy) and by the account switch (waits), so two commits
		/// never overlap.
		/// </summary>
		private readonly object syncLock = new object();
		public FrmMain()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			apiCloudHelper =  new APICloudManage.APICloudHelper();
		}
		
		void FrmMain_Load(object sender, EventArgs e)
		{
			// The panels must exist before btnSwitchWork_Click below, which adds ucCaldebexWork to
			// panelMain.
			ucCaldebexWork = new UcCaldebexWork();
			ucCaldebexPerson = new UcCaldebexPerson();
			ucCaldebexMessage = new UcCaldebexMessage();
			ucCaldebexArticle = new UcCaldebexArticle();
			ucCaldebexProject = new UcCaldebexProject();
			// The database service is set up first because the version check and contact load both
			// use it.
			SyncManage.InitSqliteDBService();
			
			//校验数据库
			DBVerServive dbVerService = new DBVerServive();
			dbVerService.CheckDBVersion(SyncManage.sqliteDBService);
			
			//加载人员分组和人员通讯录
			SyncManage.LoadContactPerson(SyncManage.sqliteDBService);
			btnSwitchWork_Click(null,null);
			
			if (_fi != null) _fi.Hide();
			
			// Runs on the UI thread, so missing project databases are downloaded before the form
			// responds.
			LoadProjectList();
			
			Thread t = new Thread(new ThreadStart(LoadAppThread));
			t.Start();

			// Sync starts only after local setup is done; with a 60000 ms interval and every third
			// tick used, the first sync is three minutes later.
			timer1.Enabled = true;
		}
		/// <summary>
		/// Runs on a worker thread started by Load.
		/// </summary>
		private void LoadAppThread()
		{
			//检查App版本
			string downTmpFile = CheckAppVersion();
			string updateVerFilePath = System.IO.Path.Combine(Application.StartupPath +@"\UpdateTool", "UpdateVer.exe");
			// An update was found: start the updater with the name of the download list, then exit
			// the app on the UI thread via BeginInvoke.
			if (downTmpFile != "")
			{						
		
				System.Diagnostics.Process.Start(updateVerFilePath,downTmpFile);
				BeginInvoke(new MethodInvoker(Application.Exit));
			}else{
				// An UpdateVer.exe in the startup folder replaces the one in UpdateTool; a failed
				// delete or move is ignored and retried next start.
				string startUpdateVerFilePath = System.IO.Path.Combine(Application.StartupPath , "UpdateVer.exe");
				if (System.IO.File.Exists(startUpdateVerFilePath))
				{
					try{
						System.IO.File.Delete(updateVerFilePath);
						System.IO.File.Move(startUpdateVerFilePath,updateVerFilePath);
					}
					catch{}
				}
				
				//记录设备数
				NewDevice(SyncManage.userID,SyncManage.deviceID);
				
				//根据联系人库URL下载用户头像
				DownLoadUserImg();
				
				// Login check state is read only if a menu click has not already filled id.
				if (id == "")
				{
					
					ReadValidActive();
					登陆验证ToolStripMenuItem.Checked =validActive;
					WriteValid(validActive);
				}
			}
		}
		/// <summary>
		/// Downloads each contact's head image into a per-user folder, skipping contacts with no
		/// URL and images already on disk.
		/// </summary>
		private void DownLoadUserImg()
		{
			List<Dictionary<string, string>> listUserContact = SyncManage.sqliteDBService.GetDataInfo("Select * from UserContactPersonList");
			
			string urlHeadImg = "";
			string userID = "";
			string headFilePath = "";
			foreach (Dictionary<string, string> dic in listUserContact)
			{
				urlHeadImg = "";
				if (dic.ContainsKey("HeadImgUrl") && !string.IsNullOrEmpty(dic["HeadImgUrl"]))
				{
					urlHeadImg = dic["HeadImgUrl"];
				}
				if (urlHeadImg !="")
				{
					userID = dic["ContactPersonID"];
					headFilePath =Application.StartupPath +@"\CALDEBEXFile\UserPicture\"+userID+@"\headImg.jpg";
					if (!System.IO.File.Exists(headFilePath))
					{						
						HttpFileManage.DeownloadFile(headFilePath,urlHeadImg);							
					}
				}
			}
		}
		/// <summary>
		/// 上传设备
		/// </summary>
		private void NewDevice(string userID,string deviceID)
		{
			// Values go through JsonConvert.ToString so they are quoted and escaped inside the
			// filter JSON.
			string whereStr = "{\"where\":{\"and\": [{\"deviceId\":"+Newtonsoft.Json.JsonConvert.ToString(deviceID)+",\"user_ID\":"+Newtonsoft.Json.JsonConvert.ToString(userID)+"}]}}";
			string tmpinfo =apiCloudHelper.QueryClassByFilter("deviceInfo",whereStr);
			// A reply not starting with "[" is treated as an empty result, so a failed query also
			// leads to creating a record.
			Newtonsoft.Json.Linq.JArray arry =tmpinfo.IndexOf("[") == 0 ? Newtonsoft.Json.Linq.JArray.Parse(tmpinfo) : Newtonsoft.Json.Linq.JArray.Parse("[]");
			if (arry.HasValues){
			
			}else{
				Newtonsoft.Json.Linq.JObject ob = new Newtonsoft.Json.Linq.JObject();
				// Device type reads like "PC(system/memory)", from DeviceInfoService.
				ob["deviceType"] = "PC("+DeviceInfoService.getPhoneSystem()+"/"+DeviceInfoService.getMemory()+")";
				ob["deviceId"] = deviceID;
				ob["user_ID"] = userID;
				ob["deviceModel"] = DeviceInfoService.getMachineName();
				apiCloudHelper.CreateClassInfo("deviceInfo",ob.ToString());				
			}		
		}
		/// <summary>
		/// Returns the GUID name (without ".txt") of a download list written under UpdateTool, or
		/// "" when the server version equals this one or no record was returned.
		/// </summary>
		private string CheckAppVersion()
		{		
			string currentVer = version;
			string whereStr = "{\"where\":{\"and\": [{\"CurrentVersion\":\"1\"}]}}";
			string tmpinfo =apiCloudHelper.QueryClassByFilter("AppVerInfo",whereStr);
			Newtonsoft.Json.Linq.JArray arry =tmpinfo.IndexOf("[") == 0 ? Newtonsoft.Json.Linq.JArray.Parse(tmpinfo) : Newtonsoft.Json.Linq.JArray.Parse("[]");
			if (arry.HasValues)
			{
				if (arry.First["Version"]!=null)
				{					
				   currentVer = arry.First["Version"].ToString();	
				}	
			}
			
			// Reached only with a record, since currentVer is unchanged when the array is empty.
			if (currentVer != version)
			{
				string fileName = arry.First["FileName"].ToString();	
				string fileUrl = arry.First["Url"].ToString();				
				string downTmpFile = Guid.NewGuid().ToString();
			
				// Names and URLs are paired by position: FileName "a.exe,b.dll" and Url "u1,u2"
				// give the lines "a.exe||u1" and "b.dll||u2".
				string[] fileNameArry = fileName.Split(',');
				string[] fileUrlArry = fileUrl.Split(',');
				string filePath = System.IO.Path.Combine(Application.StartupPath +@"\UpdateTool", downTmpFile+".txt");
				StreamWriter sw = new StreamWriter(filePath, false);						
				try{
					for (int i=0;i<fileUrlArry.Length;i++)
					{
						sw.WriteLine(fileNameArry[i]+"||"+fileUrlArry[i]);
					}
					sw.Flush();
					sw.Close();
				}finally {
		             if (null!=sw) ((IDisposable)sw).Dispose();
		        }
						
				if (fileUrlArry.Length>0)
				{
					return downTmpFile;
				}
			}
			return "";
		}
		/// <summary>
		/// Downloads the database of each server project that has no local copy; the download
		/// result is not checked.
		/// </summary>
		private void LoadProjectList()
		{
			List<string> projServerList = SyncManage.GetProjectServer();
			List<string> projLocalList = CaldebexProjectData.GetLocalProjectList();
			
			foreach (string s in projServerList)
			{
				if (!projLocalList.Contains(s))
				{
					string dbPath =  CaldebexProjectData.GetProjectDBPath(s);
					bool bRet = SyncManage.DownProjectDB(s,dbPath);
				}
			}
		}
		
		/// <summary>
		/// Each switch handler colours its own button blue, the others grey, and replaces
		/// panelMain's content with its panel.
		/// </summary>
		void btnSwitchWork_Click(object sender, EventArgs e)
		{		
			btnSwitchWork.ForeColor = Color.CornflowerBlue;
			btnSwitchPerson.ForeColor = Color.DimGray;
			btnSwitchMessage.ForeColor = Color.DimGray;
			btnSwitchArticle.ForeColor = Color.DimGray;
			btnSwitchProject.ForeColor =  Color.DimGray ;
			panelMain.Controls.Clear();
			panelMain.Controls.Add(ucCaldebexWork);
			ucCaldebexWork.Dock = DockStyle.Fill;
		}
		
		void btnSwitchPerson_Click(object sender, EventArgs e)
		{
			btnSwitchPerson.ForeColor  = Color.CornflowerBlue;
			btnSwitchWork.ForeColor = Color.DimGray;
			btnSwitchMessage.ForeColor = Color.DimGray;
			btnSwitchArticle.ForeColor = Color.DimGray;
			btnSwitchProject.ForeColor =  Color.DimGray ;
			panelMain.Controls.Clear();
			panelMain.Controls.Add(ucCaldebexPerson);
			ucCaldebexPerson.Dock = DockStyle.Fill;
		}
		
		void btnSwitchMessage_Click(object sender, EventArgs e)
		{
			btnSwitchMessage.ForeColor  = Color.CornflowerBlue;
			btnSwitchWork.ForeColor = Color.DimGray;
			btnSwitchPerson.ForeColor = Color.DimGray;
			btnSwitchArticle.ForeColor = Color.DimGray;
			btnSwitchProject.ForeColor =  Color.DimGray ;
			panelMain.Controls.Clear();
			panelMain.Controls.Add(ucCaldebexMessage);
			ucCaldebexMessage.Dock = DockStyle.Fill;
			// The message panel recounts its related items each time it is shown.
			ucCaldebexMessage.UpdateRelateNum();
		}
		
		
		void btnSwitchArticle_Click(object sender, EventArgs e)
		{			
			btnSwitchArticle.ForeColor = Color.CornflowerBlue;
			btnSwitchMessage.ForeColor = Color.DimGray;
			btnSwitchWork.ForeColor = Color.DimGray;
			btnSwitchPerson.ForeColor = Color.DimGray;
			btnSwitchProject.ForeColor =  Color.DimGray ;
			panelMain.Controls.Clear();
			panelMain.Controls.Add(ucCaldebexArticle);
			ucCaldebexArticle.Dock = DockStyle.Fill;
		}
		void btnSwitchProject_Click(object sender, EventArgs e)
		{
			btnSwitchProject.ForeColor =  Color.CornflowerBlue;
			btnSwitchArticle.ForeColor = Color.DimGray;
			btnSwitchMessage.ForeColor = Color.DimGray;
			btnSwitchWork.ForeColor = Color.DimGray;
			btnSwitchPerson.ForeColor = Color.DimGray;
			panelMain.Controls.Clear();
			panelMain.Controls.Add(ucCaldebexProject);
			ucCaldebexProject.Dock = DockStyle.Fill;
		}
		
		/// <summary>
		/// Opens the settings menu just below the 24-pixel button.
		/// </summary>
		void btnSetting_Click(object sender, EventArgs e)
		{
			contextMenuStrip1.Show(btnSetting,0,24);
		}
		
		/// <summary>
		/// Fills id, validActive and validPwd from the user's cloud record; only "1" means active,
		/// and fields absent from the record keep their previous values.
		/// </summary>
		private void ReadValidActive()
		{
			string whereStr = "{\"where\":{\"and\": [{\"user_ID\":"+Newtonsoft.Json.JsonConvert.ToString(SyncManage.userID)+"}]}}";
			string tmpinfo =apiCloudHelper.QueryClassByFilter("userinfo",whereStr);
			Newtonsoft.Json.Linq.JArray arry =tmpinfo.IndexOf("[") == 0 ? Newtonsoft.Json.Linq.JArray.Parse(tmpinfo) : Newtonsoft.Json.Linq.JArray.Parse("[]");
			if (arry.HasValues)
			{
				id = arry.First["id"].ToString();
				if (arry.First["ValidActive"]!=null)
				{
					validActive =  arry.First["ValidActive"].ToString()=="1"?true:false;
				}
				if (arry.First["ValidPwd"]!=null)
				{
					validPwd =  arry.First["ValidPwd"].ToString();
				}
			}
		}
		/// <summary>
		/// The presence of valid.txt holding "1" marks login check as on; turning it off deletes
		/// the file, ignoring delete errors.
		/// </summary>
		private void WriteValid(bool valid)
		{
			string filePath =System.IO.Path.Combine(Application.StartupPath, "valid.txt");		
			if (valid)
			{
				using (StreamWriter sw = new StreamWriter(filePath,false))
				{
					sw.WriteLine("1");
				    sw.Flush();
					sw.Close();
				}
			}else{
				if (System.IO.File.Exists(filePath))
				{
					try{
						System.IO.File.Delete(filePath);
					}
					catch{}
				}
			}
		}
		/// <summary>
		/// Re-reads the cloud record first so the toggle needs a reachable server and a password
		/// set from the phone.
		/// </summary>
		void 登陆验证ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReadValidActive();
			if (id=="")
			{
				MessageBox.Show("网络连接失败");
				return;
			}
			if (validPwd=="")
			{
				MessageBox.Show("请在手机端设置PC端验证密码");
				return;
			}
			// The new state is saved both to the cloud record and to valid.txt.
			登陆验证ToolStripMenuItem.Checked = !登陆验证ToolStripMenuItem.Checked;
			string tmpStr = "0";
			if (登陆验证ToolStripMenuItem.Checked)
			{
				tmpStr = "1";
			}
			
			Newtonsoft.Json.Linq.JObject ob = new Newtonsoft.Json.Linq.JObject();
			ob["ValidActive"] = tmpStr;
			apiCloudHelper.EditClassByID("userinfo",id,ob.ToString());
			
			WriteValid(tmpStr=="1");
		}
		
		/// <summary>
		/// Commits local changes before switching so the current account's data is uploaded first.
		/// </summary>
		void 切换用户账号ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (id=="")
			{
				MessageBox.Show("网络连接失败");
				return;
			}
			lblProcess.Text = "1/3. 检查同步数据...";
			progressBarSync.Visible = true;
			progressBarSync.Value = 20;
			// DoEvents repaints the label and bar before the blocking commit.
			Application.DoEvents();
			
			lblProcess.Text = "2/3. 同步数据中...";
			progressBarSync.Value = 50;
			Application.DoEvents();
			// Waits for any running background sync to finish instead of skipping.
			lock (syncLock)
			{
				SolraTro.Service.SyncManage.CommitServer(SolraTro.Service.SyncManage.sqliteDBService);
			}
			progressBarSync.Visible = false;
			lblProcess.Text = "同步完成";
			lblProcess.Text = "";
			FrmBindCaldebexUser frmbing = new FrmBindCaldebexUser("");
			frmbing.SwitchUser = true;
			frmbing.ShowDialog();
			
		}
		void 设备管理ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrmDevice frmDev = new FrmDevice();
			frmDev.ShowDialog();
		}
		
		void panelMain_Paint(object sender, PaintEventArgs e)
		{
			
		}
		
		/// <summary>
		/// The Tick handler runs on the UI thread; the sync itself is pushed to a new thread so the
		/// window stays responsive.
		/// </summary>
		void timer1_Tick(object sender, EventArgs e)
		{
			tickNum ++;
			if (tickNum%3 ==0)
			{
				tickNum = 0;
				Thread t = new Thread(new ThreadStart(SyncServer));
				t.Start();		
			}			
		}
		
		/// <summary>
		/// Pulls server changes, then pushes local ones; returns at once if another commit holds
		/// the lock.
		/// </summary>
		void SyncServer()
		{
			if (!Monitor.TryEnter(syncLock)) return;
			try{
				SolraTro.Service.SyncManage.UpdateFromServer(SolraTro.Service.SyncManage.sqliteDBService);
				SolraTro.Service.SyncManage.CommitServer(SolraTro.Service.SyncManage.sqliteDBService);
			}finally{
				Monitor.Exit(syncLock);
			}
			//刷新相关事务数量
			ucCaldebexWork.UpdateRelateNum();
		}
		
		void 手机界面ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form frmPhone = new Form();
			frmPhone.Text = "手机界面";
			// 窗口按手机控件（字体缩放后）的大小，人员界面比事务界面大
			Control phonePerson = new Phone.UcPhonePerson();
			Size phoneSize = phonePerson.Size;
			TabControl tabPhone = new TabControl();
			tabPhone.Dock = DockStyle.Fill;
			tabPhone.TabPages.Add("事务");
			tabPhone.TabPages.Add("人员");
			tabPhone.TabPages[0].Controls.Add(new Phone.UcPhoneThing() { Dock = DockStyle.Fill });
			tabPhone.TabPages[1].Controls.Add(phonePerson);
			phonePerson.Dock = DockStyle.Fill;
			frmPhone.Controls.Add(tabPhone);
			frmPhone.Show(this);
			// Grows the window by the gap between the control's size and the tab page area,
			// measured after Show; e.g. a 360×640 control in a 280×600 area adds 80×40.
			frmPhone.ClientSize += phoneSize - tabPhone.DisplayRectangle.Size;
		}
	}
}
