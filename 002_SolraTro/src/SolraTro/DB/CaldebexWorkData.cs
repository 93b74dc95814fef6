/*
 * Filters the UserWorkList rows of a SQLite store into the lists the UI shows, and counts how many
 * rows fall in each. IsInView is the one membership test. LoadRelateNum runs it over every row to
 * build per-list, per-date, per-type and per-tag counts. GetWorkList runs it on the rows of one
 * list, then sorts and filters them by the sortRule settings inherited from CaldebexData. A
 * second, in-memory map from a parent GUID to its child rows is filled by LoadWorkChildRelate and
 * kept current by AddWorkChildRelate and RemoveWorkChildRelate. GetWorkChildTitle reads only that
 * map, so it returns empty until the map is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace SolraTro.DB
{
    /// <summary>
    /// 事务数据管理类：事务列表(收集箱、今天、最近7天、外来、外派、回收站、日期、分类、标签)、
    /// 各列表数量和子任务关系
    /// </summary>
    public class CaldebexWorkData : CaldebexData
    {
        /// <summary>
        /// Values of uiType passed to IsInView and GetWorkList. For the type and tag kinds, uiValue
        /// carries the type or tag GUID; for the date kind, it carries a date string.
        /// </summary>
        public static string UI_Type_Thing_Type = "thingType";
        public static string UI_Type_Thing_Tag = "thingTag";
        public static string UI_Type_Thing_Date = "dateType";

        /// <summary>
        /// These list kinds are also the keys LoadRelateNum counts under. The collector kind, like
        /// any string IsInView does not match, admits every live top-level row.
        /// </summary>
        public static string UI_Type_Thing_Collector = "collectorThing";
        public static string UI_Type_Thing_SeventDay = "sevenDayThing";
        public static string UI_Type_Thing_Foreign = "foreignThing";
        public static string UI_Type_Thing_Assign = "assignThing";
        public static string UI_Type_Thing_Recycle = "recycleThing";

        /// <summary>
        /// The current user's ID, compared against a row's UserID in the foreign view and against
        /// its ToID in the assign view.
        /// </summary>
        private string userID = "";
        //父事务GUID, 子任务列表
        private Dictionary<string, List<Dictionary<string, string>>> dcWorkChild = new Dictionary<string, List<Dictionary<string, string>>>();

        public CaldebexWorkData(string userID)
        {
            this.userID = userID;
        }

        /// <summary>
        /// 事务的计划日期(yyyy-MM-dd)，没有或无法识别时为空
        /// </summary>
        private static string GetWorkDate(Dictionary<string, string> dcWorkInfo)
        {
            // The date is parsed in any form DateTime.TryParse accepts and cut to yyyy-MM-dd,
            // dropping any time part. This lets callers compare dates as equal strings, or in
            // calendar order with an ordinal comparison.
            DateTime workDate;
            if (dcWorkInfo.ContainsKey("WorkDate") && DateTime.TryParse(dcWorkInfo["WorkDate"], out workDate))
            {
                return workDate.ToString("yyyy-MM-dd");
            }
            return "";
        }

        /// <summary>
        /// 事务是否属于指定的列表
        /// </summary>
        private bool IsInView(Dictionary<string, string> dcWorkInfo, string uiType, string uiValue)
        {
            // Child tasks are shown under their parent's editor, never in a list.
            if (dcWorkInfo.ContainsKey("FatherGUID") && dcWorkInfo["FatherGUID"] != "") return false;
            // The recycle view is checked before the deleted filter because it is the only view
            // that wants rows with IsDelete "1". Every other view drops those rows on the next
            // line.
            if (uiType == UI_Type_Thing_Recycle) return dcWorkInfo["IsDelete"] == "1";
            if (dcWorkInfo["IsDelete"] == "1") return false;

            if (uiType == UI_Type_Thing_Date)
            {
                DateTime date;
                // uiValue must itself parse as a date. An unparsable uiValue, or a row with no
                // usable WorkDate, yields false.
                return DateTime.TryParse(uiValue, out date) && GetWorkDate(dcWorkInfo) == date.ToString("yyyy-MM-dd");
            }
            else if (uiType == UI_Type_Thing_SeventDay)
            {
                // Today and the six days after it.
                string workDate = GetWorkDate(dcWorkInfo);
                // Because of the fixed yyyy-MM-dd form, ordinal string order equals date order and
                // both bounds are inclusive. A row due today or exactly six days ahead is in; one
                // due in seven days is out. Rows with no date are excluded.
                return workDate != "" && string.CompareOrdinal(workDate, DateTime.Now.ToString("yyyy-MM-dd")) >= 0
                    && string.CompareOrdinal(workDate, DateTime.Now.AddDays(6).ToString("yyyy-MM-dd")) <= 0;
            }
            else if (uiType == UI_Type_Thing_Foreign)
            {
                // A row is foreign when FromID is non-empty and its UserID is not the current
                // user.
                return dcWorkInfo["FromID"] != "" && dcWorkInfo["UserID"] != userID;
            }
            else if (uiType == UI_Type_Thing_Assign)
            {
                // A row is assigned when ToID names someone other than the current user.
                return dcWorkInfo["ToID"] != "" && dcWorkInfo["ToID"] != userID;
            }
            // Collector, type, tag and any unrecognised kind accept every remaining live top-level
            // row. For type and tag, GetWorkList narrows the rows before this test runs.
            return true;
        }

        /// <summary>
        /// 加载界面关联数据数量
        /// </summary>
        public override void LoadRelateNum(SqliteDBService sqliteDBService)
        {
            // Counts are rebuilt on each call by replacing the dictionary rather than adding to
            // the old one.
            dcRelateNum = new Dictionary<string, int>();
            // Each kind in this array is tested on its own, so one row can count in several lists.
            string[] arrUIType = new string[] { UI_Type_Thing_Collector, UI_Type_Thing_SeventDay, UI_Type_Thing_Foreign, UI_Type_Thing_Assign, UI_Type_Thing_Recycle };
            // Holds the GUIDs of rows passing the collector test, i.e. live top-level work. Only
            // their type and tag links are counted below, so links of deleted or child rows are
            // ignored.
            HashSet<string> lstWorkGUID = new HashSet<string>();
            foreach (Dictionary<string, string> dcWorkInfo in sqliteDBService.GetDataInfo("select * from UserWorkList"))
            {
                foreach (string uiType in arrUIType)
                {
                    if (IsInView(dcWorkInfo, uiType, "")) AddRelateNum(uiType);
                }
                if (IsInView(dcWorkInfo, UI_Type_Thing_Collector, ""))
                {
                    // Every day with work is counted under its date: today's number and the busy
                    // days of the calendars.
                    string workDate = GetWorkDate(dcWorkInfo);
                    // The day string itself is passed to AddRelateNum, next to the list-kind keys.
                    // For example, three live rows due on one day make three calls with that day's
                    // key.
                    if (workDate != "") AddRelateNum(workDate);
                    lstWorkGUID.Add(dcWorkInfo["GUID"]);
                }
            }
            // Each link row whose work GUID is in the live set passes its type GUID to
            // AddRelateNum, once per link row. The tag table below is handled the same way.
            foreach (Dictionary<string, string> dcContrast in sqliteDBService.GetDataInfo("select * from UserWorkTypeContrast"))
            {
                if (lstWorkGUID.Contains(dcContrast["UserWorkListID"])) AddRelateNum(dcContrast["UserWorkTypeID"]);
            }
            foreach (Dictionary<string, string> dcContrast in sqliteDBService.GetDataInfo("select * from UserWorkTagContrast"))
            {
                if (lstWorkGUID.Contains(dcContrast["UserWorkListID"])) AddRelateNum(dcContrast["UserWorkTagID"]);
            }
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        public List<Dictionary<string, string>> GetWorkList(SqliteDBService sqliteDBService, string uiType, string uiValue)
        {
            List<Dictionary<string, string>> lstWorkInfo;
            // Type and tag views first collect the linked work GUIDs from the contrast table, then
            // fetch only those rows. Other views read the whole table.
            if (uiType == UI_Type_Thing_Type || uiType == UI_Type_Thing_Tag)
            {
                //uiValue存储分类或标签GUID
                string contrastTable = uiType == UI_Type_Thing_Type ? "UserWorkTypeContrast" : "UserWorkTagContrast";
                string contrastKey = uiType == UI_Type_Thing_Type ? "UserWorkTypeID" : "UserWorkTagID";
                List<string> lstGUID = new List<string>();
                foreach (Dictionary<string, string> dcContrast in sqliteDBService.GetDataInfo(contrastTable, contrastKey, uiValue))
                {
                    // Duplicates are skipped, so work linked twice to the same type or tag is
                    // fetched once.
                    if (!lstGUID.Contains(dcContrast["UserWorkListID"])) lstGUID.Add(dcContrast["UserWorkListID"]);
                }
                // An empty GUID list runs no query and yields an empty list.
                lstWorkInfo = sqliteDBService.GetDataInfoIn("UserWorkList", "GUID", lstGUID.ToArray());
            }
            else
            {
                // Ordered by id, so rows enter the stable sorts below in insertion order.
                lstWorkInfo = sqliteDBService.GetDataInfo("select * from UserWorkList order by id");
            }
            // IsInView still runs on type and tag results so that deleted and child work is
            // dropped there too.
            lstWorkInfo = lstWorkInfo.FindAll(p => IsInView(p, uiType, uiValue));

            // The date view returns here, so none of the sortRule ordering or filters below apply
            // to it.
            if (uiType == UI_Type_Thing_Date)
            {
                // The date view keeps the order the user dragged (IsTopTime 1..n); new work goes last.
                return lstWorkInfo.OrderBy(p => { int top; return int.TryParse(p["IsTopTime"], out top) ? top : int.MaxValue; }).ToList();
            }

            //排序规则
            string sortKey = sortRule.ContainsKey("sortRule") ? sortRule["sortRule"] : "sortCreate";
            string sortDesc = sortRule.ContainsKey("sortDesc") ? sortRule["sortDesc"] : "1";
            Func<Dictionary<string, string>, string> sortField = p => p["CreatedAt"];
            // WorkDate and WorkTime are joined with a space, so rows on the same day are further
            // ordered by time.
            if (sortKey == "sortWorkDate") sortField = p => p["WorkDate"] + " " + p["WorkTime"];
            else if (sortKey == "sortFinishDate") sortField = p => p["FinishTime"];
            else if (sortKey == "sortTitle") sortField = p => p["WorkContent"];
            else if (sortKey == "sortImportant") sortField = p => p["Important"];
            // Keys compare as ordinal strings. OrderBy and OrderByDescending are stable, so rows
            // with equal keys keep their id order.
            lstWorkInfo = sortDesc == "1" ? lstWorkInfo.OrderByDescending(sortField, StringComparer.Ordinal).ToList()
                : lstWorkInfo.OrderBy(sortField, StringComparer.Ordinal).ToList();

            //完成筛选
            string filterFinish = sortRule.ContainsKey("filterFinish") ? sortRule["filterFinish"] : "filterAll";
            // Finish state is matched on the literal WorkState value; any other value, including
            // empty, counts as unfinished.
            if (filterFinish == "filterFinish")
            {
                lstWorkInfo = lstWorkInfo.FindAll(p => p["WorkState"] == "完成");
            }
            else if (filterFinish == "filterUnFinish")
            {
                lstWorkInfo = lstWorkInfo.FindAll(p => p["WorkState"] != "完成");
            }

            //关键词筛选: 任一关键词出现在内容中
            string filterKey = sortRule.ContainsKey("filterKey") ? sortRule["filterKey"] : "";
            if (filterKey != "")
            {
                // Keywords are split on spaces with empty entries dropped. A row stays if its
                // content contains any one keyword, case-sensitively, e.g. "a b" keeps rows
                // containing a or b.
                string[] arrKeys = filterKey.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                lstWorkInfo = lstWorkInfo.FindAll(p => arrKeys.Any(k => p["WorkContent"].Contains(k)));
            }

            //类型筛选
            string filterType = sortRule.ContainsKey("filterType") ? sortRule["filterType"] : "filterTypeAll";
            // filterTypeExist keeps rows that appear in any type link, and filterTypeNone keeps
            // rows that appear in none. Any other value leaves the list as it is.
            if (filterType == "filterTypeExist" || filterType == "filterTypeNone")
            {
                List<string> lstInTypeGUID = new List<string>();
                foreach (Dictionary<string, string> dcContrast in sqliteDBService.GetDataInfo("select * from UserWorkTypeContrast"))
                {
                    lstInTypeGUID.Add(dcContrast["UserWorkListID"]);
                }
                // Comparing membership with inType lets one predicate serve both cases.
                bool inType = filterType == "filterTypeExist";
                lstWorkInfo = lstWorkInfo.FindAll(p => lstInTypeGUID.Contains(p["GUID"]) == inType);
            }

            //高级设置: 按排序所用的日期筛选时间范围
            string[] dateRange = GetAdvanceDateRange(sqliteDBService);
            // A null range means no advanced date setting exists.
            if (dateRange != null)
            {
                lstWorkInfo = lstWorkInfo.FindAll(p =>
                {
                    // The range is tested on the sort field. Title and important sorts have no
                    // date, so they fall back to CreatedAt.
                    string date = sortField(p);
                    if (sortKey == "sortTitle" || sortKey == "sortImportant") date = p["CreatedAt"];
                    date = date.Trim();
                    // The start bound compares the whole string, so a value with a time part on
                    // the start day passes. The end bound compares only the first ten characters,
                    // e.g. end day D with value "D 23:59" is cut to "D" and passes. An empty bound
                    // is open, and rows with an empty date are dropped.
                    return date != "" && (dateRange[0] == "" || string.CompareOrdinal(date, dateRange[0]) >= 0)
                        && (dateRange[1] == "" || string.CompareOrdinal(date.Substring(0, Math.Min(10, date.Length)), dateRange[1]) <= 0);
                });
            }
            return lstWorkInfo;
        }

        /// <summary>
        /// 读取高级设置(UserSysSet 中 Name 为 CollectorSortType)的起止日期(yyyy-MM-dd，空为不限)，未设置时为 null
        /// </summary>
        private static string[] GetAdvanceDateRange(SqliteDBService sqliteDBService)
        {
            // Only the first matching UserSysSet row is read.
            List<Dictionary<string, string>> lstSet = sqliteDBService.GetDataInfo("UserSysSet", "Name", "CollectorSortType");
            if (lstSet.Count == 0) return null;
            string type = lstSet[0]["Type"];
            DateTime now = DateTime.Now;
            // Preset ranges have only a start bound, counted back from the current time; the end
            // stays open.
            if (type == "recentThreeMonth") return new string[] { now.AddMonths(-3).ToString("yyyy-MM-dd"), "" };
            if (type == "recentSixMonth") return new string[] { now.AddMonths(-6).ToString("yyyy-MM-dd"), "" };
            if (type == "recentYear") return new string[] { now.AddYears(-1).ToString("yyyy-MM-dd"), "" };
            // Any other type, or a custom range with an empty Val, means no filter.
            if (type != "startfinishDate" || lstSet[0]["Val"] == "") return null;

            // Val is JSON text with optional startdate and finishdate. A missing or unparsable
            // entry leaves that bound empty, i.e. open.
            JObject val = JObject.Parse(lstSet[0]["Val"]);
            string[] range = new string[] { "", "" };
            string[] keys = new string[] { "startdate", "finishdate" };
            for (int i = 0; i < 2; i++)
            {
                DateTime date;
                if (val[keys[i]] != null && DateTime.TryParse(val[keys[i]].ToString(), out date)) range[i] = date.ToString("yyyy-MM-dd");
            }
            return range;
        }

        #region 子任务
        /// <summary>
        /// 加载所有子任务关系
        /// </summary>
        public void LoadWorkChildRelate(SqliteDBService sqliteDBService)
        {
            // The map is rebuilt from the database. Only non-deleted rows that have a parent are
            // loaded, in id order, so each parent's list starts with its lowest-id child.
            dcWorkChild = new Dictionary<string, List<Dictionary<string, string>>>();
            foreach (Dictionary<string, string> dcWorkInfo in sqliteDBService.GetDataInfo("select * from UserWorkList where FatherGUID != '' and IsDelete != 1 order by id"))
            {
                AddWorkChildRelate(dcWorkInfo);
            }
        }

        /// <summary>
        /// 添加或更新一个子任务关系
        /// </summary>
        public void AddWorkChildRelate(Dictionary<string, string> workData)
        {
            string fatherGUID = workData["FatherGUID"];
            // A parent's list is created on first use.
            if (!dcWorkChild.ContainsKey(fatherGUID))
            {
                dcWorkChild.Add(fatherGUID, new List<Dictionary<string, string>>());
            }
            List<Dictionary<string, string>> lstChild = dcWorkChild[fatherGUID];
            // Matching on GUID turns a repeat call for the same child into an in-place replacement
            // that keeps its position, instead of a duplicate.
            int index = lstChild.FindIndex(p => p["GUID"] == workData["GUID"]);
            if (index >= 0)
            {
                lstChild[index] = workData;
            }
            else
            {
                lstChild.Add(workData);
            }
        }

        /// <summary>
        /// 移除一个子任务关系
        /// </summary>
        public void RemoveWorkChildRelate(Dictionary<string, string> workData)
        {
            string fatherGUID = workData["FatherGUID"];
            if (dcWorkChild.ContainsKey(fatherGUID))
            {
                // Removal looks in the list of the FatherGUID that workData carries; an unknown
                // parent is ignored. An emptied list stays in the map, and GetWorkChildTitle
                // treats it like a missing parent.
                dcWorkChild[fatherGUID].RemoveAll(p => p["GUID"] == workData["GUID"]);
            }
        }

        /// <summary>
        /// 列表中显示的子任务标题(第一个子任务的内容)
        /// </summary>
        public string GetWorkChildTitle(string guid)
        {
            // Reads only the in-memory map, so the title reflects the last load plus any later Add
            // and Remove calls.
            if (dcWorkChild.ContainsKey(guid) && dcWorkChild[guid].Count > 0)
            {
                return dcWorkChild[guid][0]["WorkContent"];
            }
            return "";
        }

        /// <summary>
        /// 获取事务的子任务
        /// </summary>
        public List<Dictionary<string, string>> GetWorkChild(SqliteDBService sqliteDBService, string workGUID)
        {
            // Unlike GetWorkChildTitle, this reads the database directly, ordered by id, and drops
            // deleted children in memory.
            return sqliteDBService.GetDataInfo("UserWorkList", "FatherGUID", workGUID).FindAll(p => p["IsDelete"] != "1");
        }
        #endregion
    }
}
