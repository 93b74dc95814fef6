/*
 * Drives the messages tab, UcCaldebexMessage, through its private event handlers, reached by name
 * through DialogTestEnv, on a fresh user database in each test. Rows are written before the tab is
 * built, so what it loads on hosting is checked first. Helpers write message rows and category or
 * tag link rows, read the timeline's bubble controls, and select a menu node before calling its
 * click handler. Assertions compare bubble titles in order, and the count in each node's first
 * sub-item. Dialogs the handlers open are answered through DialogTestEnv.Answer with the values a
 * user would give.
 */
using System;
using System.Collections.Generic;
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
    /// The jobs of the 消息 (messages) tab, UcCaldebexMessage: the timeline views, by day, category and
    /// tag, the linked work item, and the categories and tags, driven through the tab's own handlers.
    /// </summary>
    [Collection("SolraTro")]
    public class MessageTabJobsTests
    {
        /// <summary>
        /// Same format as the date part of CreatedAt, so today plus a time lands in the today view.
        /// </summary>
        static readonly string today = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// Optional named parameters let each call set only the field a view filters on. The other
        /// fields get defaults, and CreatedAt decides the timeline order.
        /// </summary>
        static Dictionary<string, string> Message(SqliteDBService db, string title, string createdAt, string isDelete = "0", string isFavorite = "", string type = "", string relateGUID = "")
        {
            Dictionary<string, string> message = new Dictionary<string, string>
            {
                { "GUID", Guid.NewGuid().ToString() }, { "UserID", "u2" }, { "Title", title }, { "Content", "" }, { "Type", type },
                { "RelateGUID", relateGUID }, { "IsDelete", isDelete }, { "IsFavorite", isFavorite }, { "CreatedAt", createdAt }
            };
            db.AddDataInfo("UserMessageList", message);
            return message;
        }

        /// <summary>
        /// Writes one link row: the message GUID goes in UserMessageListID, and the category or tag
        /// GUID goes in the named field.
        /// </summary>
        static void Link(SqliteDBService db, string table, string message, string field, string guid)
        {
            db.AddDataInfo(table, new Dictionary<string, string> { { "GUID", Guid.NewGuid().ToString() }, { "UserMessageListID", message }, { field, guid } });
        }

        static List<Control> Bubbles(UcCaldebexMessage uc)
        {
            // The timeline's child controls are the bubbles plus a scroll bar, which is skipped.
            // The order of Controls is the order the tests assert.
            return DialogTestEnv.Field<Control>(uc, "msgViewWorkLog").Controls.Cast<Control>().Where(c => !(c is ScrollBar)).ToList();
        }

        static List<string> Titles(UcCaldebexMessage uc)
        {
            return Bubbles(uc).Select(c => c.Text).ToList();
        }

        static TreeListNode ShowMenu(UcCaldebexMessage uc, string text)
        {
            ListContentView menu = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu");
            // Single throws unless exactly one menu node has this text. The node is selected
            // before the handler runs, as a real click would leave it.
            menu.SelectedNode = menu.Nodes.Cast<TreeListNode>().Single(n => n.Text == text);
            DialogTestEnv.Call(uc, "lstViewWorkMenu_NodeMouseClick", menu, menu.SelectedNode);
            return menu.SelectedNode;
        }

        [Fact]
        public void TimelineViewsListTheirMessagesAndTheBadgesCountThem()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            // A work item another user sent, as sync brings it.
            Dictionary<string, string> sent = new Dictionary<string, string> { { "GUID", Guid.NewGuid().ToString() }, { "UserID", "u2" }, { "WorkContent", "对方派来的" }, { "FromID", "u2" }, { "ReceiveState", "下发" } };
            db.AddDataInfo("UserWorkList", sent);
            Message(db, "旧消息", "2024-03-05 09:00:00", isFavorite: "1");
            Message(db, "任务", "2024-03-05 09:10:00", type: "Thing", relateGUID: sent["GUID"]);
            Message(db, "今天", today + " 08:00:00");
            // Marked deleted, so only the 回收站 view lists it.
            Message(db, "删掉的", today + " 08:30:00", isDelete: "1");

            UcCaldebexMessage uc = new UcCaldebexMessage();
            using (DialogTestEnv.Host(uc))
            {
                // On first show the tab lists every message not deleted, ordered by CreatedAt with
                // the oldest first.
                Assert.Equal(new[] { "旧消息", "任务", "今天" }, Titles(uc));
                var views = new Dictionary<string, string[]>
                {
                    { "未读消息", new[] { "任务" } }, { "今天的消息", new[] { "今天" } }, { "收藏的消息", new[] { "旧消息" } },
                    { "回收站", new[] { "删掉的" } }, { "所有消息", new[] { "旧消息", "任务", "今天" } }
                };
                // For each menu view, the listed titles must match and the node's badge must equal
                // the number listed.
                foreach (var view in views)
                {
                    TreeListNode node = ShowMenu(uc, view.Key);
                    Assert.Equal(view.Value, Titles(uc));
                    Assert.Equal(view.Value.Length.ToString(), node.SubItems[0].Text);
                }
            }
        }

        [Fact]
        public void MessagesByDayCategoryAndTag()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> type = CaldebexWorkService.AddType(db, CaldebexWorkService.MessageTypeTable, "u1", "客户", "");
            Dictionary<string, string> tag = CaldebexWorkService.AddTag(db, CaldebexWorkService.MessageTagTable, "u1", "重要");
            Dictionary<string, string> a = Message(db, "报价", "2024-03-05 09:00:00");
            Dictionary<string, string> b = Message(db, "回访", "2024-03-05 15:00:00");
            Message(db, "其他", "2024-03-06 09:00:00");
            Link(db, "UserMessageTypeContrast", a["GUID"], "UserMessageTypeID", type["GUID"]);
            Link(db, "UserMessageTypeContrast", b["GUID"], "UserMessageTypeID", type["GUID"]);
            Link(db, "UserMessageTagContrast", b["GUID"], "UserMessageTagID", tag["GUID"]);

            UcCaldebexMessage uc = new UcCaldebexMessage();
            using (DialogTestEnv.Host(uc))
            {
                // Setting the week picker's date reloads the timeline for that day, where two
                // messages were written.
                DialogTestEnv.Field<JsmDateTimePicker.DatePickerView>(uc, "dtWeekWorkType").Value = new DateTime(2024, 3, 5);
                Assert.Equal(new[] { "报价", "回访" }, Titles(uc));
                // The date view's own picker does the same for the next day, which holds one
                // message.
                DialogTestEnv.Field<UcDateTimeView>(uc, "ucDtSelectDateType").dtViewSelect.Value = new DateTime(2024, 3, 6);
                Assert.Equal(new[] { "其他" }, Titles(uc));

                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                // A click also begins a category drag, which runs until the held mouse button is let go.
                lstType.AllowDrop = false;
                // The category node is found by its Tag, the category GUID. Its badge counts the
                // two linked messages.
                lstType.SelectedNode = DialogTestEnv.NodeWithTag(lstType, type["GUID"]);
                Assert.Equal("2", lstType.SelectedNode.SubItems[0].Text);
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, lstType.SelectedNode);
                Assert.Equal(new[] { "报价", "回访" }, Titles(uc));

                JsmPublicControl.TagListView tags = DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag");
                // Clicking the single tag button lists only the message linked to that tag.
                DialogTestEnv.Call(uc, "tagListWorkTag_TagButtonClick", tags.Tags.TagButtons.Single(), EventArgs.Empty);
                Assert.Equal(new[] { "回访" }, Titles(uc));
            }
        }

        [Fact]
        public void ClickingAMessageOpensItsWorkItemWhichNamesTheReceiver()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            // Puts a name for u3 into the static person map before the item is released.
            SyncManage.dcPerson.Add("u3", "李四");
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            // ReleaseWork sends the item to other users, and the Thing message below relates to
            // it.
            CaldebexWorkService.ReleaseWork(db, work["GUID"], "u2", "u3", "", "");
            Dictionary<string, string> other = CaldebexWorkService.AddWorkData(db, "u1", "订机票", "", "");
            Message(db, "派出", "2024-03-05 09:00:00", type: "Thing", relateGUID: work["GUID"]);
            Message(db, "评论", "2024-03-05 09:05:00", type: "Comment", relateGUID: other["GUID"]);
            Message(db, "通知", "2024-03-05 09:10:00");

            UcCaldebexMessage uc = new UcCaldebexMessage();
            using (DialogTestEnv.Host(uc))
            {
                ShowMenu(uc, "所有消息");
                Control bubble = Bubbles(uc).Single(c => c.Text == "派出");
                // The bubble is known here only as Control, so its Node property is read by
                // reflection.
                JsmMsgBox.MessageNode node = (JsmMsgBox.MessageNode)bubble.GetType().GetProperty("Node").GetValue(bubble);
                Assert.Equal("写周报", node.ContextMessage.Text);
                // The bubble shows the work item's content as its text, and a description that
                // names the receiver.
                Assert.Contains("To 张三", node.ContextMessage.Descriotion);

                Panel panelWorkInfo = DialogTestEnv.Field<Panel>(uc, "panelWorkInfo");
                UcWorkEdit edit = DialogTestEnv.Field<UcWorkEdit>(uc, "ucWorkEdit");
                // Clicking a Thing bubble puts the editor into panelWorkInfo and loads the related
                // item into its workData.
                DialogTestEnv.Click(bubble);
                Assert.Contains(edit, panelWorkInfo.Controls.Cast<Control>());
                Assert.Equal(work["GUID"], DialogTestEnv.Field<Dictionary<string, string>>(edit, "workData")["GUID"]);
                // A Comment message opens its related work item in the same editor.
                DialogTestEnv.Click(Bubbles(uc).Single(c => c.Text == "评论"));
                Assert.Equal(other["GUID"], DialogTestEnv.Field<Dictionary<string, string>>(edit, "workData")["GUID"]);
                // A message with no work item closes the editor.
                DialogTestEnv.Click(Bubbles(uc).Single(c => c.Text == "通知"));
                Assert.DoesNotContain(edit, panelWorkInfo.Controls.Cast<Control>());
            }
        }

        [Fact]
        public void AnEditOfTheWorkItemShowsInTheTimelineAndTheCounts()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            UcCaldebexMessage uc = new UcCaldebexMessage();
            using (DialogTestEnv.Host(uc))
            {
                // AddWorkData also writes a message, so exactly one bubble exists, and clicking it
                // opens that item.
                DialogTestEnv.Click(Bubbles(uc).Single());
                UcWorkEdit edit = DialogTestEnv.Field<UcWorkEdit>(uc, "ucWorkEdit");
                DialogTestEnv.Field<TextBox>(edit, "txtWorkListTitle").Text = "写月报";
                // Return in the title box saves the new content. That writes a second message,
                // which shows in the timeline and raises the first menu node's count to 2.
                DialogTestEnv.Call(edit, "txtWorkListTitle_KeyDown", null, new KeyEventArgs(Keys.Return));

                Assert.Equal(new[] { "创建了事务", "修改了事务内容" }, Titles(uc));
                Assert.Equal("2", DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu").Nodes[0].SubItems[0].Text);
                // The item stays in the editor.
                Assert.Contains(edit, DialogTestEnv.Field<Panel>(uc, "panelWorkInfo").Controls.Cast<Control>());
            }
        }

        [Fact]
        public void CategoriesAndTagsAreAddedRenamedMovedAndDeleted()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            CaldebexWorkService.AddType(db, CaldebexWorkService.MessageTypeTable, "u1", "客户", "");
            UcCaldebexMessage uc = new UcCaldebexMessage();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                // The node tagged Create is the add-category entry. Its click opens FrmAddType,
                // answered here with a title and OK.
                TreeListNode create = DialogTestEnv.NodeWithTag(lstType, "Create");
                lstType.SelectedNode = create;
                Assert.True(DialogTestEnv.Answer<FrmAddType>(f => { f.Title = "供应商"; f.DialogResult = DialogResult.OK; },
                    () => DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, create)));
                // Coming back to the tab refreshes the counts (FrmMain.btnSwitchMessage_Click).
                uc.UpdateRelateNum();

                // The new category comes after the existing one, so moving it up makes it first.
                TreeListNode added = lstType.Nodes[1];
                lstType.SelectedNode = added;
                DialogTestEnv.Call(uc, "上移ToolStripMenuItem_Click", null, EventArgs.Empty);
                added.Text = "伙伴";
                // A rename is the node's new Text followed by NodeEdited. The stored sort order
                // then shows both the move and the new name.
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeEdited", lstType, added);
                Assert.Equal(new[] { "伙伴", "客户" }, CaldebexWorkService.GetSortType(db, CaldebexWorkService.MessageTypeTable).Select(t => t["TypeName"]));
                lstType.SelectedNode = added;
                // Delete acts on the selected node, so the node is selected again first.
                DialogTestEnv.Call(uc, "删除分类ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "客户" }, db.GetDataInfo("select * from UserMessageType").Select(t => t["TypeName"]));

                JsmPublicControl.TagListView tags = DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag");
                // The same name is entered twice, and the check below shows only one tag row
                // results.
                foreach (string name in new[] { "重要", "重要" })
                {
                    DialogTestEnv.Answer<FrmAddTag>(f => { f.Title = name; f.DialogResult = DialogResult.OK; },
                        () => DialogTestEnv.Call(uc, "tagListWorkTag_TagAddClick", null, EventArgs.Empty), 1);
                }
                Assert.Single(db.GetDataInfo("UserMessageTag", "TagName", "重要"));
                // Deleting asks for confirmation in a Form. Answering Yes removes the tag row.
                DialogTestEnv.Answer<Form>(f => f.DialogResult = DialogResult.Yes,
                    () => DialogTestEnv.Call(uc, "tagListWorkTag_TagDeleteClick", tags.Tags.TagButtons.Single(), EventArgs.Empty));
                Assert.Empty(db.GetDataInfo("select * from UserMessageTag"));
            }
        }
    }
}
