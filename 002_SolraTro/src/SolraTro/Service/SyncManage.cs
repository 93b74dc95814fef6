/*
 * Static session state and helpers for the signed-in user: per-user SQLite paths, an in-memory
 * contact directory, head images cached on disk, relative date labels, and account-wide sync.
 * Callers set userID before most members are used, because paths, filters and request parameters
 * are built from it. Sync follows the per-project pattern but keeps its DeviceSync_Log mark under
 * the fixed name "local" and sends every LocalDB_Log row; a download that applied changes reloads
 * the contacts. Each user's picture folder holds headImg.jpg and headImg.txt, the source URL,
 * which lets later runs detect changed images.
 */
using SolraTro.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolraTro.Service;
using System.IO;
using System.Drawing;
using System.Web;
using System.Web.Script.Serialization;

namespace SolraTro.Service
{
    public class SyncManage
    {
        public static String userID = "";
        public static String userName = "名称";
        /// <summary>
        /// Sent as deviceID in requests. This is distinct from the "local" name used for the sync
        /// mark.
        /// </summary>
        public static String deviceID = "PC";
        /// <summary>
        /// Stays null until InitSqliteDBService finds the user's file. GetContactPerson checks for
        /// null before using it.
        /// </summary>
        public static SqliteDBService sqliteDBService;
        /**联系人ID，名称**/
        public static Dictionary<string, string> dcPerson = new Dictionary<string, string>();
        /**联系人路径**/
        static Dictionary<string, string> dcPersonImageUrl = new Dictionary<string, string>();
        /**默认图片**/
        public static String userDefaultPic = "";

        #region 数据库文件
        /// <summary>
        /// Every database path lies under the application start folder in JSMXDB, one .db file per
        /// user id. The overloads without an argument use the static userID.
        /// </summary>
        public static string GetDBPath(string user_id)
        {
            string path = (Application.StartupPath+"\\JSMXDB\\" + user_id + ".db");
            return path;
        }
        public static string GetDBRootPath()
        {
            string path = (Application.StartupPath + "\\JSMXDB" );
            return path;
        }
        public static string GetDBPath()
        {
            string path = (Application.StartupPath+"\\JSMXDB\\" + userID + ".db");
            return path;
        }
        public static string GetDBConnStr()
        {
            string path = (Application.StartupPath+"\\JSMXDB\\" + userID + ".db");
            String connStr = ("Data Source=" + path + ";");
            return connStr;
        }
        public static void InitSqliteDBService()
        {
            string path = GetDBPath();
            // When the file is missing, sqliteDBService is left as it was, which may be null or a
            // service built for an earlier userID.
            if (System.IO.File.Exists(path))
            {
                String connStr = GetDBConnStr();
                sqliteDBService = new SqliteDBService(connStr);
            }
        }
        #endregion

