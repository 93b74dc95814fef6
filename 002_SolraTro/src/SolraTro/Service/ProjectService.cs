/*
 * Synchronises one project's change log in both directions between a local SQLite database and a
 * server, scoped by project GUID and device ID. Rows in DeviceSync_Log hold, for each device, the
 * highest LocalDB_Log id already accepted by the server. CommitServer reads that mark, posts this
 * device's next log rows and advances the mark only after a "success" reply. UpdateFromServer
 * downloads server log entries, drops those that duplicate local entries from other devices above
 * the same mark, and applies the rest through UpdateLogToDB.
 */
using SolraTro.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace SolraTro.Service
{
    using System.Web;
    public class ProjectService
    {
        public string deviceId = "";
        SqliteDBService sqliteDBService = null;
        string projectGUID = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="projectGUID"></param>
        /// <param name="sqliteDBService"></param>
        /// <param name="deviceId"></param>
        public ProjectService(string projectGUID, SqliteDBService sqliteDBService,string deviceId)
        {
            this.projectGUID = projectGUID;
            this.sqliteDBService = sqliteDBService;
            this.deviceId = deviceId;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. Null is passed
        /// through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 获取客户端最后同步ID
        /// </summary>
        /// <returns></returns>
        private int GetLastSyncID()
        {
            // Takes this device's newest row by id, so the latest mark wins. With no row it
            // returns -1, so the following queries take every log id above -1.
            string strSql = "select LastSyncID from DeviceSync_Log where DeviceID = '" + EscapeSql(deviceId) + "' order by id desc limit 1";
            List<Dictionary<String, String>> lstRet = sqliteDBService.GetDataInfo(strSql);
            int LastSyncID = -1;
            if (lstRet.Count > 0)
            {
                LastSyncID = Convert.ToInt32(lstRet[0]["LastSyncID"]);
            }
            return LastSyncID;
        }

        private void InsertDeviceDB_Log(string lastSyncID)
        {
            string strSql = "insert into DeviceSync_Log(DeviceID,SyncDate,LastSyncID) values('"+EscapeSql(deviceId)+"','"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"','"+EscapeSql(lastSyncID)+"')";
            sqliteDBService.ExecuteNonQuery(strSql, null);
        }
        /// <summary>
        /// 提交到服务器
        /// </summary>
        /// <param name="userID"></param>
        public void CommitServer(String userID)
        {
            string URI = "https://sync.example/App/AJAX/ProjectSyncClient.aspx";
            AjaxServer jsmServer = new AjaxServer();
            /** 提交客户端修改  **/
            for (int i = 0; i <100; i++)
            {
                int LastSyncID = GetLastSyncID();
                // Each round re-reads the mark and takes at most 2000 rows in id order. Example
                // with contiguous ids: mark 4000 and 2500 pending rows send 4001-6000 first, set
                // the mark to 6000, then send the last 500.
                string strSql = "select * from LocalDB_Log where id > " + LastSyncID + " and DeviceID='" + EscapeSql(deviceId) + "' order by id limit 2000";
                List<Dictionary<String, String>> lstRetLocalDBLog = sqliteDBService.GetDataInfo(strSql);
                if (lstRetLocalDBLog.Count == 0) return;
                JavaScriptSerializer jsSearilize = new JavaScriptSerializer();
                /** 提交到服务器  **/
                String serverParam = jsSearilize.Serialize(lstRetLocalDBLog);
                // A comma-separated key:value text in which only the serialized log list is
                // URL-encoded.
                string strParam = "UserID:" + userID +",deviceID:"+ deviceId + ",projectID:" + projectGUID + ",value:" + HttpUtility.UrlEncode(serverParam); ;
                String commitRet="";
                try
                {
                    // An exception leaves commitRet empty, which takes the else branch and stops
                    // committing.
                    commitRet = HttpsPost.PostUrl(URI, strParam);
                }catch(Exception err){
                }

                if (commitRet != null &&commitRet.IndexOf("success") >= 0)
                {
                    // The query orders by id, so the last row of the batch carries the highest id
                    // sent.
                    InsertDeviceDB_Log(lstRetLocalDBLog[lstRetLocalDBLog.Count - 1]["id"]);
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
        /// <param name="userID"></param>
        public void UpdateFromServer(String userID)
        {
            String URI = "https://sync.example/App/AJAX/ProjectSyncServer.aspx";
            String guidParam = String.Format("deviceId={0}&aa={1}&UserID={2}&projectId={3}", deviceId, DateTime.Now.Second, userID,projectGUID);
            string getUrl = URI + "?" + guidParam;
            AjaxServer jsmServer = new AjaxServer();
            int LastSyncID = GetLastSyncID();//获取客户端最后更新ID
            // Loaded once before the loop, these other-device rows are the comparison set for
            // every downloaded batch.
            string strSql = "select * from LocalDB_Log where id > " + LastSyncID + " and DeviceID<>'"+EscapeSql(deviceId)+"' order by id limit 2000";
            List<Dictionary<String, String>> lstRetLocalDBLog = sqliteDBService.GetDataInfo(strSql);
            for (int i = 0; i < 100; i++)
            {
                /** 下载服务器记录  **/
                String ret = ""; 
                try {
                     ret= jsmServer.Ajax(getUrl);
                } catch { }
                List<ServerDB_Log> lstServerDBLog = null;
                // A reply of six characters or fewer counts as no data and ends the loop.
                // Deserialize has no catch here, so malformed JSON throws out of the method.
                if (ret != null && ret.Length > 6)
                {
                    JavaScriptSerializer jsSearilize = new JavaScriptSerializer();
                    lstServerDBLog = jsSearilize.Deserialize<List<ServerDB_Log>>(ret);
                    FilterServerLog(lstServerDBLog, lstRetLocalDBLog);//过滤重复的记录
                }
                /** 执行服务器更新  **/
                if (lstServerDBLog != null &&lstServerDBLog.Count>0)
                {
                    sqliteDBService.UpdateLogToDB(lstServerDBLog);
                }
                /** 退出下载 **/
                if (lstServerDBLog == null || lstServerDBLog.Count < 500)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// 过滤重复的日志记录
        /// </summary>
        /// <param name="lstServerDBLog"></param>
        /// <param name="lstLocalDBLog"></param>
        private void FilterServerLog(List<ServerDB_Log> lstServerDBLog, List<Dictionary<string, string>> lstLocalDBLog)
        {
            // Walks backwards so RemoveAt(i) does not shift entries not yet visited. Class name
            // and operation must match. Then insert needs equal GUID, update needs equal GUID,
            // Field and Value, and delete needs equal Field and Value. The matched local row is
            // removed, so it cancels at most one server entry.
            for (int i = lstServerDBLog.Count - 1; i >= 0; i--)
            {
                ServerDB_Log logItem = lstServerDBLog[i];
                bool found = false;
                for (int j = 0; j < lstLocalDBLog.Count; j++)
                {
                    Dictionary<String, String> dicLocalLog = lstLocalDBLog[j];
                    // Each local row must contain ClassName, Operation and GUID keys, or the
                    // indexer throws.
                    string ClassName = dicLocalLog["ClassName"];
                    string Operation = dicLocalLog["Operation"];
                    string GUID = dicLocalLog["GUID"];
                    if (logItem.ClassName == ClassName && logItem.Operation == Operation)
                    {
                        if (Operation == "insert")
                        {
                            if (logItem.GUID == GUID)
                            {
                                found = true;
                            }
                        }
                        else if (Operation == "update")
                        {
                            if (logItem.GUID == GUID &&
                                logItem.Field == dicLocalLog["Field"] &&
                                logItem.Value == dicLocalLog["Value"])
                            {
                                found = true;
                            }
                        }
                        else if (Operation == "delete")
                        {
                            if (logItem.Field == dicLocalLog["Field"] &&
                                logItem.Value == dicLocalLog["Value"])
                            {
                                found = true;
                            }
                        }
                    }
                    if (found)
                    {
                        lstLocalDBLog.RemoveAt(j);
                        break;
                    }
                }
                if (found)
                {
                    lstServerDBLog.RemoveAt(i);
                }
            }
        }
    }
}
