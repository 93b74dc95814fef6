/*
 * Builds the article lists and per-view counts from the SQLite tables UserArticleList,
 * UserArticleTypeContrast and UserArticleTagContrast. LoadRelateNum scans every article once and
 * tallies counts under view keys, type GUIDs and today's WorkDate. GetArticleList picks rows for
 * one view key and value, then runs the same pipeline on every result: it drops child rows, sorts,
 * applies a keyword filter and then a type-membership filter. The sort and both filters read the
 * sortRule dictionary, so it must hold the user's choices before GetArticleList is called. Rows
 * are column-to-string dictionaries, and any value placed into SQL text passes through
 * EscapeSqlValue first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolraTro.DB
{
    /// <summary>
    /// 文章数据管理类
    /// </summary>
    public class CaldebexArticleData : CaldebexData
    {
        /// <summary>
        /// View keys that GetArticleList compares against uiType; Default and Date hold the same
        /// text as the message class's keys of the same names.
        /// </summary>
        public static string UI_Type_Article_Default = "defaultType";
        public static string UI_Type_Article_Type = "articleType";
        public static string UI_Type_Article_Tag = "articleTag";
        public static string UI_Type_Article_Date = "dateType";
        public static string UI_Type_Article_Search = "articleSearch";
        public static string UI_Type_Article_Person = "articlePerson";

        /// <summary>
        /// All, Recycle, Foreign, Assign and Favorite also serve as count keys in LoadRelateNum,
        /// while Share and RecentRead are only used as list views.
        /// </summary>
        public static string UI_Type_Article_All = "allArticle";
        public static string UI_Type_Article_Foreign = "foreignArticle";
        public static string UI_Type_Article_Assign = "assignArticle";
        public static string UI_Type_Article_Recycle = "recycleArticle";
        public static string UI_Type_Article_Share = "shareArticle";
        public static string UI_Type_Article_Favorite = "favoriteArticle";
        public static string UI_Type_Article_RecentRead = "recentReadArticle";

        /// <summary>
        /// Current user's ID, set once by the constructor; the Foreign and Assign queries use it to
        /// leave out rows tied to this user.
        /// </summary>
        private string userID = "";

        public CaldebexArticleData(string userID)
        {
            this.userID = userID;
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a single-quoted SQLite
            // literal, e.g. it's becomes it''s; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载界面关联数据数量
        /// </summary>
        public override void LoadRelateNum(SqliteDBService sqliteDBService)
        {
            // Starts from an empty count dictionary on each call, so counts from an earlier load
            // are replaced, not added to.
            dcRelateNum = new Dictionary<string, int>();
            // Type links are read first so the article loop below can test type membership by
            // GUID.
            List<Dictionary<string, string>> lstArticleTypeContrast = sqliteDBService.GetDataInfo("select * from UserArticleTypeContrast");
            List<string> lstArticleTypeContrastGUID = new List<string>();
            foreach (var dcTypeContrast in lstArticleTypeContrast)
            {
                Dictionary<string, string> dcArticleTypeContrast = dcTypeContrast;
                lstArticleTypeContrastGUID.Add(dcArticleTypeContrast["UserArticleListID"]);
            }

            // GUIDs of top-level articles that have at least one type link; the type counts after
            // the loop come only from links to these articles.
            List<string> lstTypeExistGUID = new List<string>();

            var lstArticleList = sqliteDBService.GetDataInfo("select * from UserArticleList");
            DateTime curDate = DateTime.Now;
            foreach (Dictionary<string, string> dcArticleInfo in lstArticleList)
            {
                // Child rows (non-empty FatherGUID) are skipped, so none of the counts include
                // them, just as GetArticleList drops children from every list.
                if (dcArticleInfo.ContainsKey("FatherGUID") && !string.IsNullOrEmpty(dcArticleInfo["FatherGUID"])) continue;

                // Recycle is counted from a non-empty FinishTime, whatever IsDelete holds.
                if (dcArticleInfo.ContainsKey("FinishTime") && !string.IsNullOrEmpty(dcArticleInfo["FinishTime"]))
                {
                    AddRelateNum(UI_Type_Article_Recycle);
                }
                // All counts the top-level rows that are not deleted, as its list shows them.
                if (dcArticleInfo["IsDelete"] != "1") AddRelateNum(UI_Type_Article_All);

                // Foreign, Assign and Favorite are counted from a non-empty FromID, a non-empty
                // ToID and an IsAttachment of "1" respectively.
                if (dcArticleInfo.ContainsKey("FromID") && !string.IsNullOrEmpty(dcArticleInfo["FromID"]))
                {
                    AddRelateNum(UI_Type_Article_Foreign);
                }
                if (dcArticleInfo.ContainsKey("ToID") && !string.IsNullOrEmpty(dcArticleInfo["ToID"]))
                {
                    AddRelateNum(UI_Type_Article_Assign);
                }
                if (dcArticleInfo.ContainsKey("IsAttachment") && !string.IsNullOrEmpty(dcArticleInfo["IsAttachment"]) && dcArticleInfo["IsAttachment"] == "1")
                {
                    AddRelateNum(UI_Type_Article_Favorite);
                }
                // Only a WorkDate on today's calendar date adds a count, and the key is the
                // WorkDate text exactly as stored, not a reformatted date. A WorkDate that
                // DateTime.Parse can't read throws.
                if (dcArticleInfo.ContainsKey("WorkDate") && dcArticleInfo["WorkDate"] != "")
                {
                    DateTime recordDate = DateTime.Parse(dcArticleInfo["WorkDate"]);
                    if (recordDate.Year == curDate.Year && recordDate.Month == curDate.Month && recordDate.Day == curDate.Day)
                    {
                        AddRelateNum(dcArticleInfo["WorkDate"]);
                    }
                }
                if (lstArticleTypeContrastGUID.Contains(dcArticleInfo["GUID"]))
                {
                    lstTypeExistGUID.Add(dcArticleInfo["GUID"]);
                }
            }

            // Adds one count per link row whose article survived the loop, keyed by
            // UserArticleTypeID; an article in two types adds to both, and a duplicated link row
            // adds twice.
            foreach (Dictionary<string, string> dcTypeContrast in lstArticleTypeContrast)
            {
                Dictionary<string, string> dcArticleTypeContrast = dcTypeContrast;
                if (lstTypeExistGUID.Contains(dcArticleTypeContrast["UserArticleListID"]))
                {
                    AddRelateNum(dcArticleTypeContrast["UserArticleTypeID"]);
                }
            }
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="uiType"></param>
        /// <param name="uiValue"></param>
        /// <returns></returns>
        public List<Dictionary<string, string>> GetArticleList(SqliteDBService sqliteDBService, string uiType, string uiValue)
        {
            //支持4个条件  界面类型 类型GUID 日期 关键字
            List<Dictionary<string, string>> lstArticlesInfo = new List<Dictionary<string, string>>();

            // Each branch fills lstArticlesInfo for one view; the Default key has no branch of its
            // own and reaches the final else, which runs the same query as All.
            if (uiType == UI_Type_Article_All)
            {
                string strSql = "select * from UserArticleList where IsDelete != 1 order by id desc";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Article_Date)
            {
                string curValue = EscapeSqlValue(uiValue);
                // An article matches on WorkDate when FromTime is null and on FromTime otherwise;
                // both sides are reduced to yyyy-MM-dd, so if SQLite's date() can't read uiValue
                // it yields null and no row matches.
                string strSql = "select * from UserArticleList where IsDelete != 1 and ((strftime('%Y-%m-%d',WorkDate) = date('" + curValue + "') and FromTime is null) or (strftime('%Y-%m-%d',FromTime) = date('" + curValue + "') and FromTime is not null)) order by id desc";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Article_Foreign)
            {
                // Foreign: rows that have a FromID and whose UserID isn't the current user's.
                string strSql = "select * from UserArticleList where IsDelete != 1 and FromID!='' and UserID!='" + EscapeSqlValue(userID) + "'";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Article_Assign)
            {
                // Assign: rows whose ToID is set and names someone other than the current user.
                string strSql = "select * from UserArticleList where IsDelete != 1 and ToID!='' and ToID!='" + EscapeSqlValue(userID) + "'";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Article_Recycle)
            {
                // Recycle lists rows with FinishTime set, deleted or not; RecentRead below runs
                // the same query capped at 50 rows.
                string strSql = "select * from UserArticleList where FinishTime!='' order by id desc";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Article_Share)
            {
                string strSql = "select * from UserArticleList where IsDelete != 1 and IsComment==1 order by id desc";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Article_Favorite)
            {
                string strSql = "select * from UserArticleList where IsDelete != 1 and IsAttachment==1 order by id desc";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Article_RecentRead)
            {
                string strSql = "select * from UserArticleList where FinishTime!='' order by id desc limit 50";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else if (uiType == UI_Type_Article_Type)
            {
                // Type view: uiValue is a type GUID. Its link rows give article GUIDs, which
                // GetDataInfoIn fetches in one call, and deleted rows are then removed here.
                List<Dictionary<string, string>> lstTypeContrast = sqliteDBService.GetDataInfo("UserArticleTypeContrast", "UserArticleTypeID", uiValue);
                List<string> lstArticleGUID = new List<string>();
                foreach (var dcTypeContrast in lstTypeContrast)
                {
                    Dictionary<string, string> dcArticleTypeContrast = dcTypeContrast;
                    lstArticleGUID.Add(dcArticleTypeContrast["UserArticleListID"]);
                }
                List<Dictionary<string, string>> lstArticlesInfoFull = sqliteDBService.GetDataInfoIn("UserArticleList", "GUID", lstArticleGUID.ToArray());
                // Walks backwards so that RemoveAt never shifts a row that hasn't been checked
                // yet.
                for (int k = lstArticlesInfoFull.Count - 1; k >= 0; k--)
                {
                    if (lstArticlesInfoFull[k]["IsDelete"] == "1")
                    {
                        lstArticlesInfoFull.RemoveAt(k);
                    }
                }
                lstArticlesInfo = lstArticlesInfoFull;
            }
            else if (uiType == UI_Type_Article_Tag)
            {
                //uiValue存储TagGUID
                List<Dictionary<string, string>> lstTypeContrast = sqliteDBService.GetDataInfo("UserArticleTagContrast", "UserArticleTagID", uiValue);
                List<string> lstArticleGUID = new List<string>();
                foreach (var dcTypeContrast in lstTypeContrast)
                {
                    Dictionary<string, string> dcArticleTypeContrast = dcTypeContrast;
                    lstArticleGUID.Add(dcArticleTypeContrast["UserArticleListID"]);
                }
                // Same two-step lookup as the type view, this time through the tag link table.
                List<Dictionary<string, string>> lstArticlesInfoFull = sqliteDBService.GetDataInfoIn("UserArticleList", "GUID", lstArticleGUID.ToArray());
                //删除IsDelete==1的
                for (int k = lstArticlesInfoFull.Count - 1; k >= 0; k--)
                {
                    if (lstArticlesInfoFull[k]["IsDelete"] == "1")
                    {
                        lstArticlesInfoFull.RemoveAt(k);
                    }
                }

                lstArticlesInfo = lstArticlesInfoFull;
            }
            else if (uiType == UI_Type_Article_Search)
            {
                string curValue = EscapeSqlValue(uiValue);
                // Search is a substring match on WorkContent, with the escaped term placed between
                // % wildcards.
                string strSql = "select * from UserArticleList where (WorkContent like '%" + curValue + "%') and IsDelete != 1 order by id desc";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }
            else
            {
                string strSql = "select * from UserArticleList where IsDelete != 1 order by id desc";
                lstArticlesInfo = sqliteDBService.GetDataInfo(strSql);
            }

            //删除子工作
            for (int k = lstArticlesInfo.Count - 1; k >= 0; k--)
            {
                // Child rows are removed from every view's result, so the lists show top-level
                // articles only.
                if (lstArticlesInfo[k].ContainsKey("FatherGUID") && !string.IsNullOrEmpty(lstArticlesInfo[k]["FatherGUID"]))
                {
                    lstArticlesInfo.RemoveAt(k);
                }
            }

            //排序规则
            string sortKey = sortRule.ContainsKey("sortRule") ? sortRule["sortRule"] : "sortCreate";
            // A missing sortRule entry defaults to sortCreate and to the text sortDesc; only the
            // value "1" selects descending order, so the default ends up in the ascending branch.
            string sortDesc = sortRule.ContainsKey("sortDesc") ? sortRule["sortDesc"] : "sortDesc";
            if (sortDesc == "1")
            {
                // A row with an empty or missing FinishTime or ProcessTime sorts as this date, so
                // it comes last when descending and first when ascending. CreatedAt has no such
                // fallback: a missing or unparsable value throws.
                DateTime minDate = new DateTime(1970, 1, 1);
                if (sortKey == "sortCreate")
                {
                    lstArticlesInfo = lstArticlesInfo.OrderByDescending(p => DateTime.Parse(p["CreatedAt"])).ToList();
                }
                else if (sortKey == "sortFirstReadDate")
                {
                    lstArticlesInfo = lstArticlesInfo.OrderByDescending(p => p.ContainsKey("FinishTime") && !string.IsNullOrEmpty(p["FinishTime"]) ? DateTime.Parse(p["FinishTime"]) : minDate).ToList();
                }
                else if (sortKey == "sortLastReadDate")
                {
                    lstArticlesInfo = lstArticlesInfo.OrderByDescending(p => p.ContainsKey("ProcessTime") && !string.IsNullOrEmpty(p["ProcessTime"]) ? DateTime.Parse(p["ProcessTime"]) : minDate).ToList();
                }
                else if (sortKey == "sortTitle")
                {
                    // sortTitle compares WorkContent with the default culture-sensitive string
                    // comparison.
                    lstArticlesInfo = lstArticlesInfo.OrderByDescending(p => p["WorkContent"]).ToList();
                }
                else if (sortKey == "sortReadNum")
                {
                    // sortReadNum orders by the Important column read as an integer, and a
                    // non-numeric value throws. An unknown sortKey keeps the order the query
                    // returned.
                    lstArticlesInfo = lstArticlesInfo.OrderByDescending(p => int.Parse(p["Important"])).ToList();
                }
            }
            else
            {
                DateTime minDate = new DateTime(1970, 1, 1);
                if (sortKey == "sortCreate")
                {
                    lstArticlesInfo = lstArticlesInfo.OrderBy(p => DateTime.Parse(p["CreatedAt"])).ToList();
                }
                else if (sortKey == "sortFirstReadDate")
                {
                    lstArticlesInfo = lstArticlesInfo.OrderBy(p => p.ContainsKey("FinishTime") && !string.IsNullOrEmpty(p["FinishTime"]) ? DateTime.Parse(p["FinishTime"]) : minDate).ToList();
                }
                else if (sortKey == "sortLastReadDate")
                {
                    lstArticlesInfo = lstArticlesInfo.OrderBy(p => p.ContainsKey("ProcessTime") && !string.IsNullOrEmpty(p["ProcessTime"]) ? DateTime.Parse(p["ProcessTime"]) : minDate).ToList();
                }
                else if (sortKey == "sortTitle")
                {
                    lstArticlesInfo = lstArticlesInfo.OrderBy(p => p["WorkContent"]).ToList();
                }
                else if (sortKey == "sortReadNum")
                {
                    lstArticlesInfo = lstArticlesInfo.OrderBy(p => int.Parse(p["Important"])).ToList();
                }
            }

            //关键词筛选
            string filterKey = sortRule.ContainsKey("filterKey") ? sortRule["filterKey"] : "";
            if (filterKey != "")
            {
                // Space-separated words are ORed, and each check is case-sensitive: a row stays if
                // its WorkContent contains any of them. For example, the filter "red blue" keeps
                // "blue sky" and drops "green". RemoveEmptyEntries keeps repeated spaces from
                // producing empty words.
                string[] arrKeys = filterKey.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = lstArticlesInfo.Count - 1; i >= 0; i--)
                {
                    bool isMatch = false;
                    foreach (string keyVal in arrKeys)
                    {
                        if (lstArticlesInfo[i]["WorkContent"].Contains(keyVal))
                        {
                            isMatch = true;
                        }
                    }
                    if (!isMatch)
                    {
                        lstArticlesInfo.RemoveAt(i);
                    }
                }
            }

            //类型筛选
            string filterType = sortRule.ContainsKey("filterType") ? sortRule["filterType"] : "filterTypeAll";
            // Any value other than filterTypeAll reloads every type link. filterTypeExist keeps
            // articles with at least one link and filterTypeNone keeps those with none; any other
            // value leaves the list unchanged.
            if (filterType != "filterTypeAll")
            {
                List<Dictionary<string, string>> lstTypeContrast = sqliteDBService.GetDataInfo("select * from UserArticleTypeContrast");
                List<string> lstAllInTypeGUID = new List<string>();
                foreach (var dcTypeContrast in lstTypeContrast)
                {
                    Dictionary<string, string> dcArticleTypeContrast = dcTypeContrast;

                    // Collects distinct article GUIDs; the Contains check keeps one entry per
                    // article however many types it has.
                    if (!lstAllInTypeGUID.Contains(dcArticleTypeContrast["UserArticleListID"])) lstAllInTypeGUID.Add(dcArticleTypeContrast["UserArticleListID"]);
                }

                if (filterType == "filterTypeExist")
                {
                    lstArticlesInfo = lstArticlesInfo.FindAll(p => lstAllInTypeGUID.Contains(p["GUID"]));
                }
                else if (filterType == "filterTypeNone")
                {
                    lstArticlesInfo = lstArticlesInfo.FindAll(p => !lstAllInTypeGUID.Contains(p["GUID"]));
                }
            }

            // FindAll and RemoveAt keep relative order, so the returned list is still in the
            // chosen sort order.
            return lstArticlesInfo;
        }
    }
}