        /// <summary>
        /// 添加个人信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetPersonGUID(Dictionary<String, String> data)
        {
            string personGUID = "";
            // Prefers a non-empty ContactPersonID and otherwise falls back to GUID. That key must
            // then exist, or the indexer throws.
            if (data.ContainsKey("ContactPersonID") && !String.IsNullOrEmpty(data["ContactPersonID"]))
            {
                personGUID = data["ContactPersonID"];
            }
            else
            {
                personGUID = data["GUID"];
            }
            return personGUID;
        }
        /// <summary>
        /// 更新联系人数据
        /// </summary>
        public static void UpdateContactPerson(string personGUID, string personName)
        {
            // Indexer assignment adds or overwrites, whereas LoadContactPerson keeps the first
            // value seen.
            dcPerson[personGUID] = personName;
        }
        /// <summary>
        /// 加载联系
        /// </summary>
        /// <param name="sqliteDBService"></param>
        public static void LoadContactPerson(DB.SqliteDBService sqliteDBService)
        {
            // Both directories are rebuilt from UserContactPersonList. Clearing first drops people
            // no longer in the table.
            dcPerson.Clear();
            dcPersonImageUrl.Clear();
            List<Dictionary<String, String>> lstRet = sqliteDBService.GetDataInfo("select * from UserContactPersonList");
            foreach (Dictionary<String, String> item in lstRet)
            {
                string personGUID = GetPersonGUID(item);
                if (personGUID == userID)
                {
                    // The signed-in user's own row also sets userName, and that row must contain
                    // ContactPersonName.
                    userName = item["ContactPersonName"];
                }

                string personName = "";
                //显示字段.姓名,备注姓名
                if (item.ContainsKey("RemarkName") && !String.IsNullOrEmpty(item["RemarkName"]))
                {
                    personName = item["RemarkName"];
                }
                else if (item.ContainsKey("ContactPersonName") && !String.IsNullOrEmpty(item["ContactPersonName"]))
                {
                    personName = item["ContactPersonName"];
                }
                else if (item.ContainsKey("PhoneNum") && !String.IsNullOrEmpty(item["PhoneNum"]))
                {
                    personName = item["PhoneNum"];
                }
                if (personName == "") personName = "（未设置名称）";
                string imgPath="";
                if (item.ContainsKey("HeadImgUrl") && !String.IsNullOrEmpty(item["HeadImgUrl"]))
                {
                    imgPath = item["HeadImgUrl"];
                }

                // The first row per person wins for both the name and the image URL.
                if (!dcPerson.ContainsKey(personGUID))
                {
                    dcPerson.Add(personGUID,personName);
                }
                if (!dcPersonImageUrl.ContainsKey(personGUID))
                {
                    dcPersonImageUrl.Add(personGUID, imgPath);
                }
            }
        }

