/*
 * Keeps per-key counters and a sort/filter rule map for one data set. Both getters return the live
 * dictionaries, so any change a caller makes to them changes this object's state. GetSortRule
 * fills in defaults only while the rule map is empty, and SetSortRule inserts or overwrites a
 * single entry. LoadRelateNum is virtual with an empty body here.
 */
using System.Collections.Generic;

namespace SolraTro.DB
{
	public class CaldebexData
	{
		protected Dictionary<string, int> dcRelateNum = new Dictionary<string, int>();//相关JSMX数量
		public int GetRelateNum(string key)
		{
			if (dcRelateNum.ContainsKey(key))
			{
				return dcRelateNum[key];
			}
			return 0;
		}
		/// <summary>
		/// A key seen for the first time starts at 1, so three calls with "a" leave
		/// GetRelateNum("a") at 3, and an unseen key reads 0.
		/// </summary>
		public void AddRelateNum(string key)
		{
			if (dcRelateNum.ContainsKey(key))
			{
				dcRelateNum[key] = dcRelateNum[key] + 1;
			}
			else
			{
				dcRelateNum.Add(key, 1);
			}
		}
		public Dictionary<string, int> GetRelateNumInfo()
		{
			return dcRelateNum;
		}
		public virtual void LoadRelateNum(SqliteDBService sqliteDBService)
		{
		}
		protected Dictionary<string, string> sortRule = new Dictionary<string, string>();
		public Dictionary<string, string> GetSortRule(SqliteDBService sqliteDBService)
		{
			// Defaults are filled only while the map is empty, so calling SetSortRule first leaves
			// every other default key missing.
			if (sortRule.Count == 0)
			{
				sortRule.Add("sortRule", "sortCreate");
				sortRule.Add("sortDesc", "1");
				sortRule.Add("filterType", "filterTypeAll");
				sortRule.Add("filterFinish", "filterAll");
				sortRule.Add("filterKey", "");
			}
			return sortRule;
		}
		public void SetSortRule(string type, string value)
		{
			if (sortRule.ContainsKey(type))
			{
				sortRule[type] = value;
			}
			else
			{
				sortRule.Add(type, value);
			}
		}
	}
}
