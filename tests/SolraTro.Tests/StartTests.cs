/*
 * Runs the program's start paths against a fresh account for each test. The constructor builds a
 * database with the current schema at the path SyncManage gives for a new GUID user ID, and
 * Dispose removes it together with valid.txt. AddUserInfo writes the account's userinfo record,
 * which the login check and FrmMain's start thread read. Tests show FrmBindCaldebexUser, create
 * FrmMain directly or invoke the assembly's entry point on a background thread, and each one that
 * opens FrmMain waits for its start thread before the database is deleted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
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
    /// The program's start as Program.Main runs it: FrmBindCaldebexUser finds the bound account's database in
    /// JSMXDB, shows the splash and opens FrmMain on the 事务 tab; the five tabs; the PC log-in check (FrmValid);
    /// the end of the program after 退出 and after an update.
    /// </summary>
    [Collection("SolraTro")]
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own user ID, database
        /// file and userinfo record.
        /// </summary>
        readonly string userID = Guid.NewGuid().ToString();
        readonly string dbPath;
        /// <summary>
        /// The login test writes this file beside the program; Dispose deletes it after every test.
        /// </summary>
        readonly string validPath = Path.Combine(Application.StartupPath, "valid.txt");

        public StartTests()
        {
            // The bound account's database, made from the schema as the sync server makes it.
            dbPath = SyncManage.GetDBPath(userID).Replace('\\', Path.DirectorySeparatorChar);
            // The account's folder may not exist yet, and SQLite cannot create a file in a missing
            // directory.
            Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
            SqliteDBService db = new SqliteDBService("Data Source=" + dbPath + ";");
            DBVerServive.UpdateDBSchema(db);
            db.CloseConn();
            // Clearing the shared static leaves SyncManage with no open database, so the start
            // code under test has to open the account's database itself.
            SyncManage.sqliteDBService = null;
        }

        public void Dispose()
        {
            // The connection is read before NewUserDB replaces it, so the one closed here is the
            // account's; it must be closed before File.Delete can remove the file.
            SqliteDBService db = SyncManage.sqliteDBService;
            DialogTestEnv.NewUserDB(); // what a start thread still running reads instead of the database deleted here
            if (db != null) db.CloseConn();
            File.Delete(dbPath);
            File.Delete(validPath);
        }

        void AddUserInfo(string validActive)
        {
            // ValidPwd is abc123, the password the login test enters as the right one; ValidActive
            // is set to 1 only in that test.
            new APICloudManage.APICloudHelper().CreateClassInfo("userinfo", new JObject
            {
                ["user_ID"] = userID, ["phone"] = "13800000000", ["ValidActive"] = validActive, ["ValidPwd"] = "abc123"
            }.ToString());
        }

        /// <summary>
        /// FrmMain's start thread (version check, device, avatars) reads the user database and ends by reading
        /// the account's userinfo record: wait for it before the database goes away.
        /// </summary>
        static void WaitForStartThread(FrmMain main)
        {
            // Polls the private id field up to 100 times at 50 ms, about 5 s, until it is
            // non-empty; the extra 100 ms lets the thread finish its last read before FrmMain is
            // disposed.
            for (int i = 0; i < 100 && DialogTestEnv.Field<string>(main, "id") == ""; i++) Thread.Sleep(50);
            Thread.Sleep(100);
            main.Dispose();
        }

        [Fact]
        public void StartWithBoundAccountShowsSplashAndOpensMainOnWorkTab()
        {
            AddUserInfo("0");
            FrmMain opened = null;
            Control shown = null;
            // Answer catches FrmMain as it opens, records the form and the first control in
            // panelMain, then closes it.
            Assert.True(DialogTestEnv.Answer<FrmMain>(main =>
            {
                opened = main;
                shown = DialogTestEnv.Field<Panel>(main, "panelMain").Controls[0];
                main.Close();
            }, () =>
            {
                using (FrmBindCaldebexUser form = new FrmBindCaldebexUser(userID)) form.Show();
            }));
            WaitForStartThread(opened);
            Assert.Equal(userID, SyncManage.userID);
            // _fi is the splash: after start it keeps its loading text and is hidden.
            Assert.Equal("加载数据中... ...", opened._fi.labelText.Text);
            Assert.False(opened._fi.Visible);
            Assert.IsType<UcCaldebexWork>(shown);
            Assert.NotNull(SyncManage.sqliteDBService);
        }

        [Fact]
        public void EachTabOpens()
        {
            AddUserInfo("0");
            SyncManage.userID = userID;
            FrmMain main = new FrmMain();
            try
            {
                main.Show();
                Panel panelMain = DialogTestEnv.Field<Panel>(main, "panelMain");
                // Each switch handler is called through reflection, and DoEvents processes pending
                // messages so that the new tab control is in panelMain before it is checked.
                foreach (string tab in new[] { "Work", "Person", "Message", "Article", "Project" })
                {
                    DialogTestEnv.Call(main, "btnSwitch" + tab + "_Click", null, EventArgs.Empty);
                    Application.DoEvents();
                    Assert.Equal("UcCaldebex" + tab, panelMain.Controls[0].GetType().Name);
                    Assert.True(panelMain.Controls[0].Visible);
                }
            }
            finally
            {
                // This is in finally, so FrmMain is disposed after its start thread even when a
                // tab fails.
                WaitForStartThread(main);
            }
        }

        [Fact]
        public void EachTabShowsTheAccountsAvatar()
        {
            // Only a user database is needed here; the tabs load the avatar from the account's
            // picture folder.
            DialogTestEnv.NewUserDB();
            SyncManage.userID = userID;
            string avatar = Path.Combine(Application.StartupPath, "CALDEBEXFile", "UserPicture", userID, "headImg.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(avatar));
            // A 30×20 image lets the size check tell this file from any other image on the button.
            using (Bitmap image = new Bitmap(30, 20)) image.Save(avatar, ImageFormat.Jpeg);
            try
            {
                foreach (UserControl tab in new UserControl[] { new UcCaldebexWork(), new UcCaldebexProject(), new UcCaldebexPerson(), new UcCaldebexMessage(), new UcCaldebexArticle() })
                {
                    // Each tab is hosted and disposed in turn, and its btnUserInfo image must have
                    // the saved file's size.
                    using (DialogTestEnv.Host(tab)) Assert.Equal(new Size(30, 20), DialogTestEnv.Field<JsmPublicControl.JsmButton>(tab, "btnUserInfo").Image.Size);
                }
            }
            finally
            {
                // The account's picture folder is removed with its contents.
                Directory.Delete(Path.GetDirectoryName(avatar), true);
            }
        }

        /// <summary>
        /// Program.Main as the program runs it, on a thread of its own, so that a program that never ends fails the test.
        /// </summary>
        Thread StartProgram()
        {
            // The entry point gets the user ID as its only argument; IsBackground keeps a program
            // that never ends from holding the test process open.
            Thread program = new Thread(() => typeof(FrmMain).Assembly.EntryPoint.Invoke(null, new object[] { new[] { userID } })) { IsBackground = true };
            program.Start();
            return program;
        }

        [Fact]
        public void ExitFromTheUserMenuEndsTheProgram()
        {
            AddUserInfo("0");
            Thread program = StartProgram();
            FrmMain main = null;
            // Polls up to 200 times at 50 ms, about 10 s, for FrmMain; if none appears, main stays
            // null and BeginInvoke throws, failing the test.
            for (int i = 0; i < 200 && (main = Application.OpenForms.OfType<FrmMain>().FirstOrDefault()) == null; i++) Thread.Sleep(50);
            // BeginInvoke runs the menu handler on the program's own UI thread, where FrmMain was
            // created.
            main.BeginInvoke((MethodInvoker)delegate
            {
                DialogTestEnv.Call(DialogTestEnv.Field<UcCaldebexWork>(main, "ucCaldebexWork"), "退出ToolStripMenuItem_Click", null, EventArgs.Empty);
            });
            // The result is kept and asserted only after WaitForStartThread, so FrmMain is
            // disposed even when the program did not end within 20 s.
            bool ended = program.Join(20000);
            WaitForStartThread(main);
            Assert.True(ended);
        }

        [Fact]
        public void UpdateStartsTheUpdaterAndEndsTheProgram()
        {
            AddUserInfo("0");
            // The updater as the build puts it beside the program.
            string tool = Path.Combine(Application.StartupPath, "UpdateTool");
            Directory.CreateDirectory(tool);
            // UpdateVer.exe is copied from the UpdateTool folder beside the tested assembly's
            // location.
            File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(FrmMain).Assembly.CodeBase).LocalPath), "UpdateTool", "UpdateVer.exe"), Path.Combine(tool, "UpdateVer.exe"));
            APICloudManage.APICloudHelper cloud = new APICloudManage.APICloudHelper();
            string served = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(served, "0.98");
            // Publishes version 0.98 as current, with a file URL to the served text, so the
            // program finds an update at start.
            cloud.CreateClassInfo("AppVerInfo", new JObject { ["CurrentVersion"] = "1", ["Version"] = "0.98", ["FileName"] = "update-test.txt", ["Url"] = new Uri(served).AbsoluteUri }.ToString());
            // The id of the last matching record is kept so that finally can retire it.
            string id = (string)JArray.Parse(cloud.QueryClassByFilter("AppVerInfo", "{\"where\":{\"and\":[{\"CurrentVersion\":\"1\"}]}}")).Last()["id"];
            string updated = Path.Combine(Application.StartupPath, "update-test.txt");
            try
            {
                bool ended = StartProgram().Join(20000);
                // The updater runs apart from the program, so update-test.txt may appear after
                // Main returns; polls up to about 10 s.
                for (int i = 0; i < 200 && !File.Exists(updated); i++) Thread.Sleep(50);
                Assert.True(ended);
                Assert.Equal("0.98", File.ReadAllText(updated));
            }
            finally
            {
                // Other runs of the program must not see a newer version.
                cloud.EditClassByID("AppVerInfo", id, "{\"CurrentVersion\":\"0\"}");
                // The copied updater folder is removed with its contents.
                Directory.Delete(tool, true);
                File.Delete(updated);
                File.Delete(served);
            }
        }

        [Fact]
        public void LoginCheckRefusesWrongPasswordAndLetsTheRightOneIn()
        {
            AddUserInfo("1");
            // valid.txt set to 1 together with ValidActive 1 is expected to make the start ask for
            // the password in FrmValid.
            File.WriteAllText(validPath, "1");
            string refused = null;
            bool openedOnWrong = true;
            FrmMain opened = null;
            System.Windows.Forms.Timer seen = new System.Windows.Forms.Timer { Interval = 20 };
            // A WinForms timer on the test thread records the first FrmMain every 20 ms, so a
            // FrmMain opened after the wrong password is seen.
            seen.Tick += delegate { opened = opened ?? Application.OpenForms.OfType<FrmMain>().FirstOrDefault(); };
            seen.Start();
            bool asked = DialogTestEnv.Answer<FrmValid>(valid =>
            {
                DialogTestEnv.Find<TextBox>(valid, "txtPwd").Text = "abc";
                DialogTestEnv.Click(DialogTestEnv.Find<Button>(valid, "btnOK"));
                refused = DialogTestEnv.Find<Label>(valid, "lblInfo").Text;
                // True if the wrong password closed FrmValid or opened FrmMain.
                openedOnWrong = !valid.Visible || opened != null;
                // The right password opens FrmMain (closed by Answer as the one box expected after FrmValid).
                DialogTestEnv.Find<TextBox>(valid, "txtPwd").Text = "abc123";
                DialogTestEnv.Click(DialogTestEnv.Find<Button>(valid, "btnOK"));
            }, () =>
            {
                using (FrmBindCaldebexUser form = new FrmBindCaldebexUser(userID)) form.Show();
            }, 1);
            // The timer is stopped before waiting, so it no longer looks at the open forms.
            seen.Dispose();
            // FrmMain is waited for only if it opened; otherwise the NotNull assertion reports it.
            if (opened != null) WaitForStartThread(opened);
            Assert.True(asked);
            Assert.NotNull(opened);
            Assert.Equal("密码错误，请重新输入！", refused);
            Assert.False(openedOnWrong);
        }
    }
}
