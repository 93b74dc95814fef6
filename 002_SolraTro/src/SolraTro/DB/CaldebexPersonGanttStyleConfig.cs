/*
 * Keeps a static in-memory cache of the PersonGanttStyle settings stored in the UserSysSet table,
 * keyed by each row's Type with its Val as the value. LoadPersonGanttConfig fills the cache from
 * the table, and GetPersonGanttConfig reads only from the cache. UpdatePersonGanttConfig writes
 * the cache first and then the table. Reads therefore return nothing stored until a load or an
 * update has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolraTro.DB
{
    /// <summary>
    /// 系统设置数据管理类
    /// </summary>
    public class CaldebexPersonGanttStyleConfig
    {
        /// <summary>
        /// 配置名称
        /// </summary>
        private static string ruleName = "PersonGanttStyle";
        /// <summary>
        /// Shared by all callers. Loading adds or overwrites entries but never clears the cache, so
        /// an entry whose row is gone from the table stays cached.
        /// </summary>
        private static Dictionary<string, string> dcPersonGanttStyle = new Dictionary<string, string>();

        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        public static void LoadPersonGanttConfig(SqliteDBService sqliteDBService)
        {
            // Selects rows by Name only; when two rows share a Type, the one read later wins.
            List<Dictionary<string, string>> lstSetInfo = sqliteDBService.GetDataInfo("UserSysSet", "Name", ruleName);
            foreach (Dictionary<string, string> dcSetInfo in lstSetInfo)
            {
                string sysType = dcSetInfo["Type"];
                string sysValue = dcSetInfo["Val"];
                dcPersonGanttStyle[sysType] = sysValue;
            }
        }
        
        /// <summary>
        /// 配置初始化
        /// </summary>
        /// <param name="ruleName"></param>
        public static string GetPersonGanttConfig(string ruleName)
        {
            // The parameter shadows the static ruleName field, so the lookup key is a setting
            // Type; a key not in the cache yields an empty string.
            string curVal = "";

            if (dcPersonGanttStyle.ContainsKey(ruleName))
            {
                curVal = dcPersonGanttStyle[ruleName];
            }

            return curVal;
        }

        /// <summary>
        /// 配置更新
        /// </summary>
        /// <param name="ruleType"></param>
        /// <param name="ruleVal"></param>
        public static void UpdatePersonGanttConfig(SqliteDBService sqliteDBService, string ruleType, string ruleVal)
        {
            // The cache changes first, before any database call is made.
            dcPersonGanttStyle[ruleType] = ruleVal;

            string selectSql = "select * from UserSysSet Where Name='" + EscapeSqlValue(ruleName) + "' and Type='" + EscapeSqlValue(ruleType) + "'";
            List<Dictionary<string, string>> lstSetInfo = sqliteDBService.GetDataInfo(selectSql);
            // If a row with this Name and Type exists, its Val is replaced through its GUID, and
            // only the first match is updated. Otherwise a new row is inserted with a fresh GUID
            // and DeviceID PC.
            if (lstSetInfo.Count > 0)
            {
                sqliteDBService.UpdateDataInfo("UserSysSet", lstSetInfo[0]["GUID"], new string[] { "Val" }, new string[] { ruleVal });
            }
            else
            {
                Dictionary<string, string> dcNameValue = new Dictionary<string, string>();
                string curID = Guid.NewGuid().ToString();
                dcNameValue.Add("GUID", curID);
                dcNameValue.Add("Name", ruleName);
                dcNameValue.Add("Type", ruleType);
                dcNameValue.Add("Val", ruleVal);
                dcNameValue.Add("DeviceID", "PC");
                sqliteDBService.AddDataInfo("UserSysSet", dcNameValue);
            }
        }
    }
}
