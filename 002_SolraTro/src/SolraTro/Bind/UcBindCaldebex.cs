/*
 * A user control that binds this PC to a user account through a QR code scanned on a phone. On
 * load, unless a "local" user already has a database file, it shows a QR code built from the
 * device MAC and a fresh GUID, then polls the cloud store every three seconds for a login record
 * carrying that GUID. On a match it reads the user's profile, saves the avatar, registers the
 * device, downloads the user's database, fixes the stored contact name, and reports progress
 * through bindStatusChange ("start", "download", "finish") and bindSuccess. Separately, positions
 * and sizes of panel1's controls are captured once and restored whenever the panel resizes.
 */
using APICloudManage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using SolraTro.DB;
using SolraTro.Service;
using SolraTro.Tool;
using ICSharpCode.SharpDevelop;
using ICSharpCode.SharpDevelop.Gui;

namespace SolraTro.Bind
{
    /// <summary>
    /// 绑定用户ID.
    /// </summary>
    public partial class UcBindCaldebex : UserControl
    {
        /// <summary>
        /// Shared helper for every cloud query and insert made by the polling tick and NewDevice.
        /// </summary>
        APICloudHelper apiCloudHelper = null;
        /// <summary>
        /// GUID embedded in the QR code currently shown; the poll looks for a record with this
        /// value, and each regeneration replaces it so earlier codes stop matching.
        /// </summary>
        string validCode = "";
        /// <summary>
        /// 轮询次数
        /// </summary>
        int times = 0;

        #region 绑定状态变更
        /// <summary>
        /// 绑定成功
        /// </summary>
        /// <param name="userID">绑定的用户ID</param>
        /// <param name="phone">绑定的用户手机号</param>
        /// <param name="userName">绑定的用户名</param>
        public delegate void BindSuccess(string userID, string phone, string userName);
        /// <summary>
        /// 绑定成功
        /// </summary>
        public BindSuccess bindSuccess = null;

        /// <summary>
        /// 绑定状态发生变更
        /// </summary>
        /// <param name="state">start 开始,download正在下载数据库,finish 完成；</param>
        public delegate void BindStatusChange(string state);

        /// <summary>
        /// 绑定状态发生变更
        /// </summary>
        public BindStatusChange bindStatusChange = null;
        #endregion

        #region 页面调整自适应
        /// <summary>
        /// Original layout captured once in the constructor and reapplied on every resize of
        /// panel1.
        /// </summary>
        private Dictionary<Control, Point> dcLocation = new Dictionary<Control, Point>();
        private Dictionary<Control, Size> dcSize = new Dictionary<Control, Size>();
        #endregion

        public UcBindCaldebex()
        {
            // InitControlPosition must run after InitializeComponent so that panel1 and its
            // children exist. With a 3000 ms interval and a timeout once times exceeds 60, the
            // code stays valid for 61 unmatched polls, about three minutes plus query time.
            InitializeComponent();
            InitControlPosition(this.panel1);
            apiCloudHelper = new APICloudHelper();
            
            timer1.Interval = 3000;
            Load += UcBindCaldebex_Load;
            timer1.Tick += timer1_Tick;
            lnkAppDownload.Click += lnkAppDownload_Click;
            btnRefresh.Click += btnRefresh_Click;
            panel1.SizeChanged += panel2_SizeChanged;
        }

        void UcBindCaldebex_Load(object sender, EventArgs e)
        {
            // For a "local" user whose database file already exists, the control only shows a
            // message and returns, so no QR code is drawn and the timer never starts.
            if (PersonOptionService.UserInfo.UserRole == "local")
            {
                string caldebexId = PersonOptionService.UserInfo.CaldebexId;
                string dbPath = SyncManage.GetDBPath(caldebexId);
                if (System.IO.File.Exists(dbPath))
                {
                    lblInfo.Text = "用户已绑定,请先解除当前绑定账号！";
                    return;
                }
            }
            GenreateTwoCode();
            timer1.Enabled = true;
        }
        #region 界面自适应服务
        //初始化控件的位置
     
