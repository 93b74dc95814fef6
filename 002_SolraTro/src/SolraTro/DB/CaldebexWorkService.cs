/*
 * Static helpers that turn user actions on work items, types, tags, articles, projects and
 * settings into row inserts, updates and deletes through the SqliteDBService passed into every
 * call. Each new row gets a fresh Guid string as GUID and a CreatedAt stamp in "yyyy-MM-dd
 * HH:mm:ss" form. Most changes to a work item are followed by a log row in UserWorkList_log and
 * often a message row in UserMessageList. Those follow-up rows are written only when the main
 * insert or update reports a positive count. Links between items and their types or tags live in
 * separate contrast tables, each holding one item GUID and one type or tag GUID. The tag methods
 * choose the contrast table by comparing the table name they are given with the public static name
 * fields, and the current user is read from SyncManage.userID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Data.SQLite;
using Newtonsoft.Json.Linq;
using SolraTro.Service;


namespace SolraTro.DB
{
    /// <summary>
    /// 事务相关操作
    /// </summary>
    public class CaldebexWorkService
    {
        /// <summary>
        /// 系统事务类型
        /// </summary>
        public static string WorkTypeTable = "UserWorkType";

        /// <summary>
        /// 工作事务标签
        /// </summary>
        public static string WorkTagTable = "UserWorkTag";

        /// <summary>
        /// 联系人类型
        /// </summary>
        public static string PersonTypeTable = "UserContactPersonType";

        /// <summary>
        /// 联系人标签
        /// </summary>
        public static string PersonTagTable = "UserPersonTag";

        /// <summary>
        /// 消息类型
        /// </summary>
        public static string MessageTypeTable = "UserMessageType";

        /// <summary>
        /// 消息标签
        /// </summary>
        public static string MessageTagTable = "UserMessageTag";

        /// <summary>
        /// 阅文类型
        /// </summary>
        public static string ArticleTypeTable = "UserArticleType";
        
        /// <summary>
        /// 阅文标签
        /// </summary>
        public static string ArticleTagTable = "UserArticleTag";

        /// <summary>
        /// 项目事务类型表
        /// </summary>
        public static string ProjectTypeTable = "UserProjectType";

        /// <summary>
        /// 项目事务标签
        /// </summary>
        public static string ProjectTagTable = "UserProjectTag";


        #region== 私有方法 ==

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal built by
            // string concatenation; for example O'Neil becomes O''Neil. A null input returns null,
            // which the concatenation or string.Format call then turns into an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 添加工作求助日志
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        /// <param name="state"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private static Dictionary<string, string> AddWorkLog(SqliteDBService sqliteDBService, string workGUID, string state, string content)
        {
            // Builds one log row for a work item and links it through WorkGUID. The state argument
            // is stored in Title and the free text in Content, so callers pass a short state word
            // such as "创建" or "修改" first. The acting user is always SyncManage.userID, not a
            // parameter.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string userID = SyncManage.userID;
            string guid = Guid.NewGuid().ToString();
            data.Add("UserID", userID);
            data.Add("WorkGUID", workGUID);
            data.Add("Content", content);
            data.Add("Title", state);
            data.Add("GUID", guid);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sqliteDBService.AddDataInfo("UserWorkList_log", data);
            // The dictionary is returned whether or not the insert succeeded, because the count
            // from AddDataInfo is not checked here.
            return data;
        }

        /// <summary>
        /// 添加工作版本日志
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        /// <param name="state"></param>
        /// <param name="content"></param>
        /// <param name="verInfo"></param>
        /// <returns></returns>
        private static Dictionary<string, string> AddWorkVerLog(SqliteDBService sqliteDBService, string workGUID, string state, string content, string verInfo)
        {
            // Same row shape and table as AddWorkLog plus a VerInfo column. AddRequestBug and
            // SetReqBugContent use it so each content change keeps a version snapshot next to its
            // log entry.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string userID = SyncManage.userID;
            string guid = Guid.NewGuid().ToString();
            data.Add("UserID", userID);
            data.Add("WorkGUID", workGUID);
            data.Add("Content", content);
            data.Add("Title", state);
            data.Add("VerInfo", verInfo);
            data.Add("GUID", guid);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sqliteDBService.AddDataInfo("UserWorkList_log", data);
            return data;
        }

        /// <summary>
        /// 添加消息信息
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="type"></param>
        /// <param name="relateGUID">关联ID</param>
        /// <returns></returns>
        private static Dictionary<string, string> AddMessageInfo(SqliteDBService sqliteDBService, string title, string content, string type, string relateGUID)
        {
            // Builds a message row that points back to the changed record through RelateGUID, with
            // IsDelete and Important starting at "0". The Type value names the kind of source: in
            // this class "Thing" for work item changes and "Comment" for comments.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string userID = SyncManage.userID;
            string guid = Guid.NewGuid().ToString();
            data.Add("Title", title);
            data.Add("Content", content);
            data.Add("Type", type);
            data.Add("UserID", userID);
            data.Add("IsDelete", "0");
            data.Add("Important", "0");
            data.Add("RelateGUID", relateGUID);
            data.Add("GUID", guid);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sqliteDBService.AddDataInfo("UserMessageList", data);
            return data;
        }
        
        /// <summary>
        /// 添加消息信息
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="type"></param>
        /// <param name="relateGUID">关联ID</param>
        /// <returns></returns>
        private static Dictionary<string, string> AddMessageSend(SqliteDBService sqliteDBService, string title, string content, string type, string relateGUID, string toID, string toTime, string toName)
        {
            // Like AddMessageInfo but also records a recipient. ReceiveState is fixed to "发送", and
            // ToID, ToTime and ToName carry who the message goes to, when, and which action sent
            // it. The callers here pass "发送", "请示", "通知", "撤回" and "评论" as ToName.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string userID = SyncManage.userID;
            string guid = Guid.NewGuid().ToString();
            data.Add("Title", title);
            data.Add("Content", content);
            data.Add("Type", type);
            data.Add("UserID", userID);
            data.Add("IsDelete", "0");
            data.Add("Important", "0");
            data.Add("RelateGUID", relateGUID);
            data.Add("ReceiveState", "发送");
            data.Add("ToID", toID);
            data.Add("ToTime", toTime);
            data.Add("ToName", toName);
            
            data.Add("GUID", guid);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sqliteDBService.AddDataInfo("UserMessageList", data);
            return data;
        }
        #endregion
        
        #region== 事务类型相关==
        /// <summary>
        /// 获取所有排序类型
        /// </summary>
        /// <param name="typeTable"></param>
        /// <returns></returns>
        public static List<Dictionary<string, string>> GetSortType(SqliteDBService sqliteDBService, string typeTable)
        {
            // Rows are read in id order first, so the later sort has a defined order among rows
            // with equal keys. The table name is inserted into the SQL text as given.
            string findsql = "select * from " + typeTable + " order by id";
            List<Dictionary<string, string>> lstDic = sqliteDBService.GetDataInfo(findsql);
            // LINQ OrderBy is a stable sort, so rows with the same ShowAllState keep their id
            // order. A missing or empty ShowAllState counts as 0 and sorts before any numbered
            // row. For example, id1="2", id2="" and id3="1" come out as id2, id3, id1. A
            // non-numeric value makes int.Parse throw.
            lstDic = lstDic.OrderBy(p => {
                return p.ContainsKey("ShowAllState") && !string.IsNullOrEmpty(p["ShowAllState"]) ? int.Parse(p["ShowAllState"]) : 0;
            }).ToList();
            return lstDic;
        }

        /// <summary>
        /// 添加类型
        /// </summary>
        /// <param name="typeTable"></param>
        /// <param name="userID"></param>
        /// <param name="typeName"></param>
        /// <param name="fatherID"></param>
        /// <returns></returns>
        public static Dictionary<string, string> AddType(SqliteDBService sqliteDBService, string typeTable, string userID, string typeName, string fatherID)
        {
            // Builds a type row. FatherID holds the GUID of the parent type, which
            // SetTypeFatherGUID can change later, so the rows form a tree of types.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();

            // Rows for PersonTypeTable are written without a UserID column. Every other type table
            // stores the owner passed in as userID.
            if (typeTable != PersonTypeTable)
            {
                data.Add("UserID", userID);
            }
            data.Add("TypeName", typeName);
            data.Add("FatherID", fatherID);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The returned dictionary carries the new GUID, so the caller can refer to the type at
            // once without reading it back.
            data.Add("GUID", guid);
            sqliteDBService.AddDataInfo(typeTable, data);
            return data;
        }

        /// <summary>
        /// 删除类型
        /// </summary>
        /// <param name="typeTable"></param>
        /// <param name="guid"></param>
        public static void DelType(SqliteDBService sqliteDBService, string typeTable, string guid)
        {
            // Removes only the type row itself, by GUID. Contrast rows in UserWorkTypeContrast
            // that point at this type, and child types whose FatherID names it, are not touched
            // here.
            sqliteDBService.DeleteDataInfo(typeTable, guid, "");
        }

        /// <summary>
        /// 设置类型名称
        /// </summary>
        /// <param name="typeTable"></param>
        /// <param name="guid"></param>
        /// <param name="typeName"></param>
        public static void SetTypeName(SqliteDBService sqliteDBService, string typeTable, string guid, string typeName)
        {
            // Only the TypeName column of the row with this GUID changes. FatherID and the sort
            // position stay as they were.
            sqliteDBService.UpdateDataInfo(typeTable, guid, new string[] { "TypeName" }, new string[] { typeName });
        }

        /// <summary>
        /// 设置类型父GUID
        /// </summary>
        /// <param name="typeTable"></param>
        /// <param name="guid"></param>
        /// <param name="fatherGUID"></param>
        public static void SetTypeFatherGUID(SqliteDBService sqliteDBService, string typeTable, string guid, string fatherGUID)
        {
            sqliteDBService.UpdateDataInfo(typeTable, guid, new string[] { "FatherID" }, new string[] { fatherGUID });
        }

        /// <summary>
        /// 更新类型排序
        /// </summary>
        /// <param name="typeTable"></param>
        /// <param name="guids"></param>
        public static void UpdateTypeSerNum(SqliteDBService sqliteDBService, string typeTable, string[] guids)
        {
            // An empty array returns at once. A null array would throw on Length.
            if (guids.Length < 1) return;

            // Positions are 1-based. For guids ["a","b","c"] the rows get ShowAllState "1", "2"
            // and "3", which GetSortType then parses as its sort key. Types left out of the array
            // keep their old value, so they can tie with or interleave among the renumbered ones.
            int index = 0;
            for (int i = 0; i < guids.Length; i++)
            {
                index++;
                string guid = guids[i];
                sqliteDBService.UpdateDataInfo(typeTable, guid, new string[] { "ShowAllState" }, new string[] { index.ToString() });
            }
            
        }
        #endregion

        #region== 事务工作求助分类关联 ==
        /// <summary>
        /// 添加工作求助归类关系
        /// </summary>
        /// <param name="workGUID"></param>
        /// <param name="typeGUID"></param>
        public static Dictionary<string, string> AddWorkInType(SqliteDBService sqliteDBService, string workGUID, string typeGUID)
        {
            // The (work, type) pair is looked up first, so the same classification is never
            // inserted twice through this method. When the pair already exists, the method returns
            // null instead of a row, and callers must allow for that.
            List<Dictionary<string, string>> lstData = sqliteDBService.GetDataInfo("select * from UserWorkTypeContrast where UserWorkListID='" + EscapeSql(workGUID) + "' and UserWorkTypeID='" + EscapeSql(typeGUID) + "'");
            if (lstData.Count > 0) return null;

            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();

            data.Add("UserWorkListID", workGUID);
            data.Add("UserWorkTypeID", typeGUID);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("GUID", guid);
            sqliteDBService.AddDataInfo("UserWorkTypeContrast", data);
            return data;
        }

        /// <summary>
        /// 添加工作求助归类关系
        /// </summary>
        /// <param name="lstWorkGUID">工作GUID列表</param>
        /// <param name="typeGUID"></param>
        /// <returns></returns>
        public static Dictionary<string, string> AddWorksInType(SqliteDBService sqliteDBService, List<string> lstWorkGUID, string typeGUID)
        {
            // Only the last call's result is returned: the new row for the last GUID, or null if
            // that last pair already existed or the list is empty. Earlier GUIDs may have been
            // added even when the result is null.
            Dictionary<string, string> data = null;
            for (int i = 0; i < lstWorkGUID.Count; i++)
            {
                data = AddWorkInType(sqliteDBService, lstWorkGUID[i], typeGUID);
            }
            return data;
        }

        /// <summary>
        /// 删除工作求助归类关系
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        /// <param name="typeGUID"></param>
        public static void DeleteTypeWork(SqliteDBService sqliteDBService, string workGUID, string typeGUID)
        {
            // Finds the contrast row by the pair, then deletes it by the row's own GUID. Only the
            // first match is removed; that covers the pair fully as long as it was added through
            // AddWorkInType's duplicate check. If nothing matches, nothing happens.
            string sql = string.Format("select * from UserWorkTypeContrast where UserWorkListID='{0}' and UserWorkTypeID='{1}'", EscapeSql(workGUID), EscapeSql(typeGUID));
            List<Dictionary<string, string>> lstQueryData = sqliteDBService.GetDataInfo(sql);
            if (lstQueryData.Count > 0)
            {
                sqliteDBService.DeleteDataInfo("UserWorkTypeContrast", lstQueryData[0]["GUID"], "");
            }
        }

        /// <summary>
        /// 删除工作求助归类关系
        /// </summary>
        /// <param name="lstWorkGUID"></param>
        /// <param name="typeGUID"></param>
        public static void DeleteTypeWorks(SqliteDBService sqliteDBService, List<string> lstWorkGUID, string typeGUID)
        {
            // Each GUID is handled on its own, so pairs that do not exist are skipped silently and
            // the rest are still removed.
            for (int i = 0; i < lstWorkGUID.Count; i++)
            {
                DeleteTypeWork(sqliteDBService, lstWorkGUID[i], typeGUID);
            }
        }
        #endregion

        #region== 事务标签相关==
        /// <summary>
        /// 获取所有标签
        /// </summary>
        /// <param name="tagTable"></param>
        /// <returns></returns>
        public static List<Dictionary<string, string>> GetAllTag(SqliteDBService sqliteDBService, string tagTable)
        {
            // Returns every row of the given tag table, with no filter by user and no ordering.
            string findsql = "select * from " + tagTable;
            List<Dictionary<string, string>> lstDic = sqliteDBService.GetDataInfo(findsql);
            return lstDic;
        }

        /// <summary>
        /// 获取事务工作求助标签
        /// </summary>
        /// <param name="tagTable"></param>
		/// <param name="workGUID"></param>
        /// <returns></returns>
        public static List<Dictionary<string, string>> GetWorkTag(SqliteDBService sqliteDBService, string tagTable, string workGUID)
        {
            // Resolves the join table and its two key columns from the tag table. WorkTagTable
            // maps to UserWorkTagContrast keyed by UserWorkListID and UserWorkTagID.
            // ProjectTagTable maps to UserProjectTagContrast keyed by UserProjectListID and
            // UserProjectTagID.
            string contrastTable = "";
            string workKey = "";
            string tagKey = "";
            if (tagTable == WorkTagTable)
            {
                contrastTable = "UserWorkTagContrast";
                workKey = "UserWorkListID";
                tagKey = "UserWorkTagID";
            }
            else if (tagTable == ProjectTagTable)
            {
                contrastTable = "UserProjectTagContrast";
                workKey = "UserProjectListID";
                tagKey = "UserProjectTagID";
            }

            // Works in two steps. First it collects the tag GUIDs linked to the item from its
            // contrast rows. Then it loads those tag rows with one GetDataInfoIn query on the GUID
            // column, so the result holds tag rows, not contrast rows.
            List<Dictionary<string, string>> lstData = sqliteDBService.GetDataInfo(contrastTable, workKey, workGUID);
            List<string> lstTagGUID = new List<string>();
            foreach (var item in lstData)
            {
                lstTagGUID.Add(item[tagKey]);
            }

            List<Dictionary<string, string>> lstResultData = sqliteDBService.GetDataInfoIn(tagTable, "GUID", lstTagGUID.ToArray());
            return lstResultData;
        }

        /// <summary>
        /// 添加标签
        /// </summary>
        /// <param name="tagTable"></param>
        /// <param name="userID"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public static Dictionary<string, string> AddTag(SqliteDBService sqliteDBService, string tagTable, string userID, string tagName)
        {
            // Unlike AddType, every tag table stores UserID, PersonTagTable included.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add("UserID", userID);
            data.Add("TagName", tagName);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("GUID", guid);
            sqliteDBService.AddDataInfo(tagTable, data);
            return data;
        }

        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="tagTable"></param>
        /// <param name="guid"></param>
        public static void DelTag(SqliteDBService sqliteDBService, string tagTable, string guid)
        {
            // The tag row is removed first, then its links. For work, person and project tags,
            // every contrast row holding this tag GUID is deleted as well. For the message and
            // article tag tables, only the tag row is deleted.
            sqliteDBService.DeleteDataInfo(tagTable, guid, "");

            if (tagTable == WorkTagTable)
            {
                sqliteDBService.DeleteDataInfos("UserWorkTagContrast", "UserWorkTagID", guid);
            }
            else if (tagTable == PersonTagTable)
            {
                sqliteDBService.DeleteDataInfos("UserPersonTagContrast", "UserPersonTagID", guid);
            }
            else if (tagTable == ProjectTagTable)
            {
                sqliteDBService.DeleteDataInfos("UserProjectTagContrast", "UserProjectTagID", guid);
            }
        }

        /// <summary>
        /// 添加事务工作求助标签关系
        /// </summary>
        /// <param name="tagTable"></param>
        /// <param name="workGUID"></param>
        /// <param name="tagGUID"></param>
        public static Dictionary<string, string> AddWorkInTag(SqliteDBService sqliteDBService, string tagTable, string workGUID, string tagGUID)
        {
            // Uses the same table-to-contrast mapping as GetWorkTag. Any other tag table gets none
            // of the three assignments below.
            string contrastTable = "";
            string workKey = "";
            string tagKey = "";
            if (tagTable == WorkTagTable)
            {
                contrastTable = "UserWorkTagContrast";
                workKey = "UserWorkListID";
                tagKey = "UserWorkTagID";
            }
            else if (tagTable == ProjectTagTable)
            {
                contrastTable = "UserProjectTagContrast";
                workKey = "UserProjectListID";
                tagKey = "UserProjectTagID";
            }
            
            // Unlike AddWorkInType, no existing-pair lookup is made here. Calling it twice for the
            // same work and tag inserts two contrast rows with different GUIDs.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add(workKey, workGUID);
            data.Add(tagKey, tagGUID);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("GUID", guid);
            sqliteDBService.AddDataInfo(contrastTable, data);
            return data;
        }

        /// <summary>
        /// 添加事务工作求助关系
        /// </summary>
        /// <param name="tagTable"></param>
        /// <param name="lstWorkGUID"></param>
        /// <param name="tagGUID"></param>
        /// <returns></returns>
        public static Dictionary<string, string> AddWorksInTag(SqliteDBService sqliteDBService, string tagTable, List<string> lstWorkGUID, string tagGUID)
        {
            // Returns the row added for the last GUID, or null when the list is empty.
            Dictionary<string, string> data = null;
            for (int i = 0; i < lstWorkGUID.Count; i++)
            {
                data = AddWorkInTag(sqliteDBService, tagTable, lstWorkGUID[i], tagGUID);
            }
            return data;
        }

        /// <summary>
        /// 删除事务工作求助标签关系
        /// </summary>
        /// <param name="tagTable"></param>
        /// <param name="workGUID"></param>
        /// <param name="tagGUID"></param>
        public static void DelWorkInTag(SqliteDBService sqliteDBService, string tagTable, string workGUID, string tagGUID)
        {
            string contrastTable = "";
            string workKey = "";
            string tagKey = "";
            if (tagTable == WorkTagTable)
            {
                contrastTable = "UserWorkTagContrast";
                workKey = "UserWorkListID";
                tagKey = "UserWorkTagID";
            }
            else if (tagTable == ProjectTagTable)
            {
                contrastTable = "UserProjectTagContrast";
                workKey = "UserProjectListID";
                tagKey = "UserProjectTagID";
            }

            // The two GUID values are escaped with EscapeSql. Table and column names come from the
            // mapping above. Only the first matching row is deleted, so one call removes one link
            // even if the pair was added more than once.
            string sql = string.Format("select * from {0} where {1}='{2}' and {3}='{4}'", contrastTable, workKey, EscapeSql(workGUID), tagKey, EscapeSql(tagGUID));
            List<Dictionary<string, string>> lstQueryData = sqliteDBService.GetDataInfo(sql);
            if (lstQueryData.Count > 0)
            {
                sqliteDBService.DeleteDataInfo(contrastTable, lstQueryData[0]["GUID"], "");
            }
        }

        /// <summary>
        /// 删除事务工作求助标签关系
        /// </summary>
        /// <param name="tagTable"></param>
        /// <param name="lstWorkGUID"></param>
        /// <param name="tagGUID"></param>
        public static void DelWorksInTag(SqliteDBService sqliteDBService, string tagTable, List<string> lstWorkGUID, string tagGUID)
        {
            // Runs DelWorkInTag once per GUID with the same tag table and tag GUID.
            for (int i = 0; i < lstWorkGUID.Count; i++)
            {
                DelWorkInTag(sqliteDBService, tagTable, lstWorkGUID[i], tagGUID);
            }
        }
        #endregion

        #region == 事务工作求助项目相关操作 ==

        /// <summary>
        /// 添加工作
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="userID"></param>
        /// <param name="content"></param>
        /// <param name="workDate"></param>
        /// <param name="fatherGUID"></param>
        /// <param name="important"></param>
        /// <param name="workTime"></param>
        /// <returns></returns>
        public static Dictionary<string, string> AddWorkData(SqliteDBService sqliteDBService, string userID, string content, string workDate, string fatherGUID, string important = "0", string workTime = "")
        {
            // A new work item starts with WorkState "未开始", ProcessState "创建", IsDelete "0" and
            // IsComment "0". The optional important and workTime default to "0" and an empty
            // string. FatherGUID links it to a parent item, or is whatever the caller passes for a
            // top-level one.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add("WorkContent", content);
            data.Add("WorkDate", workDate);
            data.Add("WorkTime", workTime);
            data.Add("UserID", userID);
            data.Add("WorkState", "未开始");
            data.Add("ProcessState", "创建");
            data.Add("IsDelete", "0");
            data.Add("IsComment", "0");
            data.Add("Important", important);
            data.Add("GUID", guid);
            data.Add("FatherGUID", fatherGUID);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The creation log and the "创建了事务" message, whose body is the content, are written
            // only when AddDataInfo reports a positive count. The data dictionary is returned
            // either way, so it does not show whether the insert happened.
            int connt = sqliteDBService.AddDataInfo("UserWorkList", data);
            if (connt > 0)
            {
                AddWorkLog(sqliteDBService, guid, "创建", "用户[" + userID + "]创建了事务");
                AddMessageInfo(sqliteDBService, "创建了事务", content, "Thing", guid);
            }
            return data;
        }
        
        /// <summary>
        /// 删除工作
        /// </summary>
        /// <param name="workGUID"></param>
        public static void DelWork(SqliteDBService sqliteDBService, string workGUID)
        {
            // This is a soft delete. The row stays in UserWorkList with IsDelete "1" and the
            // deletion time, and a "删除了事务" message is added when the update touched a row.
            // ClearWork is the method that removes the row.
            string deleteTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", workGUID, new string[] { "IsDelete", "DeleteTime"}, new string[] { "1", deleteTime });
            if (connt > 0)
            {
                AddMessageInfo(sqliteDBService, "删除了事务", "", "Thing", workGUID);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="lstWorkGUID"></param>
        public static void DelWorks(SqliteDBService sqliteDBService, List<string> lstWorkGUID)
        {
            // Soft-deletes each GUID in turn, so each one that matches a row gets its own message.
            for (int i = 0; i < lstWorkGUID.Count; i++)
            {
                DelWork(sqliteDBService, lstWorkGUID[i]);
            }
        }
        
        /// <summary>
        /// 恢复删除
        /// </summary>
        /// <param name="workGUID"></param>
        public static void RecoverWork(SqliteDBService sqliteDBService, string workGUID)
        {
            // Only the flag is cleared; DeleteTime keeps the value DelWork wrote. A restore adds a
            // message but no work log.
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", workGUID, new string[] { "IsDelete" }, new string[] { "0" });
            if (connt > 0)
            {
                AddMessageInfo(sqliteDBService, "恢复了事务", "", "Thing", workGUID);
            }
        }

        /// <summary>
        /// 恢复删除
        /// </summary>
        /// <param name="lstWorkGUID"></param>
        public static void RecoverWorks(SqliteDBService sqliteDBService, List<string> lstWorkGUID)
        {
            for (int i = 0; i < lstWorkGUID.Count; i++)
            {
                RecoverWork(sqliteDBService, lstWorkGUID[i]);
            }
        }
        
        /// <summary>
        /// 彻底删除
        /// </summary>
        /// <param name="workGUID"></param>
        public static void ClearWork(SqliteDBService sqliteDBService, string workGUID)
        {
            // Removes the UserWorkList row itself. Log rows, comments, attachments and contrast
            // rows that reference the GUID are not deleted by this method.
            sqliteDBService.DeleteDataInfo("UserWorkList", workGUID, "");
        }

        /// <summary>
        /// 彻底删除
        /// </summary>
        /// <param name="lstWorkGUID"></param>
        public static void ClearWorks(SqliteDBService sqliteDBService, List<string> lstWorkGUID)
        {
            // Removes each GUID's row in turn, with no log or message for any of them.
            for (int i = 0; i < lstWorkGUID.Count; i++)
            {
                ClearWork(sqliteDBService, lstWorkGUID[i]);
            }
        }
        
        /// <summary>
        /// 设置事务内容
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="content"></param>
        public static void SetWorkContent(SqliteDBService sqliteDBService, string guid, string content)
        {
            // The log entry and a message whose body is the new content follow only an update that
            // touched a row.
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", guid, new string[] { "WorkContent" }, new string[] { content });
            if (connt > 0)
            {
                AddWorkLog(sqliteDBService, guid, "修改", "用户[" + SyncManage.userID + "]修改了事务内容");
                AddMessageInfo(sqliteDBService, "修改了事务内容", content, "Thing", guid);
            }
        }

        /// <summary>
        /// 设置事务日期时间
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="workDate"></param>
        public static void SetWorkDate(SqliteDBService sqliteDBService, string guid, string workDate)
        {
            // A date change writes a work log only. Unlike the content and importance setters, it
            // adds no message.
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", guid, new string[] { "WorkDate" }, new string[] { workDate });

            if (connt > 0)
            {
                string contentStr = "修改工作日期为" + workDate;
                // An empty string means the date was removed, so the log text switches from
                // "修改工作日期为" plus the value to "清除了工作日期".
                if (workDate == "")
                {
                    contentStr = "清除了工作日期";
                }
                AddWorkLog(sqliteDBService, guid, "修改", contentStr);
            }
        }
        
        /// <summary>
        /// 设置事务时间
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="workTime"></param>
        public static void SetWorkTime(SqliteDBService sqliteDBService, string guid, string workTime)
        {
            // Writes only the WorkTime column of the row.
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", guid, new string[] { "WorkTime" }, new string[] { workTime });
            if (connt > 0)
            {
            }
        }

        /// <summary>
        /// 设置事务重要度
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="important"></param>
        public static void SetWorkImportant(SqliteDBService sqliteDBService, string guid, string important)
        {
            // The message body carries the new value; for example, important "2" gives "重要度设置为:2".
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", guid, new string[] { "Important" }, new string[] { important });
            if (connt > 0)
            {
                AddWorkLog(sqliteDBService, guid, "修改", "用户[" + SyncManage.userID + "]修改了事务重要度");
                AddMessageInfo(sqliteDBService, "修改了事务重要度", "重要度设置为:" + important, "Thing", guid);
            }
        }

        /// <summary>
        /// 设置事务状态
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="workState"></param>
        public static void SetWorkState(SqliteDBService sqliteDBService, string guid, string workState)
        {
            // The current row is read first so the old state can be compared and reported. An
            // unknown GUID or an unchanged state does nothing, so repeating a call writes no extra
            // log or message.
            List<Dictionary<string, string>> lstQuery = sqliteDBService.GetDataInfo("UserWorkList", "GUID", guid);
            if (lstQuery.Count > 0) 
            {
                Dictionary<string, string> workObj = lstQuery[0];
                // Indexing WorkState directly means the query result must contain that column,
                // while ReceiveState falls back to an empty string when absent.
                string oldWorkState = workObj["WorkState"];
                string receiveState = workObj.ContainsKey("ReceiveState") ? workObj["ReceiveState"] : "";
                if (workState != oldWorkState)
                {
                    // An item that was handed out (ReceiveState "下发") and is now set to "完成" goes
                    // through RecWork before the new state is written.
                    if (receiveState == "下发" && workState == "完成")
                    {
                        RecWork(sqliteDBService, guid);
                    }
                    SetWorkFinish(sqliteDBService, guid, workState, oldWorkState);
                }
            }
        }

        /// <summary>
        /// 设置事务完成状态
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        /// <param name="workState"></param>
        private static void SetWorkFinish(SqliteDBService sqliteDBService, string guid, string workState, string oldWorkState)
        {
            // FinishTime is set to the current time only for "完成". Any other state writes an empty
            // string, so moving an item back out of "完成" also clears its finish time.
            string finishTime = workState == "完成" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : "";
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", guid, new string[] { "WorkState", "FinishTime" }, new string[] { workState, finishTime });
            if (connt > 0)
            {
                AddWorkLog(sqliteDBService, guid, workState, "用户[" + SyncManage.userID + "]将任务完成状态设置为:" + workState);

                string typeDesc = workState + "了任务";
                // Title and body are built from the two states. Going from "未开始" to "完成" gives the
                // title "完成了任务" and the body "未开始设置为完成".
                AddMessageInfo(sqliteDBService, typeDesc, oldWorkState + "设置为" + workState, "Thing", guid);

            }

        }

        /// <summary>
        /// 添加工作评论
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="userID"></param>
        /// <param name="userName"></param>
        /// <param name="content"></param>
        /// <param name="workGUID"></param>
        public static Dictionary<string, string> AddWorkComment(SqliteDBService sqliteDBService, string userID, string userName, string content, string workGUID)
        {
            // Builds the comment row. The caller supplies both userID and userName, so the comment
            // keeps the display name as it was when written.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add("UserID", userID);
            data.Add("UserName", userName);
            data.Add("UserWorkListID", workGUID);
            data.Add("CommentContent", content);
            data.Add("GUID", guid);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            int connt = sqliteDBService.AddDataInfo("UserWorkComment", data);
            if (connt > 0)
            {
                // The comment text itself becomes the log content, under the title "评论".
                AddWorkLog(sqliteDBService, workGUID, "评论", content);
                // The work row is read again only to pick who gets notified. If the work GUID has
                // no row, the comment and log stay but no message is written.
                List<Dictionary<string, string>> lstQuery = sqliteDBService.GetDataInfo("UserWorkList", "GUID", workGUID);
                if (lstQuery.Count > 0)
                {
                    Dictionary<string, string> workObj = lstQuery[0];
                    string toID = "";
                    // The notice goes to FromID when the work row has a non-empty one, otherwise
                    // to ToID. With neither set, it becomes a plain message without a recipient.
                    if (workObj.ContainsKey("FromID") && !string.IsNullOrEmpty(workObj["FromID"]))
                    {
                        toID = workObj["FromID"];
                    }
                    else if (workObj.ContainsKey("ToID") && !string.IsNullOrEmpty(workObj["ToID"]))
                    {
                        toID = workObj["ToID"];
                    }
                    if (toID != "")
                    {
                        // ToTime reuses the comment's own CreatedAt, so the notice and the comment
                        // carry the same timestamp string.
                        string time = data["CreatedAt"];
                        AddMessageSend(sqliteDBService, "评论了事务", content, "Comment", workGUID, toID, time, "评论");
                    }
                    else
                    {
                        AddMessageInfo(sqliteDBService, "评论了事务", content, "Comment", workGUID);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// 添加工作附件
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        /// <param name="userID"></param>
        /// <param name="filePath"></param>
        /// <param name="fileName"></param>
        /// <param name="fileType"></param>
        /// <param name="fileSize"></param>
        /// <param name="fileServerUrl"></param>
        /// <returns></returns>
        public static Dictionary<string, string> AddWorkAttach(SqliteDBService sqliteDBService, string workGUID, string userID, string filePath, string fileName, string fileType, string fileSize, string fileServerUrl)
        {
            // The userID argument is stored in UserPersonListID. filePath and fileServerUrl are
            // both kept, so the local and server locations sit in the same row. Attachments get no
            // log and no message.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add("UserWorkListID", workGUID);
            data.Add("UserPersonListID", userID);
            data.Add("FileName", fileName);
            data.Add("FilePath", filePath);
            data.Add("FileType", fileType);
            data.Add("FileServerUrl", fileServerUrl);
            data.Add("FileSize", fileSize);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("GUID", guid);

            sqliteDBService.AddDataInfo("UserWorkAttachment", data);
            return data;
        }

        /// <summary>
        /// 删除工作附件
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        public static void DeleteWorkAttach(SqliteDBService sqliteDBService, string guid)
        {
            // Deletes only the attachment row with this GUID. Files at FilePath or FileServerUrl
            // are not touched by this method.
            sqliteDBService.DeleteDataInfo("UserWorkAttachment", guid, "");
        }

        /// <summary>
        /// 删除工作评论
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        public static void DeleteWorkComment(SqliteDBService sqliteDBService, string guid)
        {
            // Deletes only the comment row. The "评论" log entry and the message written by
            // AddWorkComment stay.
            sqliteDBService.DeleteDataInfo("UserWorkComment", guid, "");
        }

        /// <summary>
        /// 撤回
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        /// <param name="workGUID"></param>
        public static void BackWorkComment(SqliteDBService sqliteDBService, string guid, string workGUID)
        {
            sqliteDBService.UpdateDataInfo("UserWorkComment", guid, new string[] { "LikeType" }, new string[] { workGUID });
        }
        #endregion  

        /// <summary>
        /// 设置置顶
        /// </summary>
        /// <param name="guids"></param>
        public static void SetWorksTop(SqliteDBService sqliteDBService, string[] guids)
        {
            // An empty array returns at once. A null array would throw on Length.
            if (guids.Length < 1) return;

            // IsTopTime gets the 1-based position, so for three GUIDs the first gets "1" and the
            // last gets "3". Rows not in the array keep whatever IsTopTime they had.
            for (int i = 0; i < guids.Length; i++)
            {
                sqliteDBService.UpdateDataInfo("UserWorkList", guids[i], new string[] { "IsTopTime" }, new string[] { (i+1).ToString() });
            }

        }

        /// <summary>
        /// 下发工作
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        public static void ReleaseWork(SqliteDBService sqliteDBService, string workGUID, string releaseUser, string notigyUser, string endDate, string remark)
        {
            // Recipients are kept as one comma-joined string. releaseUser "u1" with notigyUser
            // "u2" gives "u1,u2"; with an empty notigyUser it is just "u1".
            string toID = releaseUser;
            if (notigyUser != "")
            {
                toID += "," + notigyUser;
            }
            // The row records the hand-off: ReceiveState "下发", the recipients, the time, and
            // ToName "下达" naming this kind of hand-off. RequestWork and NotifyWork write the same
            // ReceiveState with other ToName values, which SetWorkState checks when an item is
            // completed.
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", workGUID, new string[] { "ReceiveState", "ToID", "ToTime", "ToName", },
                new string[] { "下发", toID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "下达" });
            if (connt > 0)
            {
                // The log text is built in pieces. The notify users, the remark and the end date
                // are each added only when non-empty, and the end date starts on a new line via
                // "\r\n".
                string content = "用户[" + SyncManage.userID + "]下达了任务给[" + releaseUser + "]";
                if (notigyUser != "")
                {
                    content += ",知会给 " + notigyUser;
                }
                if (remark != "")
                {
                    content += "备注：" + remark;
                }
                if (endDate != "")
                {
                    content += "\r\n截至时间：" + endDate;
                }
                AddWorkLog(sqliteDBService, workGUID, "下发", content);

                // The time is read again here, so the message's ToTime comes from a separate
                // DateTime.Now call than the row's ToTime written above.
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                AddMessageSend(sqliteDBService, "发送了事务", "", "Thing", workGUID, toID, time, "发送");
            }
        }

        /// <summary>
        /// 请示工作
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        public static void RequestWork(SqliteDBService sqliteDBService, string workGUID, string releaseUser, string notigyUser, string endDate, string remark)
        {
            // Follows the same steps as ReleaseWork, with ToName "请示" and its own log and message
            // wording.
            string toID = releaseUser;
            if (notigyUser != "")
            {
                toID += "," + notigyUser;
            }
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", workGUID, new string[] { "ReceiveState", "ToID", "ToTime", "ToName", },
                new string[] { "下发", toID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "请示" });
            if (connt > 0)
            {
                string content = "用户[" + SyncManage.userID + "]向[" + releaseUser + "]请示了任务";
                if (notigyUser != "")
                {
                    content += ",知会给 " + notigyUser;
                }
                if (remark != "")
                {
                    content += "备注：" + remark;
                }
                if (endDate != "")
                {
                    content += "\r\n截至时间：" + endDate;
                }
                // The log title is "下发" here as in ReleaseWork and NotifyWork, so the title alone
                // does not tell a release, a request and a notice apart; the Content text does.
                AddWorkLog(sqliteDBService, workGUID, "下发", content);
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                AddMessageSend(sqliteDBService, "请示了任务", "", "Thing", workGUID, toID, time, "请示");
            }
        }
        
        /// <summary>
        /// 通知任务
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        public static void NotifyWork(SqliteDBService sqliteDBService, string workGUID, string notigyUser, string endDate)
        {
            // Here the recipient list is notigyUser alone. If it is empty, the row still gets
            // ReceiveState "下发", with an empty ToID.
            string toID = "";
            if (notigyUser != "")
            {
                toID += notigyUser;
            }
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", workGUID, new string[] { "ReceiveState", "ToID", "ToTime", "ToName", },
                new string[] { "下发", toID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "通知" });
            if (connt > 0)
            {
                string content = "用户[" + SyncManage.userID + "]将任务通知给了[" + toID + "]";
                
                AddWorkLog(sqliteDBService, workGUID, "下发", content);
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                AddMessageSend(sqliteDBService, "通知了事务", "", "Thing", workGUID, toID, time, "通知");
            }
        }

        /// <summary>
        /// 任务回收
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        public static void RecWork(SqliteDBService sqliteDBService, string guid)
        {

        }

        /// <summary>
        /// 撤回任务
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        /// <param name="toID">被下发的人</param>
        public static void RebackWork(SqliteDBService sqliteDBService, string workGUID, string toID)
        {
            // Only ReceiveState changes, to "撤回"; ToID and ToTime stay as the hand-off left them.
            // The message goes to the toID the caller passes, not to one read from the row.
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", workGUID, new string[] { "ReceiveState" }, new string[] { "撤回" });
            if (connt > 0)
            {
                string contentStr = "用户[" + SyncManage.userID + "]撤回了事务";
                AddWorkLog(sqliteDBService, workGUID, "撤回", contentStr);
                string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                AddMessageSend(sqliteDBService, "撤回了事务", "", "Thing", workGUID, toID, time, "撤回");
            }
        }

        /// <summary>
        /// 设置联系人备注名称
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="remarkName"></param>
        public static void SetPersonRemarkName(SqliteDBService sqliteDBService, string guid, string remarkName)
        {
            // Changes only the RemarkName column of the contact row with this GUID.
            sqliteDBService.UpdateDataInfo("UserContactPersonList", guid, new string[] { "RemarkName" }, new string[] { remarkName });
        }

        #region== 阅文工作求助相关 ==
        /// <summary>
        /// 添加阅文数据
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="userID"></param>
        /// <param name="link"></param>
        /// <param name="title"></param>
        /// <param name="articleDate"></param>
        /// <returns></returns>
        public static Dictionary<string, string> AddArticleData(SqliteDBService sqliteDBService, string userID, string link, string title, string articleDate)
        {
            // Articles reuse the work item column names: the title goes into WorkContent, the date
            // into WorkDate and the link into WorkContentList, while ArticleGUID starts empty. No
            // log or message is written for a new article.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add("WorkContent", title);
            data.Add("WorkDate", articleDate);
            data.Add("WorkContentList", link);
            data.Add("UserID", userID);
            data.Add("ArticleGUID", "");
            data.Add("GUID", guid);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            int connt = sqliteDBService.AddDataInfo("UserArticleList", data);
            return data;
        }

        /// <summary>
        /// 增加阅数
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        /// <param name="num"></param>
        public static void AddReadNum(SqliteDBService sqliteDBService, string guid, int num)
        {
            // The read count lives in the Important column, and the caller passes the current
            // count; num 4 stores "5". Nothing is read back from the row, so two calls with the
            // same num store the same value.
            num++;
            sqliteDBService.UpdateDataInfo("UserArticleList", guid, new string[] { "Important" }, new string[] { num.ToString() });
        }

        /// <summary>
        /// 更新查看时间
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        public static void UpdateFirstReadTime(SqliteDBService sqliteDBService, string guid)
        {
            string nowTimeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The first view time is kept in FinishTime. Each call overwrites it, so it stays the
            // first view only if callers invoke this once per article.
            sqliteDBService.UpdateDataInfo("UserArticleList", guid, new string[] { "FinishTime" }, new string[] { nowTimeStr });
        }

        /// <summary>
        /// 更新最后阅读时间
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        public static void UpdateLastReadTime(SqliteDBService sqliteDBService, string guid)
        {
            string nowTimeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The last read time is kept in ProcessTime and is replaced on every call.
            sqliteDBService.UpdateDataInfo("UserArticleList", guid, new string[] { "ProcessTime" }, new string[] { nowTimeStr });
        }

        /// <summary>
        /// 设置阅文为已查看
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="guid"></param>
        public static void ReadArticle(SqliteDBService sqliteDBService, string guid)
        {
            // Marks an article as viewed by setting ReceiveState to "查看". No time or count changes
            // here.
            sqliteDBService.UpdateDataInfo("UserArticleList", guid, new string[] { "ReceiveState" }, new string[] { "查看" });
        }
        #endregion

        #region== 项目相关 ==
        /// <summary>
        /// 添加子项目
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="typeName"></param>
        /// <param name="attribute"></param>
        /// <param name="fatherID"></param>
        public static Dictionary<string, string> AddChildProject(SqliteDBService sqliteDBService, string userID, string typeName, string attribute, string fatherID)
        {
            // The row goes into "UserWorkType", the same table WorkTypeTable names, so
            // sub-projects sit in the type tree with an extra Attribute column and FatherID
            // pointing at their parent.
            string tableStr = "UserWorkType";
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add("UserID", userID);
            data.Add("TypeName", typeName);
            data.Add("FatherID", fatherID);
            data.Add("Attribute", attribute);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("GUID", guid);
            sqliteDBService.AddDataInfo(tableStr, data);
            return data;
        }

        /// <summary>
        /// 添加项目
        /// </summary>
        /// <param name="data"></param>
        public static void AddProject(SqliteDBService sqliteDBService, Dictionary<string, string> data)
        {
            // The caller's dictionary is inserted as it is. This method adds no GUID or CreatedAt
            // of its own.
            sqliteDBService.AddDataInfo("ProjectListInfo", data);
        }

        /// <summary>
        /// 添加工作求助
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="userID"></param>
        /// <param name="content"></param>
        /// <param name="workDate"></param>
        /// <param name="fatherGUID"></param>
        /// <param name="reqbugType"></param>
        /// <param name="important"></param>
        /// <param name="workTime"></param>
        /// <returns></returns>
        public static Dictionary<string, string> AddRequestBug(SqliteDBService sqliteDBService, string userID, string content, string workDate, string fatherGUID, string reqbugType, string important = "0", string workTime = "")
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add("WorkContent", content);
            data.Add("WorkDate", workDate);
            data.Add("WorkTime", workTime);
            data.Add("UserID", userID);
            data.Add("WorkState", "未开始");
            data.Add("ProcessState", "创建");
            data.Add("IsDelete", "0");
            // IsComment tells the kind of item: "0" from AddWorkData, "2" when reqbugType is
            // "request", and "3" for any other value, null included.
            data.Add("IsComment", (reqbugType == "request" ? "2" : "3"));
            data.Add("Important", important);
            data.Add("GUID", guid);
            data.Add("FatherGUID", fatherGUID);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            int connt = sqliteDBService.AddDataInfo("UserWorkList", data);
            if (connt > 0)
            {
                // The first version is a JSON object holding the content and an empty ChildContent
                // array, such as {"Content": "text", "ChildContent": []}. JObject.ToString writes
                // it as indented JSON, and that text is stored in VerInfo.
                JObject obverJson = new JObject();
                JArray childObverJson = new JArray();
                obverJson["Content"] = content;
                obverJson["ChildContent"] = childObverJson;
                string verInfo = obverJson.ToString();
                AddWorkVerLog(sqliteDBService, guid, "创建", "用户[" + SyncManage.userID + "]创建了事务内容", verInfo);
            }
            return data;
        }
        
        /// <summary>
        /// 设置项目名称
        /// </summary>
        /// <param name="projectGUID"></param>
        /// <param name="projectName"></param>
        public static void SetProjectName(SqliteDBService sqliteDBService, string projectGUID, string projectName)
        {
            // Changes only the ProjectName column of the ProjectListInfo row with this GUID.
            sqliteDBService.UpdateDataInfo("ProjectListInfo", projectGUID, new string[] { "ProjectName" }, new string[] { projectName });
        }

        /// <summary>
        /// 设置事务内容
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="content"></param>
        public static void SetReqBugContent(SqliteDBService sqliteDBService, string guid, string content, string verInfo)
        {
            // Only WorkContent changes on the row. The caller's verInfo is stored unchanged in the
            // version log, and no message is added.
            int connt = sqliteDBService.UpdateDataInfo("UserWorkList", guid, new string[] { "WorkContent" }, new string[] { content });
            
            if (connt > 0)
            {
                AddWorkVerLog(sqliteDBService, guid, "修改", "用户[" + SyncManage.userID + "]修改了事务内容", verInfo);
            }
        }
        #endregion

        #region == 项目事务工作求助分类关联 ==
        /// <summary>
        /// 添加项目关注
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        public static Dictionary<string, string> AddProjectInAttention(SqliteDBService sqliteDBService, string workGUID)
        {
            // "AttentionProject" is a fixed id used in place of a type GUID, so following a
            // project is stored as one more classification row in UserProjectTypeContrast. If the
            // project is already followed, the method returns null.
            string typeGUID = "AttentionProject";
            List<Dictionary<string, string>> lstData = sqliteDBService.GetDataInfo("select * from UserProjectTypeContrast where UserProjectListID='" + EscapeSql(workGUID) + "' and UserProjectTypeID='" + typeGUID + "'");
            if (lstData.Count > 0) return null;

            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();

            data.Add("UserProjectListID", workGUID);
            data.Add("UserProjectTypeID", typeGUID);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("GUID", guid);
            sqliteDBService.AddDataInfo("UserProjectTypeContrast", data);
            return data;
        }

        /// <summary>
        /// 删除项目关注
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        public static void DeleteProjectAttention(SqliteDBService sqliteDBService, string workGUID)
        {
            // Removes the first matching follow row only. If the project is not followed, nothing
            // happens.
            string typeGUID = "AttentionProject";
            string sql = string.Format("select * from UserProjectTypeContrast where UserProjectListID='{0}' and UserProjectTypeID='{1}'", EscapeSql(workGUID), typeGUID);
            List<Dictionary<string, string>> lstQueryData = sqliteDBService.GetDataInfo(sql);
            if (lstQueryData.Count > 0)
            {
                sqliteDBService.DeleteDataInfo("UserProjectTypeContrast", lstQueryData[0]["GUID"], "");
            }
        }

        /// <summary>
        /// 添加项目归类关系
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        /// <param name="typeGUID"></param>
        public static Dictionary<string, string> AddProjectInType(SqliteDBService sqliteDBService, string workGUID, string typeGUID)
        {
            // Uses the same check-then-insert as AddWorkInType, for project classifications. An
            // existing pair returns null and inserts nothing.
            List<Dictionary<string, string>> lstData = sqliteDBService.GetDataInfo("select * from UserProjectTypeContrast where UserProjectListID='" + EscapeSql(workGUID) + "' and UserProjectTypeID='" + EscapeSql(typeGUID) + "'");
            if (lstData.Count > 0) return null;

            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();

            data.Add("UserProjectListID", workGUID);
            data.Add("UserProjectTypeID", typeGUID);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("GUID", guid);
            sqliteDBService.AddDataInfo("UserProjectTypeContrast", data);
            return data;
        }

        /// <summary>
        /// 删除项目归类关系
        /// </summary>
        /// <param name="sqliteDBService"></param>
        /// <param name="workGUID"></param>
        /// <param name="typeGUID"></param>
        public static void DeleteProjectWork(SqliteDBService sqliteDBService, string workGUID, string typeGUID)
        {
            // The pair is looked up and its first matching contrast row is deleted by that row's
            // GUID. A missing pair is ignored.
            string sql = string.Format("select * from UserProjectTypeContrast where UserProjectListID='{0}' and UserProjectTypeID='{1}'", EscapeSql(workGUID), EscapeSql(typeGUID));
            List<Dictionary<string, string>> lstQueryData = sqliteDBService.GetDataInfo(sql);
            if (lstQueryData.Count > 0)
            {
                sqliteDBService.DeleteDataInfo("UserProjectTypeContrast", lstQueryData[0]["GUID"], "");
            }
        }

        /// <summary>
        /// 添加项目标签关系
        /// </summary>
        /// <param name="workGUID"></param>
        /// <param name="tagGUID"></param>
        public static Dictionary<string, string> AddProjectInTag(SqliteDBService sqliteDBService, string workGUID, string tagGUID)
        {
            // No existing-pair lookup is made, the same as AddWorkInTag with ProjectTagTable, so
            // repeated calls add repeated links.
            Dictionary<string, string> data = new Dictionary<string, string>();
            string guid = Guid.NewGuid().ToString();
            data.Add("UserProjectListID", workGUID);
            data.Add("UserProjectTagID", tagGUID);
            data.Add("CreatedAt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("GUID", guid);
            sqliteDBService.AddDataInfo("UserProjectTagContrast", data);
            return data;
        }

        /// <summary>
        /// 删除项目标签关系
        /// </summary>
        /// <param name="workGUID"></param>
        /// <param name="tagGUID"></param>
        public static void DelProjectInTag(SqliteDBService sqliteDBService, string workGUID, string tagGUID)
        {
            // Deletes only the first matching link, so a pair added twice needs two calls to
            // remove fully.
            string sql = string.Format("select * from UserProjectTagContrast where UserProjectListID='{0}' and UserProjectTagID='{1}'", EscapeSql(workGUID), EscapeSql(tagGUID));
            List<Dictionary<string, string>> lstQueryData = sqliteDBService.GetDataInfo(sql);
            if (lstQueryData.Count > 0)
            {
                sqliteDBService.DeleteDataInfo("UserProjectTagContrast", lstQueryData[0]["GUID"], "");
            }
        }
        #endregion

        /// <summary>
        /// Inserts or updates a setting keyed by Name in UserSysSet: an existing name gets new Type
        /// and Val, and an unknown name gets a new row.
        /// </summary>
        public static void UpdateAdvanceSet(SqliteDBService sqliteDBService, string ruleName, string ruleType, string ruleVal)
        {
            List<Dictionary<string, string>> lstData = sqliteDBService.GetDataInfo("UserSysSet", "Name", ruleName);
            if (lstData.Count > 0)
            {
                // Only the first row with this name is updated. Its DeviceID and any other columns
                // stay as they are.
                sqliteDBService.UpdateDataInfo("UserSysSet", lstData[0]["GUID"], new string[] { "Type", "Val" }, new string[] { ruleType, ruleVal });
            }
            else
            {
                Dictionary<string, string> data = new Dictionary<string, string>();
                string guid = Guid.NewGuid().ToString();                
                data.Add("GUID", guid);
                data.Add("Name", ruleName);
                data.Add("Type", ruleType);
                data.Add("Val", ruleVal);
                // New settings rows get DeviceID "PC". Unlike the other inserts in this class, no
                // CreatedAt is written for a setting.
                data.Add("DeviceID", "PC");
                sqliteDBService.AddDataInfo("UserSysSet", data);
            }
        }
    }
}