        /// <summary>
        /// 获取联系人列表
        /// </summary>
        /// <returns></returns>
        public static List<Dictionary<String, String>> GetContactPerson()
        {
            if (sqliteDBService == null)
                return new List<Dictionary<string, string>>();
            List<Dictionary<String, String>> items = sqliteDBService.GetDataInfo("select * from UserContactPersonList");
            for (int i = 0; i < items.Count; i++)
            {
                // Removes only the first row whose ContactPersonID equals userID. Every row
                // examined must contain that key.
                if (items[i]["ContactPersonID"] == userID)
                {
                    items.RemoveAt(i);
                    break;
                }
            }
            return items;
        }
        /// <summary>
        /// 下载用户图标
        /// </summary>
        /// <param name="update"></param>
        public static void DownLoadUserImg(bool update = false)
        {
            //下载全部联系人头像
            APICloudManage.APICloudHelper apiHelper = new APICloudManage.APICloudHelper();
            StringBuilder sb = new StringBuilder();
            // Builds a JSON list of quoted GUIDs; keys a and b give "a","b" once the leading comma
            // is cut. An empty directory gives an empty inq list.
            foreach (string guid in dcPersonImageUrl.Keys)
            {
                sb.Append(",\"" + guid + "\"");
            }
            string guids = sb.ToString();
            if (guids.Length > 0) guids = guids.Substring(1);
            string filter = "{ \"fields\": {\"user_ID\": true,\"name\": true,\"wx_headImgUrl\": true},\"where\":{\"user_ID\": {\"inq\": [" + guids + "]}}}";
            string text = "";
            try
            {
                text = apiHelper.QueryClassByFilter("userinfo", filter);
            }
            catch
            {
            }
            // A failed query leaves text empty. Any reply not starting with "[" becomes an empty
            // array, so nothing is downloaded.
            Newtonsoft.Json.Linq.JArray jSettings = text.IndexOf("[") == 0 ? Newtonsoft.Json.Linq.JArray.Parse(text) : Newtonsoft.Json.Linq.JArray.Parse("[]");
            string pictureRoot = Application.StartupPath + "\\CALDEBEXFile\\UserPicture";
            if (jSettings.HasValues)
            {
                for (int i = 0; i < jSettings.Count; i++)
                {
                    string user_id = ((object)jSettings[i]["user_ID"]).ToString();
                    string nameStr = ((object)jSettings[i]["name"]).ToString();
                    string wx_headImgUrl = ((object)jSettings[i]["wx_headImgUrl"]).ToString();
                    string localPath = Application.StartupPath + "\\CALDEBEXFile\\UserPicture\\" + user_id + "\\headImg.jpg";
                    string localImageTxt = Application.StartupPath + "\\CALDEBEXFile\\UserPicture\\" + user_id + "\\headImg.txt"; ;
                    // Skips ids whose paths would resolve outside UserPicture, such as one
                    // containing "..\".
                    if (!IsInsideFolder(localPath, pictureRoot) || !IsInsideFolder(localImageTxt, pictureRoot))
                    {
                        continue;
                    }
                    // Without update, existing images are kept and only missing ones are fetched.
                    // With update, the stored URL is read, and the image is deleted when the
                    // server URL is empty or different. Then an image left at 0 or 5093 bytes is
                    // removed together with its txt. That user is skipped when the stored URL
                    // still equals the server URL.
                    if (update)
                    {
                        string localHeadImg = "";
                        if (File.Exists(localImageTxt))
                        {
                            FileInfo fileInfo = new FileInfo(localImageTxt);
                            StreamReader objReader = fileInfo.OpenText();
                            localHeadImg = objReader.ReadLine();
                            objReader.Close();
                        }
                        if (File.Exists(localPath))
                        {
                            //如果内容不对
                            if (String.IsNullOrEmpty(wx_headImgUrl) || localHeadImg != wx_headImgUrl)
                            {
                                try
                                {
                                    File.Delete(localPath);
                                }
                                catch { }
                            }
                        }
                        if (File.Exists(localPath))
                        {
                            FileInfo fileInfo = new FileInfo(localPath);
                            //如果内容为空
                            if (fileInfo.Length == 0 || fileInfo.Length == 5093)
                            {
                                File.Delete(localPath);
                                if (File.Exists(localImageTxt))
                                {
                                    File.Delete(localImageTxt);
                                }
                                if (localHeadImg != "" && localHeadImg == wx_headImgUrl)
                                {
                                    continue;
                                }
                            }
                        }
                    }
                    DownUserImg(localPath, wx_headImgUrl, localImageTxt);
                }
            }

        }
        /// <summary>
        /// Compares absolute paths by prefix, ignoring case. The trailing separator stops a sibling
        /// such as UserPictureX from matching. Any path exception returns false.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseDir)
        {
            try
            {
                string fullBase = Path.GetFullPath(baseDir).TrimEnd('\\', '/') + "\\";
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        private static void DownUserImg(string localPath, string headImgPath, string localImageTxt)
        {
            // Fetches only when no image exists and the URL is non-empty. A result of 0 or 5093
            // bytes is deleted; otherwise the URL is written to the txt for later update runs.
            if (!File.Exists(localPath) && !String.IsNullOrEmpty(headImgPath))
            {
                HttpFileManage.DeownloadFile(localPath, headImgPath);
                if (File.Exists(localPath))
                {
                    FileInfo fileInfo = new FileInfo(localPath);
                    if (fileInfo.Length == 0 || fileInfo.Length == 5093)
                    {
                        File.Delete(localPath);
                    }
                    else
                    {
                        StreamWriter str = new StreamWriter(localImageTxt);
                        str.WriteLine(headImgPath);
                        str.Close();
                    }
                }
            }
        }
        /// <summary>
        /// 获取用户头像
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Image GetUserImageIndex(Dictionary<string, string> data)
        {
            string personGUID = GetPersonGUID(data);
            return GetUserImageIndex(personGUID);
        }
        /// <summary>
        /// 获取用户头像
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static Image GetUserImageIndex(string guid)
        {
            // A zero-byte image is deleted first. A known contact then gets a copy of
            // userDefaultPic, with the folder created if needed. An unknown guid with no file
            // returns null.
            string localPath = Application.StartupPath + "\\CALDEBEXFile\\UserPicture\\" + guid + "\\headImg.jpg";
            if (File.Exists(localPath))
            {
                FileInfo fileInfo = new FileInfo(localPath);
                if (fileInfo.Length == 0)
                {
                    File.Delete(localPath);
                }
            }
            if (!File.Exists(localPath) && dcPerson.ContainsKey(guid))
            {
                if (userDefaultPic != null && File.Exists(userDefaultPic))
                {
                    string fileDir = Path.GetDirectoryName(localPath);
                    if (!Directory.Exists(fileDir)) Directory.CreateDirectory(fileDir);
                    File.Copy(userDefaultPic, localPath);
                }
            }
            if (File.Exists(localPath))
            {
                Image userImage = ReadImageFile(localPath);
                return userImage;
            }
            return null;
        }

        /// <summary>
        /// Reads the whole file into memory and builds a new Bitmap from it, closing the file
        /// before returning. An empty file returns null.
        /// </summary>
        public static Bitmap ReadImageFile(string path)
        {
                FileStream fs = File.OpenRead(path);
                int filelength = 0;
                filelength = (int)fs.Length;
                if (filelength == 0)
                {
                    fs.Close();
                    return null;
                }
                byte[] image = new byte[filelength];
                fs.Read(image, 0, filelength);
                System.Drawing.Image result = System.Drawing.Image.FromStream(new MemoryStream(image));
                fs.Close();
                Bitmap bRecImage = new Bitmap(result);
                return bRecImage;
        }

        public static string GetUserImagePath(string guid)
        {
            string localPath = Application.StartupPath + "\\CALDEBEXFile\\UserPicture\\" + guid + "\\headImg.jpg";
            return localPath;
        }
        /// <summary>
        /// 设置为默认图片
        /// </summary>
        /// <param name="guid"></param>
        public static void SetUserImageDefault(string guid)
        {
            //删除原来的图片
            string localHeadPath = Application.StartupPath + "\\CALDEBEXFile\\UserPicture\\" + guid + "\\headImg.txt";
            // Reads the stored source URL, deletes the current image and downloads it again from
            // that URL. Without a txt, only the deletion happens, and no default picture is copied
            // here.
            string headImg = "";
            if (File.Exists(localHeadPath))
            {
                FileInfo fileInfo = new FileInfo(localHeadPath);
                StreamReader objReader = fileInfo.OpenText();
                headImg = objReader.ReadLine();
                objReader.Close();
            }
            //下载头像，  设置为空
            string localPath = Application.StartupPath + "\\CALDEBEXFile\\UserPicture\\" + guid + "\\headImg.jpg";
            if (File.Exists(localPath))
            {
                File.Delete(localPath);
            }
            if (headImg != "")
            {
                DownUserImg(localPath, headImg, localHeadPath);
            }
        }



        /// <summary>
        /// 获取用户名
        /// </summary>
        /// <param name="personID"></param>
        /// <returns></returns>
        public static string GetUserName(String personID)
        {
            // The user's own id yields 自己; an id not in dcPerson yields (空).
            if (personID == userID)
            {
                return "自己";
            }
            else
            {
                string userName = "(空)";
                if (dcPerson.ContainsKey(personID))
                {
                    userName = dcPerson[personID];
                }
                return userName;
            }
        }

        /// <summary>
        /// 获取日期距离
        /// </summary>
        public static String GetDateDistance(String dateStr)
        {
            // Only the empty string returns early; null or unparsable text makes DateTime.Parse
            // throw. Examples: yesterday at 14:30 gives 昨天 14:30, an earlier day this year at
            // midnight gives MM-dd only, and another year gives yyyy-MM-dd.
            if (dateStr == "")
            {
                return "";
            }
            DateTime checkDate1 = DateTime.Parse(dateStr);
            //格式化日期字符
            dateStr = checkDate1.ToString("yyyy-MM-dd HH:mm:ss");

            string nowStr = (DateTime.Now).ToString("yyyy-MM-dd");
            string yesStr = (DateTime.Now).AddDays(-1).ToString("yyyy-MM-dd");
            string lastStr = (DateTime.Now).AddDays(-2).ToString("yyyy-MM-dd");
            string tomStr = (DateTime.Now).AddDays(1).ToString("yyyy-MM-dd");
            string afterStr = (DateTime.Now).AddDays(2).ToString("yyyy-MM-dd");

            string destateStr = "";
            if (dateStr.IndexOf(nowStr) >= 0)
            {
                destateStr = "今天";
            }
            else if (dateStr.IndexOf(yesStr) >= 0)
            {
                destateStr = "昨天";
            }
            else if (dateStr.IndexOf(lastStr) >= 0)
            {
                destateStr = "前天";
            }
            else if (dateStr.IndexOf(tomStr) >= 0)
            {
                destateStr = "明天";
            }
            else if (dateStr.IndexOf(afterStr) >= 0)
            {
                destateStr = "后天";
            }
            else if (dateStr.IndexOf(nowStr.Substring(0, 4)) >= 0)
            {
                destateStr = dateStr.Substring(5, 5);
            }
            else
            {
                destateStr = dateStr.Substring(0, 10);
            }
            // After formatting, dateStr is always 19 characters, so the hour and minute are
            // appended unless they are exactly 00:00.
            if (dateStr.Length > 10)
            {
                string hmStr = dateStr.Substring(11, 5);
                if (hmStr != "00:00")
                    destateStr = destateStr + " " + hmStr;
            }
            return destateStr;
        }
        #region 同步服务

        /// <summary>
        /// 获取客户端最后同步ID
        /// </summary>
        /// <returns></returns>
        private static int GetLastSyncID(DB.SqliteDBService sqliteDBService)
        {
            // The fixed name "local" keeps the account-wide mark apart from the marks keyed by
            // real device IDs.
            String deviceID = String.Format("{0}", "local");
            string strSql = "select LastSyncID from DeviceSync_Log where DeviceID = '" + deviceID + "' order by id desc limit 1";
            List<Dictionary<String, String>> lstRet = sqliteDBService.GetDataInfo(strSql);
            int LastSyncID = -1;
            if (lstRet.Count > 0)
            {
                LastSyncID = Convert.ToInt32(lstRet[0]["LastSyncID"]);
            }
            return LastSyncID;
        }

        private static void InsertDeviceDB_Log(DB.SqliteDBService sqliteDBService, string lastSyncID)
        {
            string devName = String.Format("{0}", "local");
            string strSql = "insert into DeviceSync_Log(DeviceID,SyncDate,LastSyncID) values('" + devName + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + lastSyncID + "')";
            sqliteDBService.ExecuteNonQuery(strSql, null);
        }
        /// <summary>
        /// 提交到服务器
        /// </summary>
        /// <param name="sqliteDBService"></param>
        public static void CommitServer(DB.SqliteDBService sqliteDBService)
        {
            string URI = "https://sync.example/App/AJAX/ClientToServer_Sync.aspx";
            AjaxServer jsmServer = new AjaxServer();
            /** 提交客户端修改  **/
            for (int i = 0; i < 100; i++)
            {
                int LastSyncID = GetLastSyncID(sqliteDBService);
                // Takes every log row above the mark, with no device filter, in batches of 2000
                // for up to 100 rounds.
                string strSql = "select * from LocalDB_Log where id > " + LastSyncID + " order by id limit 2000";
                List<Dictionary<String, String>> lstRetLocalDBLog = sqliteDBService.GetDataInfo(strSql);
                if (lstRetLocalDBLog.Count == 0) return;
                JavaScriptSerializer jsSearilize = new JavaScriptSerializer();
                /** 提交到服务器  **/
                String serverParam = jsSearilize.Serialize(lstRetLocalDBLog);

                string strParam = "UserID:" + SyncManage.userID + ",deviceID:" + SyncManage.deviceID + ",value:" + HttpUtility.UrlEncode(serverParam); ;
                String commitRet = "";
                try
                {
                    commitRet = HttpsPost.PostUrl(URI, strParam);
                }
                catch (Exception err)
                {
                }

                if (commitRet != null && commitRet.IndexOf("success") >= 0)
                {
                    // The mark moves to the batch's last id, and the next round re-reads it.
                    InsertDeviceDB_Log(sqliteDBService, lstRetLocalDBLog[lstRetLocalDBLog.Count - 1]["id"]);
                    continue;
                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 从服务器更新
        /// </summary>
        /// <param name="sqliteDBService"></param>
        public static bool UpdateFromServer(DB.SqliteDBService sqliteDBService)
        {
            bool updated = false;
            string backupFile = "";
            string URI = "https://sync.example/App/AJAX/ServerToClient_Sync.aspx";
            String guidParam = String.Format("deviceId={0}&aa={1}&UserID={2}", deviceID, DateTime.Now.Second, SyncManage.userID);
            string getUrl = URI + "?" + guidParam;
            if (backupFile != "")
            {
                getUrl += "&syncArticle=" + backupFile;
            }
            AjaxServer jsmServer = new AjaxServer();

            for (int i = 0; i < 100; i++)
            {
                /** 下载服务器记录  **/
                String ret = "";
                try
                {
                    ret = jsmServer.Ajax(getUrl);
                }
                catch
                { }
                List<ServerDB_Log> lstServerDBLog = null;
                // Here a deserialize failure is caught; it leaves the list null, which ends the
                // loop.
                if (ret != null && ret.Length > 6)
                {
                    JavaScriptSerializer jsSearilize = new JavaScriptSerializer();
                    try
                    {
                        lstServerDBLog = jsSearilize.Deserialize<List<ServerDB_Log>>(ret);
                    }
                    catch
                    {
                    }
                }
                /** 执行服务器更新  **/
                if (lstServerDBLog != null && lstServerDBLog.Count > 0)
                {
                    updated = true;
                    sqliteDBService.UpdateLogToDB(lstServerDBLog);
                }
                /** 退出下载 **/
                if (lstServerDBLog == null || lstServerDBLog.Count < 500)
                {
                    break;
                }
            }
            // Contacts are reloaded only when at least one batch was applied; the same flag is
            // returned.
            if (updated) LoadContactPerson(sqliteDBService);
            return updated;
        }
        /// <summary>
        /// 刷新服务器数据库版本号
        /// </summary>
        /// <param name="dbVersion"></param>
        public static void UpdateDBServer(string dbVersion)
        {
            /** 检查服务器状态 **/
            string getUrl = "https://sync.example/App/AJAX/UpdateServerDBVer.aspx?UserID=" + userID + "&CurrentDBVersin=" + dbVersion;
            AjaxServer jsmServer = new AjaxServer();
            try
            {
                // The reply is ignored and any failure is swallowed.
                string ret = jsmServer.Ajax(getUrl);
            }
            catch { }
        }

        public static List<string> GetProjectServer()
        {
            List<string> lstret = new List<string>();
            /** 检查服务器状态 **/
            string getUrl = "https://sync.example/App/AJAX/ProjectWebService.aspx?UserID=" + userID;
            AjaxServer jsmServer = new AjaxServer();
            try
            {
                string ret = jsmServer.Ajax(getUrl);
                // An empty reply, or one containing "Error" anywhere, gives an empty list.
                // Otherwise "a,,b" gives a and b.
                if (!String.IsNullOrEmpty(ret) && ret.IndexOf("Error") < 0)
                {
                    lstret.AddRange(ret.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            catch
            {
            }
            return lstret;
        }
        /// <summary>
        /// 下载项目数据库
        /// </summary>
        /// <param name="projectGUID"></param>
        /// <param name="dbPath"></param>
        /// <returns></returns>
        public static bool DownProjectDB(string projectGUID, string dbPath)
        {
            // The existing file is deleted first, so the old copy is gone even when the download
            // fails. Only a reply of exactly "success" returns true.
            if (File.Exists(dbPath))
            {
                File.Delete(dbPath);
            }
            string dirPath = Path.GetDirectoryName(dbPath);
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            string getUrl = "https://sync.example/App/AJAX/DownloadProjectDB.aspx?projectId=" + projectGUID;
            bool result = false;
            AjaxServer jsmServer = new AjaxServer();
            try
            {
                string ret = jsmServer.DownFile(getUrl, dbPath);
                if (ret == "success")
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        #endregion
    }
}