        void InitControlPosition(Control control)
        {
            // Fill-docked controls are not recorded because their parent sizes them; the recursion
            // still visits their children. The ContainsKey checks avoid the exception Add would
            // throw on a repeated control.
            if (control.Dock != DockStyle.Fill)
            {
                if (!dcLocation.ContainsKey(control))
                {
                    dcLocation.Add(control, new Point(control.Location.X, control.Location.Y));
                }
                if (!dcSize.ContainsKey(control))
                {
                    dcSize.Add(control, new Size(control.Size.Width, control.Size.Height));
                }
            }
            foreach (Control c in control.Controls)
            {
                InitControlPosition(c);
            }
        }
      
        /// <summary>
        /// Restores each recorded control's location; undocked controls also get their full size
        /// back, while edge-docked ones keep only their height and leave width to the docking.
        /// </summary>
        void AdjustControlPostion()
        {
            foreach (Control control in dcLocation.Keys)
            {
                control.Location = dcLocation[control];
            }
            foreach (Control control in dcSize.Keys)
            {
                if (control.Dock == DockStyle.None)
                {
                    control.Size = dcSize[control];
                }
                else if (control.Dock != DockStyle.Fill)
                {
                    control.Height = dcSize[control].Height;
                }
            }
        }
        void panel2_SizeChanged(object sender, EventArgs e)
        {
            AdjustControlPostion();
        }
        #endregion

