/*
 * Builds the message lists and per-view counts over the SQLite table UserMessageList, using its
 * type and tag link tables and, for the unread view, UserWorkList. LoadRelateNum tallies top-level
 * rows under recycle, all, favorite, today's date and type keys. It then sets the unread count by
 * running GetMessageList for the unread view. GetMessageList picks rows for one view key and value
 * and removes child rows from the result. Unlike the article lists, it applies no sorting or
 * filtering beyond the order given in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolraTro.DB
{
    public class CaldebexMessageData : CaldebexData
    {
        /// <summary>
        /// View keys that GetMessageList compares against uiType; Default and Date share their text
        /// with the article keys.
        /// </summary>
        public static string UI_Type_Message_Default = "defaultType";
        public static string UI_Type_Message_Type = "messageType";
        public static string UI_Type_Message_Tag = "messageTag";
        public static string UI_Type_Message_Date = "dateType";
        public static string UI_Type_Message_Search = "messageSearch";
        public static string UI_Type_Message_Person = "messagePerson";

        public static string UI_Type_Message_All = "allMessage";
        public static string UI_Type_Message_UnRead = "unreadMessage";
        public static string UI_Type_Message_Favorite = "favoriteMessage";
        public static string UI_Type_Message_Recycle = "recycleMessage";
        public static string UI_Type_Message_Share = "shareMessage";

        /// <summary>
        /// Current user's ID; the unread query leaves out UserWorkList rows whose UserID equals it.
        /// </summary>
        private string userID = "";

        public CaldebexMessageData(string userID)
        {
            this.userID = userID;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQLite literal; null stays
        /// null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载界面关联数据数量
        /// </summary>
        public override void LoadRelateNum(SqliteDBService sqliteDBService)
        {
            // Counts start from an empty dictionary on each load.
            dcRelateNum = new Dictionary<string, int>();
            List<Dictionary<string, string>> lstMessageTypeContrast = sqliteDBService.GetDataInfo("select * from UserMessageTypeContrast");
            List<string> lstMessageTypeContrastGUID = new List<string>();
            foreach (var dcTypeContrast in lstMessageTypeContrast)
            {
                Dictionary<string, string> dcMessageTypeContrast = dcTypeContrast;
                lstMessageTypeContrastGUID.Add(dcMessageTypeContrast["UserMessageListID"]);
            }

            List<string> lstTypeExistGUID = new List<string>();

            var lstMessageList = sqliteDBService.GetDataInfo("select * from UserMessageList");
            DateTime curDate = DateTime.Now;
            foreach (Dictionary<string, string> dcMessageInfo in lstMessageList)
            {
                // Child rows are skipped entirely, so no count includes them.
                if (dcMessageInfo.ContainsKey("FatherGUID") && !string.IsNullOrEmpty(dcMessageInfo["FatherGUID"])) continue;

                // A deleted row counts only toward Recycle. The else branch counts All, Favorite,
                // today's date and type membership, so none of those include deleted rows.
                if (dcMessageInfo["IsDelete"] == "1")
                {
                    AddRelateNum(UI_Type_Message_Recycle);
                }
                else
                {
                    AddRelateNum(UI_Type_Message_All);

                    if (dcMessageInfo.ContainsKey("IsFavorite") && !string.IsNullOrEmpty(dcMessageInfo["IsFavorite"]) && dcMessageInfo["IsFavorite"] == "1")
                    {
                        AddRelateNum(UI_Type_Message_Favorite);
                    }

                    // The date key is rebuilt as yyyy-MM-dd from the parsed CreatedAt, so any
                    // stored format that DateTime.Parse reads gives the same key; only rows
                    // created today add to it.
                    if (dcMessageInfo["CreatedAt"] != "")
                    {
                        DateTime recordDate = DateTime.Parse(dcMessageInfo["CreatedAt"]);
                        if (recordDate.Year == curDate.Year && recordDate.Month == curDate.Month && recordDate.Day == curDate.Day)
                        {
                            AddRelateNum(recordDate.ToString("yyyy-MM-dd"));
                        }
                    }
                    if (lstMessageTypeContrastGUID.Contains(dcMessageInfo["GUID"]))
                    {
                        lstTypeExistGUID.Add(dcMessageInfo["GUID"]);
                    }
                }
            }

            // Each link row pointing to a counted message adds one under its type GUID, so a
            // message in two types counts in both.
            foreach (Dictionary<string, string> dcTypeContrast in lstMessageTypeContrast)
            {
                Dictionary<string, string> dcMessageTypeContrast = dcTypeContrast;
                if (lstTypeExistGUID.Contains(dcMessageTypeContrast["UserMessageListID"]))
                {
                    AddRelateNum(dcMessageTypeContrast["UserMessageTypeID"]);
                }
            }
            // Unread messages are those of the unread list.
            dcRelateNum[UI_Type_Message_UnRead] = GetMessageList(sqliteDBService, UI_Type_Message_UnRead, "").Count;
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="uiType"></param>
        /// <param name="uiValue"></param>
        /// <returns></returns>
        public List<Dictionary<string, string>> GetMessageList(SqliteDBService sqliteDBService, string uiType, string uiValue)
        {
            //支持4个条件  界面类型 类型GUID 日期 关键字
            List<Dictionary<string, string>> lstMessagesInfo = new List<Dictionary<string, string>>();

            // Each branch fills the list for one view; All, Favorite, Recycle and Date come back
            // ordered by ascending id.
            if (uiType == UI_Type_Message_All)
            {
                string strSql = "select * from UserMessageList where IsDelete != 1 order by id";
                lstMessagesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Message_UnRead)
            {
                // Unread: UserWorkList rows that aren't deleted, have a FromID, carry the
                // ReceiveState literal in the query and belong to another user. Their GUIDs then
                // select messages by RelateGUID, with no IsDelete condition added here.
                string strSql = "select * from UserWorkList where IsDelete != 1 and FromID!='' and ReceiveState =='下发' and UserID!='" + EscapeSqlValue(userID) + "'";
                List<Dictionary<string, string>> lstMessage = sqliteDBService.GetDataInfo(strSql);
                List<string> lstMessageGUID = new List<string>();
                foreach (Dictionary<string, string> dcMessage in lstMessage)
                {
                    lstMessageGUID.Add(dcMessage["GUID"]);
                }
                lstMessagesInfo = sqliteDBService.GetDataInfoIn("UserMessageList", "RelateGUID", lstMessageGUID.ToArray());
            }
            else if (uiType == UI_Type_Message_Favorite)
            {
                string strSql = "select * from UserMessageList where IsFavorite == 1 and IsDelete != 1 order by id";
                lstMessagesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Message_Recycle)
            {
                // Recycle is the only view that lists deleted rows.
                string strSql = "select * from UserMessageList where IsDelete == 1 order by id";
                lstMessagesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Message_Date)
            {
                string curValue = EscapeSqlValue(uiValue);
                // Date: CreatedAt reduced to yyyy-MM-dd must equal date(uiValue); a value that
                // date() can't read gives null and no rows.
                string strSql = "select * from UserMessageList where IsDelete != 1 and strftime('%Y-%m-%d',CreatedAt) = date('" + curValue + "') order by id";
                lstMessagesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Message_Type)
            {
                // Type view: uiValue is a type GUID, and its link rows give message GUIDs that
                // GetDataInfoIn fetches in one call. Deleted rows are then removed, walking
                // backwards so RemoveAt doesn't skip any.
                List<Dictionary<string, string>> lstTypeContrast = sqliteDBService.GetDataInfo("UserMessageTypeContrast", "UserMessageTypeID", uiValue);
                List<string> lstMessageGUID = new List<string>();
                foreach (var dcTypeContrast in lstTypeContrast)
                {
                    Dictionary<string, string> dcMessageTypeContrast = dcTypeContrast;
                    lstMessageGUID.Add(dcMessageTypeContrast["UserMessageListID"]);
                }
                List<Dictionary<string, string>> lstMessagesInfoFull = sqliteDBService.GetDataInfoIn("UserMessageList", "GUID", lstMessageGUID.ToArray());
                for (int k = lstMessagesInfoFull.Count - 1; k >= 0; k--)
                {
                    if (lstMessagesInfoFull[k]["IsDelete"] == "1")
                    {
                        lstMessagesInfoFull.RemoveAt(k);
                    }
                }
                lstMessagesInfo = lstMessagesInfoFull;
            }
            else if (uiType == UI_Type_Message_Tag)
            {
                //uiValue存储TagGUID
                List<Dictionary<string, string>> lstTypeContrast = sqliteDBService.GetDataInfo("UserMessageTagContrast", "UserMessageTagID", uiValue);
                // Tag view: the same two-step lookup, this time through UserMessageTagContrast.
                List<string> lstMessageGUID = new List<string>();
                foreach (var dcTypeContrast in lstTypeContrast)
                {
                    Dictionary<string, string> dcMessageTypeContrast = dcTypeContrast;
                    lstMessageGUID.Add(dcMessageTypeContrast["UserMessageListID"]);
                }
                List<Dictionary<string, string>> lstMessagesInfoFull = sqliteDBService.GetDataInfoIn("UserMessageList", "GUID", lstMessageGUID.ToArray());
                //删除IsDelete==1的
                for (int k = lstMessagesInfoFull.Count - 1; k >= 0; k--)
                {
                    if (lstMessagesInfoFull[k]["IsDelete"] == "1")
                    {
                        lstMessagesInfoFull.RemoveAt(k);
                    }
                }

                lstMessagesInfo = lstMessagesInfoFull;
            }
            else if (uiType == UI_Type_Message_Person)
            {
                string curValue = uiValue;
                // Person view: FromID must equal the value exactly, while ToID need only contain
                // it. An empty value leaves the list empty.
                if (curValue != "")
                {
                    string safeValue = EscapeSqlValue(curValue);
                    string strSql = "select * from UserMessageList where (FromID='" + safeValue + "' or ToID like '%" + safeValue + "%') and IsDelete != 1 order by id";
                    lstMessagesInfo = sqliteDBService.GetDataInfo(strSql);
                }
            }
            else if (uiType == UI_Type_Message_Search)
            {
                string curValue = uiValue;
                // Search matches the term as a substring of Title or Content; an empty term
                // returns no rows.
                if (curValue != "")
                {
                    string safeValue = EscapeSqlValue(curValue);
                    string strSql = "select * from UserMessageList where (Title like '%" + safeValue + "%' or Content like '%" + safeValue + "%') and IsDelete != 1 order by id";
                    lstMessagesInfo = sqliteDBService.GetDataInfo(strSql);
                }
            }
            else
            {
                // Any other uiType, including the Default key, returns UserWorkList rows with the
                // newest id first.
                string strSql = "select * from UserWorkList where IsDelete != 1 order by id desc";
                lstMessagesInfo = sqliteDBService.GetDataInfo(strSql);
            }


            //删除子工作
            for (int k = lstMessagesInfo.Count - 1; k >= 0; k--)
            {
                // Child rows are removed from every view's result, including the unread list that
                // LoadRelateNum counts.
                if (lstMessagesInfo[k].ContainsKey("FatherGUID") && !string.IsNullOrEmpty(lstMessagesInfo[k]["FatherGUID"]))
                {
                    lstMessagesInfo.RemoveAt(k);
                }
            }

            return lstMessagesInfo;
        }

    }
}
