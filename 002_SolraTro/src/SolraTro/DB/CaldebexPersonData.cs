/*
 * Counts and lists a user's contacts held in the SQLite tables UserContactPersonList,
 * UserContactPersonTypeContrast and UserPersonTagContrast. LoadRelateNum walks every contact row
 * once and tallies counts into the inherited dcRelateNum, keyed by view key or by type or tag ID.
 * GetPersonList picks the rows for one view key, either by a direct SQL query or through a
 * contrast table. It then reorders and filters those rows using the inherited sortRule dictionary.
 * The counts skip the row whose ContactPersonID equals the constructor's userID, and so do most of
 * the list queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraTro.DB
{
	public class CaldebexPersonData : CaldebexData
	{
        public static string UI_Type_Person_Default = "defaultType";
        public static string UI_Type_Person_Type = "personType";
        public static string UI_Type_Person_Tag = "personTag";
        public static string UI_Type_Person_Date = "dateType";
        public static string UI_Type_Person_Search = "personSearch";
        public static string UI_Type_Person_Select = "personSelect";

        /// <summary>
        /// These view keys are passed as uiType to GetPersonList, and the same strings serve as
        /// count keys in dcRelateNum, alongside raw type and tag IDs.
        /// </summary>
        public static string UI_Type_Person_All = "allPerson";
        public static string UI_Type_Person_RecentPerson = "recentPerson";//最近联系人
        public static string UI_Type_Person_RecentContactPerson = "recentContactPerson";//联系人
        public static string UI_Type_Person_RecentUnContactPerson = "recentUnContactPerson";//最近置顶
        public static string UI_Type_Person_Recycle = "recyclePerson";

        /// <summary>
        /// The current user's own ContactPersonID, used to drop the user's own row from the counts
        /// and from most list queries.
        /// </summary>
        private string userID = "";
        public CaldebexPersonData(string userID) {
            this.userID = userID;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Rebuilds every count from scratch with three full-table reads, so no count from an
        /// earlier call survives.
        /// </summary>
        public override void LoadRelateNum(SqliteDBService sqliteDBService)
        {
            dcRelateNum = new Dictionary<string, int>();

            List<Dictionary<string, string>> lstDCType = sqliteDBService.GetDataInfo("select * from UserContactPersonTypeContrast");
            List<string> lstTypePersonGUID = new List<string>();
            foreach (Dictionary<string, string> dc in lstDCType) {
                // Each row is one person-to-type link, so one person in two types appears twice in
                // this list.
                lstTypePersonGUID.Add(dc["UserContactPersonListID"]);
            }
            List<string> lstContainTypePersonGUID = new List<string>();

            List<Dictionary<string, string>> lstDCTag = sqliteDBService.GetDataInfo("select * from UserPersonTagContrast");
            List<string> lstTagPersonGUID = new List<string>();
            foreach (Dictionary<string, string> dc in lstDCTag)
            {
                lstTagPersonGUID.Add(dc["UserPersonListID"]);
            }
            List<string> lstContainTagPersonGUID = new List<string>();


            List<Dictionary<string, string>> lstPersonData = sqliteDBService.GetDataInfo("select * from UserContactPersonList");
            foreach (Dictionary<string, string> dc in lstPersonData)
            {
                // This test runs first, so the user's own row is never counted, even when it is
                // deleted.
                if (dc.ContainsKey("ContactPersonID") && !string.IsNullOrEmpty(dc["ContactPersonID"]) && dc["ContactPersonID"] == userID)
                {
                    //联系人不为空且为自己不需统计
                }
                else if (dc["IsDelete"] == "1")
                {//被删除到回收站里
                    // As in the list, the recycle bin leaves out strangers (ContactStickNum 1).
                    if (dc["ContactStickNum"] != "1") AddRelateNum(UI_Type_Person_Recycle);
                }
                else
                {
                    // The address book lists no strangers.
                    if (dc["ContactStickNum"] != "1") AddRelateNum(UI_Type_Person_All);

                    // Any row with a non-empty ContactDate counts as recent, strangers included,
                    // which matches the RecentPerson query; ContactStickNum then splits these rows
                    // into two sub-counts.
                    if (dc.ContainsKey("ContactDate") && !string.IsNullOrEmpty(dc["ContactDate"]))
                    {
                        AddRelateNum(UI_Type_Person_RecentPerson);
                        if (dc.ContainsKey("ContactStickNum") && !string.IsNullOrEmpty(dc["ContactStickNum"]) && dc["ContactStickNum"] == "1")
                        {
                            AddRelateNum(UI_Type_Person_RecentUnContactPerson);
                        }
                        else {
                            AddRelateNum(UI_Type_Person_RecentContactPerson);
                        }
                    }
                    // Only live, non-self persons are collected here, so links to deleted persons
                    // add nothing to the type counts below.
                    if (lstTypePersonGUID.Contains(dc["GUID"])) {
                        lstContainTypePersonGUID.Add(dc["GUID"]);
                    }
                    // Tag links are matched on ContactPersonID, while type links are matched on
                    // the row GUID.
                    if (lstTagPersonGUID.Contains(dc["ContactPersonID"]))
                    {
                        lstContainTagPersonGUID.Add(dc["ContactPersonID"]);
                    }
                }   
            }

            // Each link row adds one to its type ID. For example, with links A→T1, B→T1 and C→T1,
            // where C is deleted, T1 ends up at 2.
            foreach (Dictionary<string, string> dc in lstDCType)
            {
                if (lstContainTypePersonGUID.Contains(dc["UserContactPersonListID"]))
                {
                    AddRelateNum(dc["UserContactPersonTypeID"]);
                }
            }

            foreach (Dictionary<string, string> dc in lstDCTag)
            {
                if (lstContainTagPersonGUID.Contains(dc["UserPersonListID"]))
                {
                    AddRelateNum(dc["UserPersonTagID"]);
                }
            }
        }

        /// <summary>
        /// Returns the rows for one view. An unknown uiType yields an empty list, which still
        /// passes through the sorting and filtering below. uiValue is a search term for Search and
        /// a type or tag ID for Type and Tag.
        /// </summary>
        public List<Dictionary<string, string>> GetPersonList(SqliteDBService sqliteDBService, string uiType, string uiValue) {
            List<Dictionary<string, string>> lstRetData = new List<Dictionary<string, string>>();
            string safeUserID = EscapeSql(userID);
            if (uiType == UI_Type_Person_All)
            {
                string strSQL = "select * from UserContactPersonList where ContactPersonID!='"+ safeUserID +"' and IsDelete != 1 and ContactStickNum != 1 order by ContactDate desc";
                lstRetData = sqliteDBService.GetDataInfo(strSQL);
            }
            else if (uiType == UI_Type_Person_RecentPerson)
            {
                string strSQL = "select * from UserContactPersonList where ContactPersonID!='" + safeUserID + "' and IsDelete != 1 and ContactDate!='' order by ContactDate desc";
                lstRetData = sqliteDBService.GetDataInfo(strSQL);
            }
            else if (uiType == UI_Type_Person_RecentContactPerson)
            {
                string strSQL = "select * from UserContactPersonList where ContactPersonID!='" + safeUserID + "' and IsDelete != 1 and ContactDate!='' and ContactStickNum != 1 order by ContactDate desc";
                lstRetData = sqliteDBService.GetDataInfo(strSQL);
            }
            else if (uiType == UI_Type_Person_RecentUnContactPerson)
            {
                string strSQL = "select * from UserContactPersonList where ContactPersonID!='" + safeUserID + "' and IsDelete != 1 and ContactDate!='' and ContactStickNum == 1  order by ContactDate desc";
                lstRetData = sqliteDBService.GetDataInfo(strSQL);
            }
            else if (uiType == UI_Type_Person_Recycle) {
                // The recycle view does not exclude the user's own ID, and it orders by id rather
                // than ContactDate, though the sort below reorders the rows anyway.
                string strSQL = "select * from UserContactPersonList where IsDelete == 1 and ContactStickNum != 1 order by id desc";
                lstRetData = sqliteDBService.GetDataInfo(strSQL);
            }else if (uiType == UI_Type_Person_Search) {
                // The term is escaped but the LIKE wildcards % and _ are not, so they still match
                // patterns inside the term.
                string searchKey = EscapeSql(uiValue);
                string strSQL = "select * from UserContactPersonList where (ContactPersonName like '%" + searchKey + "%' or RemarkName like '%" + searchKey + "%') and ContactPersonID!='" + safeUserID + "' and IsDelete != 1 and ContactStickNum != 1 order by ContactDate desc";
                lstRetData = sqliteDBService.GetDataInfo(strSQL);
            }
            else if (uiType == UI_Type_Person_Select)
            {
                string strSQL = "select * from UserContactPersonList where ContactPersonID!='" + safeUserID + "' and IsDelete != 1 and ContactStickNum != 1 order by ContactDate desc";
                lstRetData = sqliteDBService.GetDataInfo(strSQL);
            }
            else if (uiType == UI_Type_Person_Type)
            {
                List<Dictionary<string, string>> lstDCTypeContrast = sqliteDBService.GetDataInfo("UserContactPersonTypeContrast", "UserContactPersonTypeID", uiValue);
                List<string> lstGUID = new List<string>();
                foreach (Dictionary<string, string> dc in lstDCTypeContrast)
                {
                    lstGUID.Add(dc["UserContactPersonListID"]);
                }
                List<Dictionary<string, string>> lstCotactPersonDatas = sqliteDBService.GetDataInfoIn("UserContactPersonList", "GUID", lstGUID.ToArray());
                // Iterating from the end lets RemoveAt run without shifting the indexes still to
                // be visited. Only deleted rows are dropped, so strangers and the user's own row
                // remain in these views.
                for (int i = lstCotactPersonDatas.Count - 1; i >= 0; i--)
                {
                    if (lstCotactPersonDatas[i]["IsDelete"] == "1"){
                        lstCotactPersonDatas.RemoveAt(i);
                    }
                }
                lstRetData = lstCotactPersonDatas;
            }
            else if (uiType == UI_Type_Person_Tag)
            {
                List<Dictionary<string, string>> lstDCTypeContrast = sqliteDBService.GetDataInfo("UserPersonTagContrast", "UserPersonTagID", uiValue);
                List<string> lstGUID = new List<string>();
                foreach (Dictionary<string, string> dc in lstDCTypeContrast)
                {
                    lstGUID.Add(dc["UserPersonListID"]);
                }
                List<Dictionary<string, string>> lstCotactPersonDatas = sqliteDBService.GetDataInfoIn("UserContactPersonList", "ContactPersonID", lstGUID.ToArray());
                for (int i = lstCotactPersonDatas.Count - 1; i >= 0; i--)
                {
                    if (lstCotactPersonDatas[i]["IsDelete"] == "1")
                    {
                        lstCotactPersonDatas.RemoveAt(i);
                    }
                }
                lstRetData = lstCotactPersonDatas;
            }

            // These settings come from the inherited sortRule. Because the sortDesc default is the
            // text "sortDesc" and not "1", an absent setting leads to ascending order.
            string strSortRule = sortRule.ContainsKey("sortRule") ? sortRule["sortRule"] : "sortCreate";
            string sortDesc = sortRule.ContainsKey("sortDesc") ? sortRule["sortDesc"] : "sortDesc";
            if (sortDesc == "1")
            {//降序
                DateTime minDate = new DateTime(1970, 1, 1);
                if (strSortRule == "sortCreate")
                {
                    // Every row must hold a CreatedAt value that DateTime.Parse accepts, otherwise
                    // this sort throws.
                    lstRetData = lstRetData.OrderByDescending(p => DateTime.Parse(p["CreatedAt"])).ToList();
                }
                else if (strSortRule == "sortRecentDate")
                {
                    // Rows with no ContactDate take 1970-01-01, so they sort last in descending
                    // order and first in ascending order.
                    lstRetData = lstRetData.OrderByDescending(p => (p.ContainsKey("ContactDate") && !string.IsNullOrEmpty(p["ContactDate"])) ? DateTime.Parse(p["ContactDate"]) : minDate).ToList();
                }
                else if (strSortRule == "sortName")
                {
                    // A missing name sorts as an empty string, using the default culture-aware
                    // string comparison.
                    lstRetData = lstRetData.OrderByDescending(p => (p.ContainsKey("ContactPersonName") && !string.IsNullOrEmpty(p["ContactPersonName"])) ? p["ContactPersonName"] : "").ToList();
                }
            }
            else {
                DateTime minDate = new DateTime(1970, 1, 1);
                if (strSortRule == "sortCreate")
                {
                    lstRetData = lstRetData.OrderBy(p => DateTime.Parse(p["CreatedAt"])).ToList();
                }
                else if (strSortRule == "sortRecentDate")
                {
                    lstRetData = lstRetData.OrderBy(p => (p.ContainsKey("ContactDate") && !string.IsNullOrEmpty(p["ContactDate"])) ? DateTime.Parse(p["ContactDate"]) : minDate).ToList();
                }
                else if (strSortRule == "sortName")
                {
                    lstRetData = lstRetData.OrderBy(p => (p.ContainsKey("ContactPersonName") && !string.IsNullOrEmpty(p["ContactPersonName"])) ? p["ContactPersonName"] : "").ToList();
                }
            }

            string filterKey = sortRule.ContainsKey("filterKey") ? sortRule["filterKey"] : "";
            if (filterKey != "") {
                // Terms are joined by OR, and matching is case-sensitive. For example, "Li Wang"
                // keeps a row whose name contains either "Li" or "Wang".
                string[] arrFilterKey = filterKey.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = lstRetData.Count - 1; i >= 0; i--) {
                    bool hasContain = false;
                    foreach (string strKeyValue in arrFilterKey) {
                        // This indexes ContactPersonName directly, so every remaining row needs
                        // that key.
                        if (lstRetData[i]["ContactPersonName"].Contains(strKeyValue)) {
                            hasContain = true;
                        }
                    }
                    if (!hasContain) {
                        lstRetData.RemoveAt(i);
                    }
                }
            }

            // filterTypeExist keeps persons linked to at least one type, and filterTypeNone keeps
            // the rest. Any other value besides filterTypeAll loads the links but leaves the list
            // as it is.
            string strFilterContactPersonType = sortRule.ContainsKey("filterType") ? sortRule["filterType"] : "filterTypeAll";
            if (strFilterContactPersonType != "filterTypeAll") {
                List<Dictionary<string, string>> lstDCTypeContrast = sqliteDBService.GetDataInfo("select * from UserContactPersonTypeContrast");
                List<string> lstAllInTypeGUID = new List<string>();
                foreach (Dictionary<string, string> dc in lstDCTypeContrast)
                {
                    // Deduplicates so that a person linked to several types is stored once.
                    if (!lstAllInTypeGUID.Contains(dc["UserContactPersonListID"])) lstAllInTypeGUID.Add(dc["UserContactPersonListID"]);
                }
                if (strFilterContactPersonType == "filterTypeExist") {
                    lstRetData = lstRetData.FindAll(p => lstAllInTypeGUID.Contains(p["GUID"]));
                } else if(strFilterContactPersonType == "filterTypeNone"){
                    lstRetData = lstRetData.FindAll(p => !lstAllInTypeGUID.Contains(p["GUID"]));
                }
            }

            return lstRetData;
        }
    }
}
