/*
 * Drives FrmMain's account and start-up handlers through reflection against an in-process sync
 * server and a cloud helper. It then checks the effect in cloud records, in files under the
 * program folder and in the user database. The constructor gives each test a new user ID, device
 * ID and user database, and Dispose disposes the form and stops the server. Tests that create
 * files next to the executable, such as valid.txt, update lists, avatars and project databases,
 * remove them in finally blocks. Rows in DeviceSync_Log are taken as the sign that a sync has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SolraTro.DB;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The account and program jobs of FrmMain: the settings menu (登陆验证, 切换用户账号), what its
    /// start-up thread and timer do (update check, device, avatars, project databases, sync) and 注销.
    /// The cloud is the replacement in stubs/APICloudManage, the sync server the one in stubs/SyncServer.
    /// </summary>
    [Collection("SolraTro")]
    public class AccountJobsTests : IDisposable
    {
        /// <summary>
        /// Folder named with a new GUID for each test instance, so server data and images are never
        /// shared between tests.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "AccountJobsTests-" + Guid.NewGuid().ToString("N"));
        readonly APICloudManage.APICloudHelper cloud = new APICloudManage.APICloudHelper();
        readonly global::SyncServer.SyncServer server;
        readonly SqliteDBService db;
        readonly FrmMain form = new FrmMain();

        public AccountJobsTests()
        {
            // The server keeps its data under this test's own folder, so each test starts against
            // an empty server.
            server = new global::SyncServer.SyncServer(AjaxServer.ServerUrl("http://sync.example/"), Path.Combine(dir, "server"));
            server.Start();
            db = DialogTestEnv.NewUserDB();
            SyncManage.userID = Guid.NewGuid().ToString();
            SyncManage.deviceID = "PC-1";
        }

        public void Dispose()
        {
            form.Dispose();
            server.Stop();
        }

        /// <summary>
        /// Builds a where-and filter with a single equality condition, for example
        /// {"where":{"and":[{"user_ID":"&lt;id&gt;"}]}}.
        /// </summary>
        static string Where(string field, string value)
        {
            return "{\"where\":{\"and\":[{\"" + field + "\":\"" + value + "\"}]}}";
        }

        JObject UserInfo()
        {
            // Single() throws unless exactly one userinfo record exists for the current user, so a
            // duplicate record created by a handler fails the test.
            return (JObject)JArray.Parse(cloud.QueryClassByFilter("userinfo", Where("user_ID", SyncManage.userID))).Single();
        }

        static string AppPath(params string[] parts)
        {
            // Joins the parts under the executable's folder, where the tests expect the program to
            // read and write these files.
            return Path.Combine(new[] { Application.StartupPath }.Concat(parts).ToArray());
        }

        [Fact]
        public void LoginVerificationIsTurnedOnAndOffOnlyWithAPassword()
        {
            string valid = AppPath("valid.txt");
            cloud.CreateClassInfo("userinfo", new JObject { ["user_ID"] = SyncManage.userID, ["ValidActive"] = "0" }.ToString());
            // With no password stored, the handler shows a form, which is closed at once, and the
            // flag stays 0. The True assertion checks that the form appeared.
            Assert.True(DialogTestEnv.Answer<Form>(f => f.Close(), () => DialogTestEnv.Call(form, "登陆验证ToolStripMenuItem_Click", null, EventArgs.Empty)));
            Assert.Equal("0", (string)UserInfo()["ValidActive"]);

            // Once a password is stored, the same handler toggles: the first call sets ValidActive
            // to 1 and creates valid.txt, and the second sets 0 and removes the file.
            cloud.EditClassByID("userinfo", (string)UserInfo()["id"], "{\"ValidPwd\":\"1234\"}");
            try
            {
                DialogTestEnv.Call(form, "登陆验证ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("1", (string)UserInfo()["ValidActive"]);
                Assert.True(File.Exists(valid));
                DialogTestEnv.Call(form, "登陆验证ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("0", (string)UserInfo()["ValidActive"]);
                Assert.False(File.Exists(valid));
            }
            finally
            {
                File.Delete(valid);
            }
        }

        [Fact]
        public void LoginCheckHandsTheCloudNameToTheProgram()
        {
            string valid = AppPath("valid.txt");
            cloud.CreateClassInfo("userinfo", new JObject { ["user_ID"] = SyncManage.userID, ["name"] = "王五", ["ValidActive"] = "0" }.ToString());
            // valid.txt marks verification as on locally while the cloud record says 0. CheckValid
            // then returns false and copies the cloud name into SyncManage.userName, which is
            // cleared first so the copy can be seen.
            File.WriteAllText(valid, "1");
            try
            {
                using (FrmBindCaldebexUser bind = new FrmBindCaldebexUser(""))
                {
                    // The private user field is set directly to the current user, because the
                    // constructor was given an empty string.
                    typeof(FrmBindCaldebexUser).GetField("user", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(bind, SyncManage.userID);
                    SyncManage.userName = "";
                    Assert.False((bool)DialogTestEnv.Call(bind, "CheckValid"));
                    Assert.Equal("王五", SyncManage.userName);
                }
            }
            finally
            {
                File.Delete(valid);
            }
        }

        [Fact]
        public void SwitchUserPushesLocalChangesThenShowsTheBindingCode()
        {
            CaldebexWorkService.AddWorkData(db, SyncManage.userID, "写周报", "", "");
            // Without a userinfo record, switching shows a plain form and the pending work item
            // isn't pushed, so the sync log stays empty.
            Assert.True(DialogTestEnv.Answer<Form>(f => f.Close(), () => DialogTestEnv.Call(form, "切换用户账号ToolStripMenuItem_Click", null, EventArgs.Empty)));
            Assert.Empty(db.GetDataInfo("select * from DeviceSync_Log"));

            // With the record created and re-read through ReadValidActive, the next switch pushes
            // local changes and then opens the binding dialog.
            cloud.CreateClassInfo("userinfo", new JObject { ["user_ID"] = SyncManage.userID }.ToString());
            DialogTestEnv.Call(form, "ReadValidActive");
            string title = null;
            Assert.True(DialogTestEnv.Answer<FrmBindCaldebexUser>(f => { title = f.Text; f.Close(); },
                () => DialogTestEnv.Call(form, "切换用户账号ToolStripMenuItem_Click", null, EventArgs.Empty)));
            Assert.Equal("切换杰思敏行用户", title);
            Assert.NotEmpty(db.GetDataInfo("select * from DeviceSync_Log"));
        }

        [Fact]
        public void UpdateCheckListsTheFilesOfAnotherVersion()
        {
            // Version 0.97 with CurrentVersion 1 is the baseline for which CheckAppVersion returns
            // an empty string. Last() is used because more than one record may match the filter.
            cloud.CreateClassInfo("AppVerInfo", "{\"CurrentVersion\":\"1\",\"Version\":\"0.97\",\"FileName\":\"\",\"Url\":\"\"}");
            string id = (string)JArray.Parse(cloud.QueryClassByFilter("AppVerInfo", Where("CurrentVersion", "1"))).Last()["id"];
            Directory.CreateDirectory(AppPath("UpdateTool"));
            try
            {
                Assert.Equal("", DialogTestEnv.Call(form, "CheckAppVersion"));
                // Raising the version to 0.98 and listing two files with two URLs makes
                // CheckAppVersion return a name for the list file. Each line joins file i with URL
                // i by "||".
                cloud.EditClassByID("AppVerInfo", id, "{\"Version\":\"0.98\",\"FileName\":\"SolraTro.exe,Jsm.dll\",\"Url\":\"http://a/1,http://a/2\"}");
                string list = AppPath("UpdateTool", DialogTestEnv.Call(form, "CheckAppVersion") + ".txt");
                Assert.Equal(new[] { "SolraTro.exe||http://a/1", "Jsm.dll||http://a/2" }, File.ReadAllLines(list));
            }
            finally
            {
                // Other runs of the program in this folder must not see a newer version.
                cloud.EditClassByID("AppVerInfo", id, "{\"CurrentVersion\":\"0\"}");
                Directory.Delete(AppPath("UpdateTool"), true);
            }
        }

        [Fact]
        public void DeviceIsRegisteredOnceAndContactAvatarsAreDownloaded()
        {
            // Calling NewDevice twice with the same user and device must leave one deviceInfo
            // record, so a repeat call doesn't add a second one.
            DialogTestEnv.Call(form, "NewDevice", SyncManage.userID, "PC-1");
            DialogTestEnv.Call(form, "NewDevice", SyncManage.userID, "PC-1");
            Assert.Single(JArray.Parse(cloud.QueryClassByFilter("deviceInfo", Where("user_ID", SyncManage.userID))));

            Directory.CreateDirectory(dir);
            string image = Path.Combine(dir, "head.jpg");
            // The image is a local file referred to by a file URI, so the download doesn't need
            // the network.
            File.WriteAllText(image, "jpg");
            string[] people = { Guid.NewGuid().ToString(), Guid.NewGuid().ToString() };
            foreach (string person in people)
            {
                db.AddDataInfo("UserContactPersonList", new Dictionary<string, string> { { "GUID", person }, { "ContactPersonID", person }, { "HeadImgUrl", new Uri(image).AbsoluteUri } });
            }
            // A contact with an empty HeadImgUrl must get no picture folder at all.
            db.AddDataInfo("UserContactPersonList", new Dictionary<string, string> { { "GUID", "u9" }, { "ContactPersonID", "u9" }, { "HeadImgUrl", "" } });
            try
            {
                DialogTestEnv.Call(form, "DownLoadUserImg");
                // Each picture is saved as headImg.jpg in a folder named after the contact ID.
                foreach (string person in people) Assert.Equal("jpg", File.ReadAllText(AppPath("CALDEBEXFile", "UserPicture", person, "headImg.jpg")));
                Assert.False(Directory.Exists(AppPath("CALDEBEXFile", "UserPicture", "u9")));
            }
            finally
            {
                foreach (string person in people) Directory.Delete(AppPath("CALDEBEXFile", "UserPicture", person), true);
            }
        }

        [Fact]
        public void MissingProjectDatabasesAreDownloadedAtStart()
        {
            string[] projects = { Guid.NewGuid().ToString(), Guid.NewGuid().ToString() };
            foreach (string project in projects)
            {
                Directory.CreateDirectory(dir);
                // Each project gets its own database on device PC-2, built with the current
                // schema, and commits its data to the server under the current user.
                SqliteDBService projectDB = new SqliteDBService("Data Source=" + Path.Combine(dir, project + ".db") + ";");
                DBVerServive.UpdateDBSchema(projectDB);
                projectDB.DeviceID = "PC-2";
                CaldebexWorkService.AddProject(projectDB, new Dictionary<string, string> { { "ProjectName", "项目" }, { "GUID", project }, { "UserID", SyncManage.userID } });
                new ProjectService(project, projectDB, "PC-2").CommitServer(SyncManage.userID);
            }
            try
            {
                // The server must list both project IDs, in any order, before LoadProjectList
                // looks for them locally.
                Assert.Equal(projects.OrderBy(p => p), SyncManage.GetProjectServer().OrderBy(p => p));
                DialogTestEnv.Call(form, "LoadProjectList");
                // Downloaded databases are stored under JsmsoftDB, in a subfolder named after the
                // first two characters of the project GUID.
                foreach (string project in projects) Assert.True(File.Exists(AppPath("JsmsoftDB", project.Substring(0, 2), project + ".db")));
            }
            finally
            {
                foreach (string project in projects) File.Delete(AppPath("JsmsoftDB", project.Substring(0, 2), project + ".db"));
            }
        }

        [Fact]
        public void TimerSyncsOnEveryThirdTick()
        {
            CaldebexWorkService.AddWorkData(db, SyncManage.userID, "写周报", "", "");
            UcCaldebexWork work = new UcCaldebexWork();
            using (DialogTestEnv.Host(work))
            {
                // The hosted control is put into the form's private ucCaldebexWork field before
                // ticking. After two ticks and half a second the log must still be empty. The
                // third tick starts the sync, which runs off the test thread, so the log is polled
                // for up to ten seconds (100 × 100 ms).
                typeof(FrmMain).GetField("ucCaldebexWork", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, work);
                DialogTestEnv.Call(form, "timer1_Tick", null, EventArgs.Empty);
                DialogTestEnv.Call(form, "timer1_Tick", null, EventArgs.Empty);
                Thread.Sleep(500);
                Assert.Empty(db.GetDataInfo("select * from DeviceSync_Log"));
                DialogTestEnv.Call(form, "timer1_Tick", null, EventArgs.Empty);
                for (int i = 0; i < 100 && db.GetDataInfo("select * from DeviceSync_Log").Count == 0; i++) Thread.Sleep(100);
                Assert.NotEmpty(db.GetDataInfo("select * from DeviceSync_Log"));
            }
        }

        [Fact]
        public void LogOutRemovesTheUserDatabase()
        {
            // GetDBPath may contain backslashes, so they are turned into the platform separator
            // before the file is created.
            string path = SyncManage.GetDBPath().Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            DBVerServive.CreateDB(path);
            // Points the shared service at the new file, so the logout handler works on this
            // database. Once its confirmation form is closed, the file must be gone.
            SyncManage.sqliteDBService = new SqliteDBService("Data Source=" + path + ";");
            UcCaldebexWork work = new UcCaldebexWork();
            using (DialogTestEnv.Host(work))
            {
                Assert.True(DialogTestEnv.Answer<Form>(f => f.Close(), () => DialogTestEnv.Call(work, "注销ToolStripMenuItem_Click", null, EventArgs.Empty)));
            }
            Assert.False(File.Exists(path));
        }
    }
}
