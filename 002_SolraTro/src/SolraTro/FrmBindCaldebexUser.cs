/*
 * Runs a desktop sign-in window that either resumes a locally stored user or binds this machine to
 * a mobile account through a scanned code. On load, it derives a user ID from the newest local
 * database file, or from one whose name contains the start ID. It then opens the verification form
 * or the main form. If no user is found, it shows a code image and a timer polls the cloud every
 * three seconds for a login record carrying the code's GUID. On a match, it registers the device,
 * downloads the user's database, renames the user's own contact entry, and restarts the
 * application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SolraTro.Service;
using SolraTro.DB;

namespace SolraTro
{
    public class FrmBindCaldebexUser : Form
    {
       
        /// <summary>
        /// An empty startUserID means the newest database file is used; otherwise a file whose name
        /// contains this ID is searched for. The timer is given its 3000 ms period here but stays
        /// off until a code has been generated.
        /// </summary>
        public FrmBindCaldebexUser(string startUserID)
        {
            InitializeComponent();
            this.startUserID = startUserID;
            apiCloudHelper = new APICloudManage.APICloudHelper();
            this.StartPosition =  FormStartPosition.CenterParent;
            timer1.Interval = 3000;

        }
        APICloudManage.APICloudHelper apiCloudHelper = null;
        /// <summary>
        /// Holds the GUID embedded in the current code; each regeneration replaces it, so polls
        /// only match a scan of the code currently shown.
        /// </summary>
        string validCode = "";
        /// <summary>
        /// Counts polls that found no login record; it is reset to 0 only when the timeout message
        /// is shown.
        /// </summary>
        int times = 0;
        /// <summary>
        /// User ID taken from a local database file name; it stays empty when no file qualifies,
        /// which sends Load to the code-binding path.
        /// </summary>
        string user = "";

        /// <summary>
        /// Filled by CheckValid from the cloud record; empty if the record has no such field or
        /// CheckValid did not query.
        /// </summary>
        string userName = "";
        string phoneNum = "";
        string validPwd = "";

        string startUserID = "";

        
        /// <summary>
        /// When set to true before the form loads, Load skips the local database lookup and goes
        /// straight to showing a new code.
        /// </summary>
        private bool switchUser = false;
        public bool SwitchUser
        {
            get { return switchUser; }
            set { switchUser = value; }
        }

        //界面加载事件
        private void FrmBindCaldebexUser_Load(object sender, EventArgs e)
        {

            if (switchUser)
            {
                this.Text = "切换杰思敏行用户";
                GenreateTwoCode();
                timer1.Enabled = true;
                return;
            }

            // Only the files directly in the root directory are listed, newest creation time
            // first, so index 0 is the most recently created file.
            string dbRootDir = SyncManage.GetDBRootPath();
            if (Directory.Exists(dbRootDir))
            {
                DirectoryInfo dir = new DirectoryInfo(dbRootDir);
                FileInfo[] files = dir.GetFiles();
                List<FileInfo> lstFiles = new List<FileInfo>();
                lstFiles.AddRange(files);
                lstFiles = lstFiles.OrderByDescending(p => p.CreationTime).ToList();
                if (lstFiles.Count > 0)
                {                  

                    if (startUserID == "")
                    {
                        string userDBPath = lstFiles[0].FullName;

                        user = userDBPath.Substring(dbRootDir.Length + 1, userDBPath.Length - dbRootDir.Length - 4);
                    }
                    else
                    {
                        // The loop has no break, so every matching file overwrites user. The last
                        // match in newest-first order, which is the oldest matching file, is the
                        // one kept.
                        foreach (FileInfo file in lstFiles)
                        {
                            if (file.Name.Contains(startUserID))
                            {
                                string userDBPath = file.FullName;
                                user = userDBPath.Substring(dbRootDir.Length + 1, userDBPath.Length - dbRootDir.Length - 4);

                            }

                        }
                    }

                   
                }


            }
            if (user != "")
            {
               

                // The splash form is shown before the network check, and each Application.DoEvents
                // lets its label repaint before the next blocking step.
                Flash f = new Flash();
                f.StartPosition = FormStartPosition.CenterScreen;
                f.TopMost = true;
                f.ShowInTaskbar = false;
                f.labelText.Text = "正在加载，检查版本更新... ...";
                Application.DoEvents();
                f.Show();

                f.labelText.Text = "初始化 获取用户信息... ...";
                Application.DoEvents();

                SyncManage.userID = user;
                SyncManage.deviceID = DeviceInfoService.getMachineMac();
                // userName is still empty at this point unless set earlier; CheckValid overwrites
                // SyncManage.userName if the cloud record has a name.
                SyncManage.userName = userName;

                // An active validation flag routes to FrmValid with the phone number and password
                // CheckValid just read. Otherwise FrmMain opens directly and is handed the splash
                // form. Both are modal, and this form closes only after they return.
                if (CheckValid())
                {                   
                    f.labelText.Text = "加载数据中... ...";
                    Application.DoEvents();
                    f.Hide();
                 
                    FrmValid frmValid = new FrmValid(phoneNum,validPwd);
                    frmValid.ShowDialog();
                    this.Close();
                }
                else
                {
                    f.labelText.Text = "加载数据中... ...";
                    Application.DoEvents();
                    FrmMain formmain = new FrmMain();
                    formmain._fi = f;
                    formmain.ShowDialog();
                    this.Close();
                }
            }
            else
            {
                GenreateTwoCode();
                timer1.Enabled = true;
            }

        }

        //刷新二维码
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // A new GUID is generated, so scans of the expired code no longer match. times was
            // already reset to 0 when the timeout was shown.
            GenreateTwoCode();
            timer1.Enabled = true;
            btnRefresh.Visible = false;
            lblInfo.Text = "请使用杰思敏行手机端扫一扫以绑定";
        }

        //验证是否已开通
        bool CheckValid()
        { 
             bool valid = false;

             string path = System.IO.Path.Combine(Application.StartupPath, "valid.txt");

             if (File.Exists(path))
             {
               
                 string wherestr = "{\"where\":{" +
                           "\"and\": [{" +                            
                            "\"user_ID\":\"" + user + "\"" +
                                "}" +
                            "]" +
                        "}" +
                    "}";
                 string queryres = apiCloudHelper.QueryClassByFilter("userinfo", wherestr);
                 JArray results = queryres.IndexOf("[") == 0 ? JArray.Parse(queryres) : JArray.Parse("[]");
                 if (results.HasValues)
                 {
                    
                     if (results.First["ValidActive"] != null)
                     {
                        valid = results.First["ValidActive"].ToString() == "1" ? true : false;
                     }

                     if(results.First["ValidPwd"] != null)
                     {
                         validPwd = results.First["ValidPwd"].ToString();
                     }

                     if (results.First["name"] != null)
                     {
                         userName = results.First["name"].ToString();
                         SyncManage.userName = userName;
                     }

                     if (results.First["phone"] != null)
                     {
                         phoneNum = results.First["phone"].ToString();
                     }
                 }
             }

             return valid;

       }

          //生成二维码
        void GenreateTwoCode()
        {
            string machineMack = DeviceInfoService.getMachineMac();
            validCode = System.Guid.NewGuid().ToString();

            string twoCodeStr = machineMack + "PC_" + validCode;

            string url = "DeviceBind?id=" + twoCodeStr;
            SolraTro.Tool.CreteTMCode TMCodeHelper = new SolraTro.Tool.CreteTMCode();
            Image newImg = TMCodeHelper.CreateQuickMark(url, true);
            this.pictureTwoCode.BackgroundImage = newImg;
            this.pictureTwoCode.BackgroundImageLayout = ImageLayout.Stretch;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off for the duration of the tick, so a slow query or the
            // DoEvents calls below cannot start an overlapping tick. It is re-enabled only on the
            // no-match path.
            timer1.Enabled = false;
            // Polls run while times is 0 through 60, which is 61 queries about 3 seconds apart.
            // The next tick shows the timeout, so the code expires after roughly three minutes,
            // and only the refresh button restarts polling.
            if (times > 60)
            {
                this.pictureTwoCode.BackgroundImage = null;
                this.btnRefresh.Visible = true;
                this.lblInfo.Text = "验证超时，请刷新";
                times = 0;
                return;
            }

          
            string wherestr = "{\"where\":{" +
                            "\"and\": [{" +
                             "\"validCode\":\"" + validCode + "\"" +
                                 "}" +
                             "]" +
                         "}" +
                     "}";
            string queryres = apiCloudHelper.QueryClassByFilter("loginValidInfo", wherestr);
            JArray results = queryres.IndexOf("[") == 0 ? JArray.Parse(queryres) : JArray.Parse("[]");
            if (results.HasValues)
            {
                lblInfo.Text = "验证成功，正在同步数据...";
                Application.DoEvents();

                string caldebexUsrID = results.First["user_ID"].ToString();
                string caldebexDeviceID = results.First["deviceId"].ToString();
                string wherestr1 = "{\"where\":{" +
                            "\"and\": [{" +
                             "\"user_ID\":\"" + caldebexUsrID + "\"" +
                                 "}" +
                             "]" +
                         "}" +
                     "}";
                string userInfoStr = apiCloudHelper.QueryClassByFilter("userinfo", wherestr1);
                string caldebexUsrName = "名称";
                JArray usersAll = userInfoStr.IndexOf("[") == 0 ? JArray.Parse(userInfoStr) : JArray.Parse("[]");
                // The device record and avatar are handled only when a userinfo record exists; the
                // database download below runs either way, using the placeholder name if none was
                // found.
                if (usersAll.HasValues)
                {
                    //下载头像
                    if (usersAll.First["wx_headImgUrl"] != null)
                    {
                        string headImgUrl = usersAll.First["wx_headImgUrl"].ToString();
                        if (headImgUrl != "")
                        {

                            // Both paths are resolved to full form, and the download happens only
                            // if the target still lies under the picture folder. A user ID
                            // containing ".." segments that leads outside the folder therefore
                            // skips the avatar.
                            string pictureRoot = Path.GetFullPath(Application.StartupPath + @"\CALDEBEXFile\UserPicture\");
                            string targetFilePath = Path.GetFullPath(pictureRoot + caldebexUsrID + @"\" + @"headImg.jpg");
                            if (targetFilePath.StartsWith(pictureRoot, StringComparison.OrdinalIgnoreCase))
                            {
                                HttpFileManage.DeownloadFile(targetFilePath, headImgUrl);
                            }

                        }
                    }

                    if (usersAll.First["name"] != null)
                    {
                        caldebexUsrName = usersAll.First["name"].ToString();
                    }
                                        
                    NewDevice(caldebexUsrID, caldebexDeviceID);
                }

                lblInfo.Text = "正在下载数据，请耐心等候...";
                Application.DoEvents();
                // BindUser replaces the shared SyncManage user, device and name, so the connection
                // string read next belongs to the freshly downloaded database.
                if (BindUser(caldebexUsrID, caldebexUsrName, caldebexDeviceID))
                {
                    string oldConnStr = SyncManage.GetDBConnStr();
                    SqliteDBService myDB = new SqliteDBService(oldConnStr);
                    if(myDB!=null)
                    {
                        List<Dictionary<string, string>> resultList = myDB.GetDataInfo("select * from UserContactPersonList");
                        if (resultList.Count > 0)
                        {
                            // Scans the contact list for the row whose ContactPersonID is the
                            // bound user. It rewrites that row's name only when it differs and the
                            // new name is non-empty, and stops at the first match.
                            foreach (Dictionary<string, string> dic in resultList)
                            {
                                if(dic["ContactPersonID"] == SyncManage.userID)
                                {
                                   string oldName = dic["ContactPersonName"];
                                    if(oldName != SyncManage.userName && SyncManage.userName != "")
                                    {
                                        //需要更新列表中的名称
                                        myDB.UpdateDataInfo("UserContactPersonList", dic["GUID"],
                                            new string[] { "ContactPersonName" },
                                            new string[] { SyncManage.userName });
                                        
                                    }
                                    break;
                                }

                            }
                        }

                        myDB.CloseConn();
                    }
                    this.lblInfo.Text = "绑定成功，正在重启程序";
                    // Restarts the whole application so it starts again with the newly downloaded
                    // database.
                    Application.Restart();
                }
                else
                {
                    this.lblInfo.Text = "同步数据中断，请退出重新绑定";
                }

              

                
            }
            else
            {
                times++;
                timer1.Enabled = true;
            }

        }
        //调用云端创建一个户设备
        void NewDevice(string userID, string deviceID)
        {
            string wherestr = "{\"where\":{" +
                            "\"and\": [{"+
                            "\"deviceId\":\"" + deviceID + "\"," +
                            "\"user_ID\":\"" + userID + "\"" +
                                "}" +
                            "]" +
                        "}" +
                    "}";
            string queryres = apiCloudHelper.QueryClassByFilter("deviceInfo", wherestr);
            JArray members = queryres.IndexOf("[") == 0 ? JArray.Parse(queryres) : JArray.Parse("[]");
            if (members.HasValues)
            {
                return;
            }
            JObject jo = new JObject();
            jo["deviceType"] = "PC(" + DeviceInfoService.getPhoneSystem() + "/" + DeviceInfoService.getMemory() + ")"; ;
            jo["deviceId"] = deviceID;
            jo["user_ID"] = userID;
            jo["deviceModel"] = DeviceInfoService.getMachineName();

            apiCloudHelper.CreateClassInfo("deviceInfo", jo.ToString());


                      
        }

        //下载数据库
        bool BindUser(string userId, string userName, string deviceId)
        {
            bool res = false;

            SyncManage.userID = userId;
            SyncManage.deviceID = deviceId;
            SyncManage.userName = userName;

            string dbPath = SyncManage.GetDBPath();
            if(File.Exists(dbPath))
            {
                File.Delete(dbPath);
            }

            string dir = Path.GetDirectoryName(dbPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            AjaxServer ajax = new AjaxServer();           

            string url = @"https://sync.example/CALDEBEX/AJAX/DownloadServerDB.aspx";
            string jsUrl = @url + "?UserID=" + userId;

            string msg = ajax.DownFile(jsUrl, dbPath);
            if(msg == "success")
            {
                res = true;
            }


            return res;

        }

        /// <summary>
        /// Opens the app download page with the system's default handler for the address.
        /// </summary>
        private void lnkAppDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = @"http://app.example/SOLRATRO/index.html";
            System.Diagnostics.Process.Start(url);
        }


       
       

   

        #region 窗体设计

        /// <summary>
        /// Owns timer1, which is created with this container, so disposing the form also disposes
        /// the timer.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBindCaldebexUser));
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pictureTwoCode = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lnkAppDownload = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTwoCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(41, 290);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(42, 316);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(200, 17);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "请使用《杰思敏行》App扫一扫登陆";
            // 
            // pictureTwoCode
            // 
            this.pictureTwoCode.BackColor = System.Drawing.Color.White;
            this.pictureTwoCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureTwoCode.Location = new System.Drawing.Point(42, 84);
            this.pictureTwoCode.Name = "pictureTwoCode";
            this.pictureTwoCode.Size = new System.Drawing.Size(200, 200);
            this.pictureTwoCode.TabIndex = 5;
            this.pictureTwoCode.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lnkAppDownload
            // 
            this.lnkAppDownload.AutoSize = true;
            this.lnkAppDownload.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkAppDownload.Location = new System.Drawing.Point(74, 342);
            this.lnkAppDownload.Name = "lnkAppDownload";
            this.lnkAppDownload.Size = new System.Drawing.Size(128, 17);
            this.lnkAppDownload.TabIndex = 8;
            this.lnkAppDownload.TabStop = true;
            this.lnkAppDownload.Text = "安装《杰思敏行》App";
            this.lnkAppDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAppDownload_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(101, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // FrmBindCaldebexUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 379);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lnkAppDownload);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pictureTwoCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBindCaldebexUser";
            this.Text = "登陆杰思敏行";
            this.Load += new System.EventHandler(this.FrmBindCaldebexUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureTwoCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Button btnRefresh;
        private Label lblInfo;
        private PictureBox pictureTwoCode;
        private Timer timer1;
        private LinkLabel lnkAppDownload;
        private PictureBox pictureBox1;
        #endregion
    }
}
