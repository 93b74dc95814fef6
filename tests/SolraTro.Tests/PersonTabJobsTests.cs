/*
 * Drives the contacts tab, UcCaldebexPerson, through its private handlers. Each test uses a fresh
 * user database holding six contact cards, loaded into SyncManage's static contact list before the
 * tab is built. Menu views, groups, tags, the detail panel, the remark name, and the sort and
 * filter drop-down are checked through the names listed and the badge counts. Most steps change
 * the tab's state, so each assertion depends on the calls before it. The last test runs a local
 * sync server, commits another device's rows to it, then presses each tab's sync button and checks
 * what is fetched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.DB;
using SolraTro.Service;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The jobs of the 人员 (contacts) tab, UcCaldebexPerson, driven through its own handlers as a
    /// user's click runs them. Contact cards arrive by sync; here they are written to the user database.
    /// </summary>
    [Collection("SolraTro")]
    public class PersonTabJobsTests
    {
        /// <summary>
        /// The digits after "u" in the id set the phone and the day of CreatedAt. For example, u2
        /// gives phone 138u2 and day 02, so cards are created in id order.
        /// </summary>
        static Dictionary<string, string> Card(SqliteDBService db, string personID, string name, string contactDate, string stick, string isDelete)
        {
            Dictionary<string, string> card = new Dictionary<string, string>
            {
                { "GUID", Guid.NewGuid().ToString() }, { "UserID", "u1" }, { "ContactPersonID", personID },
                { "ContactPersonName", name }, { "PhoneNum", "138" + personID }, { "ContactDate", contactDate },
                { "ContactStickNum", stick }, { "IsDelete", isDelete }, { "CreatedAt", "2024-01-0" + personID.Substring(1) + " 08:00:00" }
            };
            db.AddDataInfo("UserContactPersonList", card);
            return card;
        }

        /// <summary>Five other cards and the user's own: 张三 and 李四 are friends, 王五 a stranger, 赵六 deleted, 孙七 a deleted stranger.</summary>
        static SqliteDBService NewContacts()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Card(db, "u1", "我", "", "0", "0");
            Card(db, "u2", "张三", "2024-03-02 10:00:00", "0", "0");
            Card(db, "u3", "李四", "", "0", "0");
            Card(db, "u4", "王五", "2024-03-03 10:00:00", "1", "0");
            Card(db, "u5", "赵六", "", "0", "1");
            Card(db, "u6", "孙七", "2024-03-04 10:00:00", "1", "1");
            // The tab and SyncManage.GetUserName read this static list, so it is reloaded after
            // the cards are written. The user's own card appears in no view.
            SyncManage.LoadContactPerson(db);
            return db;
        }

        static List<TreeListNode> Rows(ListContentView list)
        {
            return list.Nodes.Cast<TreeListNode>().ToList();
        }

        static List<string> Names(UcCaldebexPerson uc)
        {
            return Rows(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList")).Select(n => n.Text).ToList();
        }

        static TreeListNode ShowMenu(UcCaldebexPerson uc, string text)
        {
            ListContentView menu = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu");
            // Single throws unless exactly one menu node has this text. The node is selected
            // before the handler runs, as a click would leave it.
            menu.SelectedNode = Rows(menu).Single(n => n.Text == text);
            DialogTestEnv.Call(uc, "lstViewWorkMenu_NodeMouseClick", menu, menu.SelectedNode);
            return menu.SelectedNode;
        }

        [Fact]
        public void MenuViewsListTheirContactsAndTheBadgesCountThem()
        {
            NewContacts();
            UcCaldebexPerson uc = new UcCaldebexPerson();
            using (DialogTestEnv.Host(uc))
            {
                // The default view lists the friends not deleted, in creation order.
                Assert.Equal(new[] { "张三", "李四" }, Names(uc));
                // 好友联系人 keeps only friends that have a ContactDate. 所有联系人 takes every non-deleted
                // card with a ContactDate. The deleted card with a date is in no view, not even
                // 回收站.
                var views = new Dictionary<string, string[]>
                {
                    { "好友通讯录", new[] { "张三", "李四" } }, { "好友联系人", new[] { "张三" } }, { "所有联系人", new[] { "张三", "王五" } },
                    { "陌生人", new[] { "王五" } }, { "回收站", new[] { "赵六" } }
                };
                foreach (var view in views)
                {
                    TreeListNode node = ShowMenu(uc, view.Key);
                    Assert.Equal(view.Value, Names(uc));
                    Assert.Equal(view.Value.Length.ToString(), node.SubItems[0].Text);
                }
            }
        }

        [Fact]
        public void GroupAndTagListTheirContacts()
        {
            SqliteDBService db = NewContacts();
            Dictionary<string, string> group = CaldebexWorkService.AddType(db, CaldebexWorkService.PersonTypeTable, "u1", "客户", "");
            Dictionary<string, string> tag = CaldebexWorkService.AddTag(db, CaldebexWorkService.PersonTagTable, "u1", "同事");
            foreach (Dictionary<string, string> card in db.GetDataInfo("select * from UserContactPersonList where ContactPersonID in ('u2','u3','u5')"))
            {
                // Links the cards of u2, u3 and the deleted u5 to the group. The badge of 2 below
                // shows the deleted card isn't counted.
                db.AddDataInfo("UserContactPersonTypeContrast", new Dictionary<string, string> { { "GUID", Guid.NewGuid().ToString() }, { "UserContactPersonListID", card["GUID"] }, { "UserContactPersonTypeID", group["GUID"] } });
            }
            // The tag link holds the contact's person id, u3, not a card GUID.
            db.AddDataInfo("UserPersonTagContrast", new Dictionary<string, string> { { "GUID", Guid.NewGuid().ToString() }, { "UserPersonListID", "u3" }, { "UserPersonTagID", tag["GUID"] } });

            UcCaldebexPerson uc = new UcCaldebexPerson();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                // A click also begins a category drag, which runs until the held mouse button is let go.
                lstType.AllowDrop = false;
                lstType.SelectedNode = DialogTestEnv.NodeWithTag(lstType, group["GUID"]);
                Assert.Equal("2", lstType.SelectedNode.SubItems[0].Text);
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, lstType.SelectedNode);
                Assert.Equal(new[] { "张三", "李四" }, Names(uc));

                JsmPublicControl.TagListView tags = DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag");
                DialogTestEnv.Call(uc, "tagListWorkTag_TagButtonClick", tags.Tags.TagButtons.Single(t => t.Text == "同事"), EventArgs.Empty);
                Assert.Equal(new[] { "李四" }, Names(uc));
            }
        }

        [Fact]
        public void DetailsShowAndAnEditedRemarkNameStaysAfterReload()
        {
            SqliteDBService db = NewContacts();
            // Gives u2's card an Email and a QQ value, which the detail labels then show.
            db.UpdateDataInfo("UserContactPersonList", db.GetDataInfo("UserContactPersonList", "ContactPersonID", "u2")[0]["GUID"], new[] { "Email", "QQ" }, new[] { "zs@example.com", "10002" });
            UcCaldebexPerson uc = new UcCaldebexPerson();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView list = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
                TextBox txtRemark = DialogTestEnv.Field<TextBox>(uc, "txtPersonRemarkName");
                // The first node is u2's card, since the default view lists it first.
                list.SelectedNode = list.Nodes[0];
                DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", list, list.SelectedNode);
                Assert.Equal("张三", DialogTestEnv.Field<Label>(uc, "lblPersonName").Text);
                Assert.Equal("138u2", DialogTestEnv.Field<Label>(uc, "lblPersonPhone").Text);
                Assert.Equal("zs@example.com", DialogTestEnv.Field<Label>(uc, "lblPersonEmail").Text);
                // With no remark stored, the box holds the prompt text 修改备注名.
                Assert.Equal("修改备注名", txtRemark.Text);

                // An empty remark is stored, the shown name stays.
                DialogTestEnv.Call(uc, "txtPersonRemarkName_Enter", null, EventArgs.Empty);
                DialogTestEnv.Call(uc, "txtPersonRemarkName_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal("张三", list.Nodes[0].Text);
                txtRemark.Text = "老张";
                DialogTestEnv.Call(uc, "txtPersonRemarkName_KeyDown", null, new KeyEventArgs(Keys.Enter));
                // The remark is stored in the card's RemarkName and replaces the name on the list
                // node.
                Assert.Equal("老张", db.GetDataInfo("UserContactPersonList", "ContactPersonID", "u2")[0]["RemarkName"]);
                Assert.Equal("老张", list.Nodes[0].Text);

                // The other tabs take names from SyncManage, and so does the list once reloaded.
                Assert.Equal("老张", SyncManage.GetUserName("u2"));
                // Reloading the view rebuilds the list from SyncManage, so the remark shows again.
                ShowMenu(uc, "好友通讯录");
                Assert.Equal(new[] { "老张", "李四" }, Names(uc));
            }
        }

        [Fact]
        public void GroupsAndTagsAreAddedRenamedMovedAndDeleted()
        {
            SqliteDBService db = NewContacts();
            CaldebexWorkService.AddType(db, CaldebexWorkService.PersonTypeTable, "u1", "客户", "");
            UcCaldebexPerson uc = new UcCaldebexPerson();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                TreeListNode create = DialogTestEnv.NodeWithTag(lstType, "Create");
                lstType.SelectedNode = create;
                Assert.True(DialogTestEnv.Answer<FrmAddType>(f => { f.Title = "供应商"; f.DialogResult = DialogResult.OK; },
                    () => DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, create)));
                // The new group goes after the existing one and before the add entry.
                Assert.Equal(new[] { "客户", "供应商", "添加分类" }, Rows(lstType).Select(n => n.Text));
                // The counts refresh of 同步 reaches the new group too.
                uc.UpdateRelateNum();

                // Moving the second group up makes it first. The rename is then stored through
                // NodeEdited.
                TreeListNode added = Rows(lstType)[1];
                lstType.SelectedNode = added;
                DialogTestEnv.Call(uc, "上移ToolStripMenuItem_Click", null, EventArgs.Empty);
                added.Text = "伙伴";
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeEdited", lstType, added);
                Assert.Equal(new[] { "伙伴", "客户" }, CaldebexWorkService.GetSortType(db, CaldebexWorkService.PersonTypeTable).Select(t => t["TypeName"]));
                lstType.SelectedNode = added;
                // Delete acts on the selected node, so the node is selected again just before.
                DialogTestEnv.Call(uc, "删除分类ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "客户" }, db.GetDataInfo("select * from UserContactPersonType").Select(t => t["TypeName"]));

                JsmPublicControl.TagListView tags = DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag");
                // The same name is entered twice; only one tag row results.
                foreach (string name in new[] { "同事", "同事" })
                {
                    DialogTestEnv.Answer<FrmAddTag>(f => { f.Title = name; f.DialogResult = DialogResult.OK; },
                        () => DialogTestEnv.Call(uc, "tagListWorkTag_TagAddClick", null, EventArgs.Empty), 1);
                }
                Assert.Single(db.GetDataInfo("UserPersonTag", "TagName", "同事"));
                // The delete handler asks for confirmation in a Form. Yes removes the row and the
                // button from the tag list.
                DialogTestEnv.Answer<Form>(f => f.DialogResult = DialogResult.Yes,
                    () => DialogTestEnv.Call(uc, "tagListWorkTag_TagDeleteClick", tags.Tags.TagButtons.Single(), EventArgs.Empty));
                Assert.Empty(db.GetDataInfo("select * from UserPersonTag"));
                Assert.Empty(tags.Tags.TagButtons);
            }
        }

        [Fact]
        public void SortAndFilterTheContactList()
        {
            SqliteDBService db = NewContacts();
            Dictionary<string, string> group = CaldebexWorkService.AddType(db, CaldebexWorkService.PersonTypeTable, "u1", "客户", "");
            db.AddDataInfo("UserContactPersonTypeContrast", new Dictionary<string, string> { { "GUID", Guid.NewGuid().ToString() }, { "UserContactPersonListID", db.GetDataInfo("UserContactPersonList", "ContactPersonID", "u3")[0]["GUID"] }, { "UserContactPersonTypeID", group["GUID"] } });
            Card(db, "u7", "张小明", "2024-03-01 10:00:00", "0", "0");
            SyncManage.LoadContactPerson(db);
            UcCaldebexPerson uc = new UcCaldebexPerson();
            using (DialogTestEnv.Host(uc))
            {
                // What UcSort hands back when the user picks in the drop-down.
                Assert.Equal(new[] { "张三", "李四", "张小明" }, Names(uc));
                DialogTestEnv.Call(uc, "dpListSort_ShowDropDwonChanged", null, EventArgs.Empty);
                // The recent-date sort puts 张三 first, whose ContactDate is later than 张小明's. 李四
                // has no date and comes last.
                DialogTestEnv.Call(uc, "SelectSortType", "sortRecentDate", "");
                Assert.Equal(new[] { "张三", "张小明", "李四" }, Names(uc));
                // The descending flag reverses that order.
                DialogTestEnv.Call(uc, "SelectSortDesc", "sortDesc", "0");
                Assert.Equal(new[] { "李四", "张小明", "张三" }, Names(uc));
                // The name filter keeps the two names containing 张, still in descending order.
                DialogTestEnv.Call(uc, "SelectFilterKey", "张", "张");
                Assert.Equal(new[] { "张小明", "张三" }, Names(uc));
                DialogTestEnv.Call(uc, "SelectFilterKey", "", "");
                // With the name filter cleared, filterTypeExist keeps only the contact in a group,
                // 李四.
                DialogTestEnv.Call(uc, "SelectFilterType", "filterTypeExist", "filterTypeExist");
                Assert.Equal(new[] { "李四" }, Names(uc));
                // 返回 puts back the rules the drop-down opened with.
                DialogTestEnv.Call(uc, "SelectBack", "", "");
                // The result is the creation order reversed with no filter applied.
                Assert.Equal(new[] { "张小明", "李四", "张三" }, Names(uc));
            }
        }
        [Fact]
        public void SyncButtonsOfContactsMessagesAndArticlesFetchWhatAnotherDeviceCommitted()
        {
            // One temp folder holds the server's data and the other device's database.
            string dir = Path.Combine(Path.GetTempPath(), "tabsync-" + Guid.NewGuid().ToString("N"));
            // The server runs in this process. finally stops it even when an assertion fails.
            global::SyncServer.SyncServer server = new global::SyncServer.SyncServer(AjaxServer.ServerUrl("http://sync.example/"), Path.Combine(dir, "server"));
            server.Start();
            try
            {
                SqliteDBService db = DialogTestEnv.NewUserDB();
                UcCaldebexPerson ucPerson = new UcCaldebexPerson();
                UcCaldebexMessage ucMessage = new UcCaldebexMessage();
                UcCaldebexArticle ucArticle = new UcCaldebexArticle();
                // Each tab is hosted before the other device commits, so the tabs start empty and
                // only sync can fill them.
                List<Form> hosts = new List<Control> { ucPerson, ucMessage, ucArticle }.Select(DialogTestEnv.Host).ToList();

                SqliteDBService other = new SqliteDBService("Data Source=" + Path.Combine(dir, "other.db") + ";");
                // The other device's database gets the current schema through CheckDBVersion.
                new DBVerServive().CheckDBVersion(other);
                // A contact the user's list does not know yet, with a new group and tag of each tab.
                Card(other, "u3", "李四", "", "0", "0");
                other.AddDataInfo("UserMessageList", new Dictionary<string, string> { { "GUID", Guid.NewGuid().ToString() }, { "UserID", "u3" }, { "Title", "你好" }, { "Content", "" }, { "Type", "" }, { "CreatedAt", "2024-03-05 09:00:00" } });
                CaldebexWorkService.AddType(other, CaldebexWorkService.PersonTypeTable, "u1", "客户", "");
                CaldebexWorkService.AddTag(other, CaldebexWorkService.PersonTagTable, "u1", "同事");
                CaldebexWorkService.AddType(other, CaldebexWorkService.MessageTypeTable, "u1", "通知", "");
                CaldebexWorkService.AddTag(other, CaldebexWorkService.MessageTagTable, "u1", "重要");
                CaldebexWorkService.AddArticleData(other, "u1", "http://127.0.0.1/a.html", "周报", "2024-03-05");
                // The commit goes out as PC-A. The static device id is then switched to PC-B, so
                // the tabs' sync fetches those changes as coming from another device.
                SyncManage.deviceID = "PC-A";
                SyncManage.CommitServer(other);
                SyncManage.deviceID = "PC-B";

                foreach (Control uc in new Control[] { ucPerson, ucMessage, ucArticle })
                {
                    // Each sync button opens a dialog, answered OK. Afterwards the first menu node
                    // counts the one fetched contact, message or article.
                    Assert.True(DialogTestEnv.Answer<Form>(f => f.DialogResult = DialogResult.OK,
                        () => DialogTestEnv.Click(DialogTestEnv.Field<Control>(uc, "btnSync"))));
                    Assert.Equal("1", Rows(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu"))[0].SubItems[0].Text);
                }
                Assert.Equal(new[] { "李四" }, Names(ucPerson));
                foreach (Control uc in new Control[] { ucPerson, ucMessage })
                {
                    // Two nodes, the fetched group and the add entry, plus one tag button on each
                    // tab.
                    Assert.Equal(2, DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType").Nodes.Count);
                    Assert.Single(DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag").Tags.TagButtons);
                }
                Assert.Equal(new[] { "你好" }, DialogTestEnv.Field<Control>(ucMessage, "msgViewWorkLog").Controls.Cast<Control>().Where(c => !(c is ScrollBar)).Select(c => c.Text));
                // Closes the hosting forms before the server is stopped in finally.
                hosts.ForEach(h => h.Close());
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