        void GenreateTwoCode()
        {
            // A new GUID on every call, so a refresh invalidates the previous code.
            validCode = Guid.NewGuid().ToString();
            string macStr = "sd:" + PersonOptionService.UserInfo.Mac;
            // With Mac "AA" and GUID g, the encoded text becomes "DeviceBind?id=sd:AAPC_g".
            string twoCodeStr = macStr + "PC_" + validCode;
            string str = "DeviceBind?id=" + twoCodeStr;
            CreteTMCode ctm = new CreteTMCode();
            Image im = ctm.CreateQuickMark(str, true);
            pictureTwoCode.BackgroundImage = im;
            pictureTwoCode.BackgroundImageLayout = ImageLayout.Stretch;
           
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off while the blocking queries run so ticks cannot overlap; it
            // is re-enabled only on a miss, which means success, failure and timeout all stop
            // polling.
            timer1.Enabled = false;
            // Timeout path: the code is cleared and times reset to zero, and polling resumes only
            // when the refresh button regenerates a code.
            if (times > 60)
            {//验证超次
                pictureTwoCode.BackgroundImage = null;
                btnRefresh.Visible = true;
                lblInfo.Text = "验证超时，请刷新";
                times = 0;
            }
            else
            { //也可以通过记录号（ValidCode） 进行查询
                string sqlWhere = "{\"where\":{\"and\": [{\"validCode\":\"" + validCode + "\"}]}}";
                string jsonStr = apiCloudHelper.QueryClassByFilter("loginValidInfo", sqlWhere);
                // A reply counts as results only when it starts with "["; any other reply is
                // parsed as an empty array and treated as no match.
                JArray jArray = jsonStr.IndexOf("[") == 0 ? JArray.Parse(jsonStr) : JArray.Parse("[]");
                if (jArray.HasValues)
                {
                    lblInfo.Text = "验证成功，正在同步数据...";
                    // DoEvents lets the label repaint before the following blocking network calls.
                    Application.DoEvents();
                    if (bindStatusChange != null) {
                        bindStatusChange("start");
                    }

                    // Only the first matching record is used.
                    string userId = jArray.First["user_ID"].ToString();
                    string deviceId = jArray.First["deviceId"].ToString();
                    //通过userId 得到用户名及电话
                    string sqlForUserInfo = "{\"where\":{\"and\": [{\"user_ID\":\"" + userId + "\"}]}}";
                    string jsonStrForUserInfo = apiCloudHelper.QueryClassByFilter("userinfo", sqlForUserInfo);
                    string phone = "";
                    // Placeholder kept if the profile has no "name" field or no profile is found.
                    string userName = "名称";
                    JArray jArrayForUserInfo = jsonStrForUserInfo.IndexOf("[") == 0 ? JArray.Parse(jsonStrForUserInfo) : JArray.Parse("[]");
                    if (jArrayForUserInfo.HasValues)
                    {
                       
                        //请求头像
                        if (jArrayForUserInfo.First["wx_headImgUrl"] != null)
                        {
                            string headpicUrl = jArrayForUserInfo.First["wx_headImgUrl"].ToString();
                            // userId becomes a directory name in the avatar path, so it must pass
                            // IsPathSegment before anything is written.
                            if (headpicUrl != "" && IsPathSegment(userId))
                            {
                                string path = Application.StartupPath + "\\CALDEBEXFile\\UserPicture\\" + userId + "\\headImg.jpg";
                                HttpFileManage.DeownloadFile(path, headpicUrl);
                            }
                        }
                        if (jArrayForUserInfo.First["phone"] != null)
                        {
                            phone = jArrayForUserInfo.First["phone"].ToString();
                        }
                        if (jArrayForUserInfo.First["name"] != null)
                        {
                            userName = jArrayForUserInfo.First["name"].ToString();
                        }

                        //新设备绑定登记
                        NewDevice(userId, deviceId);
                    }
                    lblInfo.Text = "正在下载数据，请耐心等候...";
                    Application.DoEvents();
                    if (bindStatusChange != null) {
                        bindStatusChange("download");
                    }
                    // BindUser downloads the database; only after it succeeds are the static
                    // SyncManage user fields set, and they must be set before InitSqliteDBService
                    // opens that user's database.
                    if (BindUser(userId, userName, deviceId))
                    {//同步数据 不能原地址下载，下载到本地地址
                        SyncManage.userID = userId;
                        SyncManage.userName = userName;
                        SyncManage.InitSqliteDBService();
                        if (SyncManage.sqliteDBService != null)
                        {
                            // Looks for the contact row whose ContactPersonID equals the bound
                            // user and renames it when the stored name differs and the new name is
                            // not empty; the loop stops at the first match.
                            List<Dictionary<string, string>> listTheSameUser = SyncManage.sqliteDBService.GetDataInfo("select * from UserContactPersonList");
                            if (listTheSameUser.Count > 0)
                            {
                                foreach (Dictionary<string, string> dic in listTheSameUser)
                                {
                                    if (dic["ContactPersonID"] == SyncManage.userID)
                                    {
                                        string userNamePre = dic["ContactPersonName"];
                                        if (userNamePre != SyncManage.userName && SyncManage.userName != "")
                                        {//转换用户更新用户名
                                            SyncManage.sqliteDBService.UpdateDataInfo("UserContactPersonList",dic["GUID"],new string[]{"ContactPersonName"},new string[]{SyncManage.userName});
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        if (bindStatusChange != null)
                        {
                            bindStatusChange("finish");
                        }
                        if (bindSuccess != null) {
                            bindSuccess(userId, phone, userName);
                        }
                    }
                    else
                    {
                        // On download failure bindSuccess is not raised and the timer stays off,
                        // so the user has to leave and bind again.
                        lblInfo.Text = "同步数据中断，请退出重新绑定";
                        if (bindStatusChange != null)
                        {
                            bindStatusChange("finish");
                        }
                    }
                }
                else {
                    times++;
                    timer1.Enabled = true;
                }
            }
        }

        #region 私有函数

        /// <summary>
        /// 判断名称能否作为单级目录或文件名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static bool IsPathSegment(string name)
        {
            // Rejects null or empty names, any invalid file-name character (on Windows this
            // includes both path separators), and the "." and ".." segments; for example "../x"
            // fails on '/'.
            return !string.IsNullOrEmpty(name)
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name != "."
                && name != "..";
        }

        /// <summary>
        /// 新设备登录信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="deviceId"></param>
        private void NewDevice(string userId, string deviceId)
        {
            // Both deviceId and user_ID sit in one condition object, so the lookup matches the
            // pair and a device already registered to another user does not block this insert.
            string sqlWhere = "{\"where\":{\"and\": [{\"deviceId\":\"" + deviceId + "\",\"user_ID\":\"" + userId + "\"}]}}";
            string jsonStr = apiCloudHelper.QueryClassByFilter("deviceInfo", sqlWhere);
            JArray jArray = jsonStr.IndexOf("[") == 0 ? JArray.Parse(jsonStr) : JArray.Parse("[]");
            if (!jArray.HasValues)
            {//只有该设备尚未绑定过
                JObject m_jobject = new JObject();
                // Stored as "PC(<system>/<memory>)" from DeviceInfoService values.
                m_jobject["deviceType"] = "PC("+DeviceInfoService.getPhoneSystem() +"/"+DeviceInfoService.getMemory()+")";
                m_jobject["deviceId"] = deviceId;
                m_jobject["user_ID"] = userId;
                m_jobject["deviceModel"] = DeviceInfoService.getMachineName();
                apiCloudHelper.CreateClassInfo("deviceInfo", m_jobject.ToString());
            }
        }

        /// <summary>
        /// 绑定用户
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userName"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        private bool BindUser(string userId, string userName, string deviceId)
        {
            // Returns false for an unusable userId, for any exception during the delete, directory
            // or download steps, and for any download result other than "success".
            bool if_success = false;
            if (!IsPathSegment(userId))
            {
                return if_success;
            }
            string dbPath = SyncManage.GetDBPath(userId);
            try
            {
                if (System.IO.File.Exists(dbPath))
                {//如果已经存在，先关闭原来的链接，在删除原来的数据库文件，在重新生成！
                    if (SyncManage.sqliteDBService != null)
                        SyncManage.sqliteDBService.CloseConn();
                    using (FileStream fs = new FileStream(dbPath, FileMode.Open, System.IO.FileAccess.Read))
                    {
                        fs.Flush();
                        fs.Close();
                    }
                    System.IO.File.Delete(dbPath);
                }
                // The target directory may not exist yet for a first binding, so it is created
                // before the download writes into it.
                string dic = Path.GetDirectoryName(dbPath);
                if (!Directory.Exists(dic))
                {
                    System.IO.Directory.CreateDirectory(dic);
                }

                AjaxServer asc = new AjaxServer();
                string downURL = @"https://www.sync-service.example/App/AJAX/DownloadServerDB.aspx";
                string requstUrl = downURL + "?UserID=" + userId;
                //下载文件
                string result = asc.DownFile(requstUrl, dbPath);
                // Only the exact string "success" counts as a completed download.
                if (result == "success")
                {
                    if_success = true;
                }
            }
            catch
            {
            }
            return if_success;
        }
        #endregion
        void btnRefresh_Click(object sender, EventArgs e)
        {
            // times was already reset to zero by the timeout branch, so the new code gets the full
            // polling window again.
            GenreateTwoCode();
            timer1.Enabled = true;
            btnRefresh.Visible = false;
            lblInfo.Text = "请使用云办公手机端扫一扫以绑定";
        }

        void lnkAppDownload_Click(object sender, EventArgs e)
        {
            string webUrl = "http://www.app-vendor.example/App/index.html";
            // Process.Start with a URL opens it through the shell's default browser.
            System.Diagnostics.Process.Start(webUrl);
        }
        void btnHelp_Click(object sender , EventArgs e)
        {
            // Opens a help page stored under the configured directory through its default shell
            // handler.
            string url = PersonOptionService.configDirectory + "\\Help\\html\\contact\\swtb.html";
            System.Diagnostics.Process.Start(url);
        }

        void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passing nulls is enough because btnHelp_Click ignores its arguments.
            btnHelp_Click(null,null);
        }
    }
}
