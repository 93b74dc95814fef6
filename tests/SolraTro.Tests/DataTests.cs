/*
 * Tests the SQLite data layer on a fresh database file in a unique temp folder, updated to the
 * current schema before any call. CaldebexWorkService writes work items, categories, tags and
 * their link rows. CaldebexWorkData needs GetSortRule before it lists anything. It needs
 * LoadRelateNum or LoadWorkChildRelate before counts or child titles are read, so each count check
 * follows a reload. The last test turns on the change log: local edits are recorded with the
 * device id, while server log entries are applied to the tables without adding log rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolraTro.DB;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The data layer: work views and counts, the sync log, and the schema check.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and database
        /// file.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "DataTests-" + Guid.NewGuid().ToString("N"));
        readonly string today = DateTime.Now.ToString("yyyy-MM-dd");

        SqliteDBService NewDB()
        {
            Directory.CreateDirectory(dir);
            SqliteDBService db = new SqliteDBService("Data Source=" + Path.Combine(dir, "user.db") + ";");
            // The schema update runs before any service call, so every table the tests query
            // exists.
            DBVerServive.UpdateDBSchema(db);
            return db;
        }

        static List<string> Contents(List<Dictionary<string, string>> rows)
        {
            return rows.Select(p => p["WorkContent"]).ToList();
        }

        [Fact]
        public void WorkItemShowsInItsViewsAndCountsUntilCleared()
        {
            SqliteDBService db = NewDB();
            // Empty date and father arguments are allowed: the first item is dated today, the
            // second has no date.
            Dictionary<string, string> dated = CaldebexWorkService.AddWorkData(db, "me", "今天的事", today, "");
            Dictionary<string, string> filed = CaldebexWorkService.AddWorkData(db, "me", "分类的事", "", "");
            Dictionary<string, string> type = CaldebexWorkService.AddType(db, CaldebexWorkService.WorkTypeTable, "me", "工作", "");
            Dictionary<string, string> tag = CaldebexWorkService.AddTag(db, CaldebexWorkService.WorkTagTable, "me", "重要");
            CaldebexWorkService.AddWorkInType(db, filed["GUID"], type["GUID"]);
            CaldebexWorkService.AddWorkInTag(db, CaldebexWorkService.WorkTagTable, filed["GUID"], tag["GUID"]);

            CaldebexWorkData data = new CaldebexWorkData("me");
            data.GetSortRule(db);
            data.LoadRelateNum(db);
            // The collector count takes both items. Today's date and the seven-day view count only
            // the dated item. The category GUID and the tag GUID each count the one item linked to
            // them.
            Assert.Equal(2, data.GetRelateNum(CaldebexWorkData.UI_Type_Thing_Collector));
            Assert.Equal(1, data.GetRelateNum(today));
            Assert.Equal(1, data.GetRelateNum(CaldebexWorkData.UI_Type_Thing_SeventDay));
            Assert.Equal(1, data.GetRelateNum(type["GUID"]));
            Assert.Equal(1, data.GetRelateNum(tag["GUID"]));
            Assert.Equal(new List<string> { "今天的事" }, Contents(data.GetWorkList(db, CaldebexWorkData.UI_Type_Thing_Date, today)));
            Assert.Equal(new List<string> { "今天的事" }, Contents(data.GetWorkList(db, CaldebexWorkData.UI_Type_Thing_SeventDay, "")));
            // Category and tag views list only the item linked through AddWorkInType or
            // AddWorkInTag, found by the category or tag GUID passed as the key.
            Assert.Equal(new List<string> { "分类的事" }, Contents(data.GetWorkList(db, CaldebexWorkData.UI_Type_Thing_Type, type["GUID"])));
            Assert.Equal(new List<string> { "分类的事" }, Contents(data.GetWorkList(db, CaldebexWorkData.UI_Type_Thing_Tag, tag["GUID"])));

            // DelWork does not drop the row: the item leaves the collector and today's count but
            // is listed in the recycle view.
            CaldebexWorkService.DelWork(db, dated["GUID"]);
            data.LoadRelateNum(db);
            Assert.Equal(new List<string> { "分类的事" }, Contents(data.GetWorkList(db, CaldebexWorkData.UI_Type_Thing_Collector, "")));
            Assert.Equal(new List<string> { "今天的事" }, Contents(data.GetWorkList(db, CaldebexWorkData.UI_Type_Thing_Recycle, "")));
            Assert.Equal(0, data.GetRelateNum(today));
            Assert.Equal(1, data.GetRelateNum(CaldebexWorkData.UI_Type_Thing_Recycle));

            // ClearWork removes the item from the recycle view as well, and after the reload the
            // recycle count falls to 0.
            CaldebexWorkService.ClearWork(db, dated["GUID"]);
            data.LoadRelateNum(db);
            Assert.Empty(data.GetWorkList(db, CaldebexWorkData.UI_Type_Thing_Recycle, ""));
            Assert.Equal(0, data.GetRelateNum(CaldebexWorkData.UI_Type_Thing_Recycle));
            db.CloseConn();
        }

        [Fact]
        public void ChildTaskStaysOutOfTheListAndTitlesItsParent()
        {
            SqliteDBService db = NewDB();
            Dictionary<string, string> parent = CaldebexWorkService.AddWorkData(db, "me", "父任务", "", "");
            // The last argument is the parent's GUID, which makes this a child task.
            Dictionary<string, string> child = CaldebexWorkService.AddWorkData(db, "me", "子任务", "", parent["GUID"]);

            CaldebexWorkData data = new CaldebexWorkData("me");
            data.GetSortRule(db);
            data.LoadWorkChildRelate(db);
            // The child is not listed in the collector view. It is reached through GetWorkChild,
            // and its content serves as the parent's child title.
            Assert.Equal(new List<string> { "父任务" }, Contents(data.GetWorkList(db, CaldebexWorkData.UI_Type_Thing_Collector, "")));
            Assert.Equal(new List<string> { "子任务" }, Contents(data.GetWorkChild(db, parent["GUID"])));
            Assert.Equal("子任务", data.GetWorkChildTitle(parent["GUID"]));

            // Dropping the child's link leaves the parent with an empty child title, without a
            // reload.
            data.RemoveWorkChildRelate(child);
            Assert.Equal("", data.GetWorkChildTitle(parent["GUID"]));
            db.CloseConn();
        }

        [Fact]
        public void ChangesAreLoggedAndServerLogIsAppliedWithoutLogging()
        {
            SqliteDBService db = NewDB();
            // With IsSyncLog on, changes are written to LocalDB_Log, tagged with the DeviceID set
            // here.
            db.IsSyncLog = true;
            db.DeviceID = "PC-A";
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, "me", "旧标题", "", "");
            CaldebexWorkService.SetWorkContent(db, work["GUID"], "新标题");
            // Single also checks that the content change produced exactly one update entry,
            // holding table, row GUID, field, new value and device.
            Dictionary<string, string> log = db.GetDataInfo("select * from LocalDB_Log where Operation = 'update'").Single();
            Assert.Equal(new[] { "UserWorkList", work["GUID"], "WorkContent", "新标题", "PC-A" },
                new[] { log["ClassName"], log["GUID"], log["Field"], log["Value"], log["DeviceID"] });
            // The log count is taken before the server entries are applied; the equal count at the
            // end shows applying them writes no log rows.
            int logCount = db.GetDataInfo("select * from LocalDB_Log").Count;

            // An insert carries the whole row as JSON in Value. An update names one field. The
            // delete has an empty GUID and instead names the RelateGUID field and its value to
            // match message rows.
            db.UpdateLogToDB(new List<ServerDB_Log>
            {
                new ServerDB_Log { ClassName = "UserWorkTag", Operation = "insert", GUID = "t1", Field = "", Value = "{\"GUID\":\"t1\",\"TagName\":\"服务器\"}" },
                new ServerDB_Log { ClassName = "UserWorkList", Operation = "update", GUID = work["GUID"], Field = "WorkState", Value = "完成" },
                new ServerDB_Log { ClassName = "UserMessageList", Operation = "delete", GUID = "", Field = "RelateGUID", Value = work["GUID"] },
            });
            Assert.Equal("服务器", db.GetDataInfo("UserWorkTag", "GUID", "t1").Single()["TagName"]);
            Assert.Equal("完成", db.GetDataInfo("UserWorkList", "GUID", work["GUID"]).Single()["WorkState"]);
            Assert.Empty(db.GetDataInfo("UserMessageList", "RelateGUID", work["GUID"]));
            Assert.Equal(logCount, db.GetDataInfo("select * from LocalDB_Log").Count);
            db.CloseConn();
        }
    }
}
