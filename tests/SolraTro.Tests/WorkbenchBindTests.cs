/*
 * Drives the workbench binding control through its timer tick against an in-process sync server
 * and the cloud store. The first tick, with no login record present, must report nothing. Then a
 * loginValidInfo record is written that carries the control's own validCode and the user ID. The
 * next tick must report start, download and finish, pass the ID, phone and name from the userinfo
 * record to bindSuccess, and leave the user's database file on disk. The finally block undoes the
 * shared static state so that other tests in the collection start clean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpDevelop;
using Newtonsoft.Json.Linq;
using SolraTro.Bind;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The account binding made for the workbench host (UcBindCaldebex), with the host stand-in's PersonOptionService,
    /// the cloud store replacement and the sync server started in-process.
    /// </summary>
    [Collection("SolraTro")]
    public class WorkbenchBindTests
    {
        [Fact]
        public void LoginRecordDownloadsTheUserDatabaseAndFiresTheCallbacks()
        {
            string dir = Path.Combine(Path.GetTempPath(), "WorkbenchBindTests-" + Guid.NewGuid().ToString("N"));
            string userID = Guid.NewGuid().ToString();
            // The separator swap makes the path returned by GetDBPath usable on hosts whose
            // separator is not a backslash.
            string dbPath = SyncManage.GetDBPath(userID).Replace('\\', Path.DirectorySeparatorChar);
            global::SyncServer.SyncServer server = new global::SyncServer.SyncServer(AjaxServer.ServerUrl("http://www.sync-service.example/"), dir);
            server.Start();
            APICloudManage.APICloudHelper cloud = new APICloudManage.APICloudHelper();
            cloud.CreateClassInfo("userinfo", new JObject { ["user_ID"] = userID, ["name"] = "李四", ["phone"] = "13900000000" }.ToString());
            PersonOptionService.UserInfo.Mac = "02-00-00-00-00-01";
            List<string> states = new List<string>();
            string bound = null;
            UcBindCaldebex bind = new UcBindCaldebex();
            bind.bindStatusChange = state => states.Add(state);
            bind.bindSuccess = (id, phone, name) => bound = id + "," + phone + "," + name;
            try
            {
                using (DialogTestEnv.Host(bind))
                {
                    // With the timer off, only the explicit calls below run a tick, so no tick can
                    // slip in between the assertions.
                    DialogTestEnv.Field<Timer>(bind, "timer1").Enabled = false;
                    DialogTestEnv.Call(bind, "timer1_Tick", null, EventArgs.Empty);
                    // No loginValidInfo record exists yet, so this tick must report no state at
                    // all.
                    Assert.Empty(states);

                    // What the phone app writes after scanning the QR code.
                    cloud.CreateClassInfo("loginValidInfo", new JObject
                    {
                        ["validCode"] = DialogTestEnv.Field<string>(bind, "validCode"), ["user_ID"] = userID, ["deviceId"] = "PC-7"
                    }.ToString());
                    DialogTestEnv.Call(bind, "timer1_Tick", null, EventArgs.Empty);

                    // The states must arrive in this exact order, all from the single tick after
                    // the login record was written.
                    Assert.Equal(new[] { "start", "download", "finish" }, states);
                    Assert.Equal(userID + ",13900000000,李四", bound);
                    Assert.True(File.Exists(dbPath));
                    Assert.Equal(userID, SyncManage.userID);
                }
            }
            finally
            {
                server.Stop();
                // The connection is closed and the static service cleared before the delete, so
                // File.Delete does not meet an open database and later tests see no leftover
                // service.
                if (SyncManage.sqliteDBService != null) SyncManage.sqliteDBService.CloseConn();
                SyncManage.sqliteDBService = null;
                File.Delete(dbPath);
            }
        }
    }
}
