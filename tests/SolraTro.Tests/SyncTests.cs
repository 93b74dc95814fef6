/*
 * Tests the program's sync code against a sync server that each test starts in its constructor and
 * stops in Dispose, with every database and the server's data under a fresh temp folder. Before
 * calling into the program, each test sets the static SyncManage.userID, and deviceID where it
 * matters. The tests cover pushing and pulling a work item between two device databases, listing
 * and downloading a project database, the QR-code binding poll, and renaming a device. Private
 * handlers and fields are reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using Newtonsoft.Json.Linq;
using SolraTro.DB;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// Sync with the sync server (the replacement in stubs/SyncServer, started on the address the program's
    /// config gives), binding an account by QR code, and the device list.
    /// </summary>
    [Collection("SolraTro")]
    public class SyncTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "SyncTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A fresh user ID keeps server records written by one test out of another test's queries.
        /// </summary>
        readonly string userID = Guid.NewGuid().ToString();
        readonly global::SyncServer.SyncServer server;
        /// <summary>
        /// Writes and queries server records directly, as the phone app would.
        /// </summary>
        readonly APICloudManage.APICloudHelper cloud = new APICloudManage.APICloudHelper();

        public SyncTests()
        {
            server = new global::SyncServer.SyncServer(AjaxServer.ServerUrl("http://sync.example/"), Path.Combine(dir, "server"));
            server.Start();
            // The user ID is static and shared by every test in the collection, so each test sets
            // it again before any SyncManage call.
            SyncManage.userID = userID;
        }

        public void Dispose()
        {
            // Each test starts its own server on the same address, so this one is stopped here.
            server.Stop();
        }

        /// <summary>
        /// Creates the folder on first use and brings the new file's schema up to date, so the
        /// tables exist before any row is written.
        /// </summary>
        SqliteDBService NewDB(string name)
        {
            Directory.CreateDirectory(dir);
            SqliteDBService db = new SqliteDBService("Data Source=" + Path.Combine(dir, name + ".db") + ";");
            DBVerServive.UpdateDBSchema(db);
            return db;
        }

        /// <summary>
        /// Finds only non-public instance methods. A public or misspelled name gives null and then
        /// a NullReferenceException. Exceptions thrown by the method come back wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void CommitThenUpdateCarriesWorkItemToTheOtherDevice()
        {
            // The two databases play two devices of the same user.
            SqliteDBService dbA = NewDB("A"), dbB = NewDB("B");
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(dbA, userID, "写周报", DateTime.Now.ToString("yyyy-MM-dd"), "");

            // The device ID is read at commit time, so it is set to PC-A before CommitServer and
            // changed to PC-B before B pulls.
            SyncManage.deviceID = "PC-A";
            SyncManage.CommitServer(dbA);
            SyncManage.deviceID = "PC-B";
            // B gets A's change, so UpdateFromServer returns true. Pulling again as PC-A returns
            // false, because the only change on the server came from PC-A itself.
            Assert.True(SyncManage.UpdateFromServer(dbB));

            // Single also fails if the pull stored the row twice.
            Assert.Equal("写周报", dbB.GetDataInfo("UserWorkList", "GUID", work["GUID"]).Single()["WorkContent"]);
            SyncManage.deviceID = "PC-A";
            Assert.False(SyncManage.UpdateFromServer(dbA));
        }

        [Fact]
        public void ProjectDatabaseIsListedDownloadedAndFilled()
        {
            string projectGUID = Guid.NewGuid().ToString();
            SqliteDBService projectA = NewDB("projectA");
            projectA.DeviceID = "PC-A";
            CaldebexWorkService.AddProject(projectA, new Dictionary<string, string>
            {
                { "ProjectName", "新项目" }, { "GUID", projectGUID }, { "UserID", userID }, { "Fzr", userID }
            });
            new ProjectService(projectGUID, projectA, "PC-A").CommitServer(userID);

            // The committed project's GUID must appear in the server's project list.
            Assert.Contains(projectGUID, SyncManage.GetProjectServer());
            string dbPath = Path.Combine(dir, "down", projectGUID + ".db");
            // True for the committed project, false for a GUID the server never received.
            Assert.True(SyncManage.DownProjectDB(projectGUID, dbPath));
            Assert.False(SyncManage.DownProjectDB(Guid.NewGuid().ToString(), Path.Combine(dir, "down", "unknown.db")));

            // The downloaded file is opened as it stands, and UpdateFromServer must fill it with
            // exactly one project row.
            SqliteDBService projectB = new SqliteDBService("Data Source=" + dbPath + ";");
            new ProjectService(projectGUID, projectB, "PC-B").UpdateFromServer(userID);
            Assert.Equal("新项目", projectB.GetAllDataInfo("ProjectListInfo", "").Single()["ProjectName"]);
        }

        [Fact]
        public void BindingPollFindsTheLoginRecordAndDownloadsTheUserDatabase()
        {
            // The binding needs a user record on the server to log in as.
            cloud.CreateClassInfo("userinfo", new JObject { ["user_ID"] = userID, ["name"] = "张三" }.ToString());
            // The path is normalized to the current OS's separator so that File.Exists below looks
            // at the right file.
            string dbPath = SyncManage.GetDBPath(userID).Replace('\\', Path.DirectorySeparatorChar);
            using (FrmBindCaldebexUser form = new FrmBindCaldebexUser(""))
            {
                form.SwitchUser = true;
                form.Show();
                // Showing the form must already have drawn the QR code.
                Assert.NotNull(Field<PictureBox>(form, "pictureTwoCode").BackgroundImage);

                // With no login record yet, a tick downloads nothing.
                Call(form, "timer1_Tick", null, EventArgs.Empty);
                Assert.False(File.Exists(dbPath));

                // What the phone app writes after scanning the QR code.
                cloud.CreateClassInfo("loginValidInfo", new JObject
                {
                    ["validCode"] = Field<string>(form, "validCode"), ["user_ID"] = userID, ["deviceId"] = "PC-1"
                }.ToString());
                // The database path comes from the program, not from this test's folder, so the
                // finally block removes the file even when an assert fails.
                try
                {
                    // Application.Restart, the last step, cannot restart the test host.
                    Exception err = Assert.Throws<TargetInvocationException>(() => Call(form, "timer1_Tick", null, EventArgs.Empty));
                    Assert.IsType<NotSupportedException>(err.InnerException);
                    Assert.Equal("绑定成功，正在重启程序", Field<Label>(form, "lblInfo").Text);
                    Assert.True(File.Exists(dbPath));
                    // The filter matches on both user and device, so exactly one record means the
                    // binding registered PC-1 once.
                    string devices = cloud.QueryClassByFilter("deviceInfo", "{\"where\":{\"and\":[{\"user_ID\":\"" + userID + "\",\"deviceId\":\"PC-1\"}]}}");
                    Assert.Single(JArray.Parse(devices));
                }
                finally
                {
                    File.Delete(dbPath);
                }
            }
        }

        [Fact]
        public void DeviceListShowsTheDeviceAndRenamesIt()
        {
            cloud.CreateClassInfo("deviceInfo", new JObject
            {
                ["deviceType"] = "PC(Windows/8G)", ["deviceId"] = "PC-1", ["user_ID"] = userID, ["deviceModel"] = "办公室"
            }.ToString());
            using (FrmDevice form = new FrmDevice())
            {
                form.Show();
                ListContentView list = Field<ListContentView>(form, "lstViewWorkList");
                // Only the one seeded device may be listed, and column 4 shows its deviceModel.
                Assert.Equal(1, list.Nodes.Count);
                TreeListNode node = list.Nodes[0];
                Assert.Equal("办公室", node.SubItems[4].Text);

                // Answer the rename dialog once it is open.
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    FrmEditDevice dialog = Application.OpenForms.OfType<FrmEditDevice>().FirstOrDefault();
                    // Ticks that come before the dialog opens do nothing.
                    if (dialog == null) return;
                    // Stopped first, so the dialog is answered once.
                    answer.Stop();
                    dialog.DeviceName = "家里";
                    dialog.DialogResult = DialogResult.OK;
                };
                answer.Start();
                list.SelectedNode = node;
                // The handler is called with the list, the selected node and 6, which opens the
                // rename dialog. It returns after the dialog closes.
                Call(form, "lstViewWorkList_ImageMouseClick", list, node, 6);

                // Both the list cell and the server record must carry the new name.
                Assert.Equal("家里", node.SubItems[4].Text);
                string devices = cloud.QueryClassByFilter("deviceInfo", "{\"where\":{\"and\":[{\"user_ID\":\"" + userID + "\"}]}}");
                Assert.Equal("家里", (string)JArray.Parse(devices).Single()["deviceModel"]);
            }
        }
    }
}
