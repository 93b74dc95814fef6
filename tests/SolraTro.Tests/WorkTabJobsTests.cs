/*
 * Drives the 事务 tab (UcCaldebexWork and its editor UcWorkEdit). Each test calls
 * DialogTestEnv.NewUserDB and seeds rows through CaldebexWorkService. It then hosts the control
 * and calls the control's private handlers by name with the arguments a click would give. The
 * assertions read both the shown rows and the stored rows. The helpers read list rows (Rows,
 * Titles with their "n. " numbering, Shown by raw WorkContent), open a left-menu view (ShowMenu)
 * and select rows as a user does (Select). Dialogs raised by a handler are filled in and closed
 * through DialogTestEnv.Answer. Some tests set statics of SyncManage.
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
    /// The jobs of the 事务 tab (UcCaldebexWork with its editor UcWorkEdit), each driven through the
    /// tab's own handlers as a user's click runs them.
    /// </summary>
    [Collection("SolraTro")]
    public class WorkTabJobsTests
    {
        /// <summary>
        /// Uses the same yyyy-MM-dd form as the WorkDate values passed to AddWorkData. It is
        /// computed once, when the class is first used.
        /// </summary>
        static readonly string today = DateTime.Now.ToString("yyyy-MM-dd");

        static List<TreeListNode> Rows(ListContentView list)
        {
            // Copies the nodes into a list, so later changes to the view do not alter a list
            // already taken.
            return list.Nodes.Cast<TreeListNode>().ToList();
        }

        static List<string> Titles(UcCaldebexWork uc)
        {
            // Node Text includes the row number, as in "1. 今天做", so comparing Titles checks both
            // the content and the order shown.
            return Rows(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList")).Select(n => n.Text).ToList();
        }

        static Dictionary<string, string> Row(SqliteDBService db, Dictionary<string, string> work)
        {
            // Reads the stored row again by GUID, so the assertions see what the handlers wrote
            // and not the dictionary returned at seeding time.
            return db.GetDataInfo("UserWorkList", "GUID", work["GUID"])[0];
        }

        static void ShowMenu(UcCaldebexWork uc, string text)
        {
            // Selects the menu node whose text matches, then runs its click handler, which loads
            // that view into the list.
            ListContentView menu = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu");
            menu.SelectedNode = Rows(menu).Single(n => n.Text == text);
            DialogTestEnv.Call(uc, "lstViewWorkMenu_NodeMouseClick", menu, menu.SelectedNode);
        }

        /// <summary>The items shown, in title order (rows made in the same second may come in either order).</summary>
        static List<string> Shown(UcCaldebexWork uc)
        {
            // Info holds the row's column dictionary, and WorkContent is the title without the
            // number prefix. The ordinal sort keeps the comparison independent of the culture's
            // collation of Chinese text.
            return Rows(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList"))
                .Select(n => ((Dictionary<string, string>)n.Info)["WorkContent"]).OrderBy(t => t, StringComparer.Ordinal).ToList();
        }

        static void Same(UcCaldebexWork uc, params string[] titles)
        {
            // Compares without regard to order; the expected titles are sorted the same way as
            // Shown.
            Assert.Equal(titles.OrderBy(t => t, StringComparer.Ordinal), Shown(uc));
        }

        /// <summary>Clicks the rows as a user does, the first plainly and the others with Ctrl held.</summary>
        static void Select(UcCaldebexWork uc, params string[] titles)
        {
            // Single throws if two rows share a title, so the tests use distinct titles. Only the
            // first row goes through the click handler, which opens it in the editor. The other
            // rows only get Selected set, as Ctrl+click would, without the handler running.
            ListContentView list = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
            List<TreeListNode> rows = titles.Select(t => Rows(list).Single(n => ((Dictionary<string, string>)n.Info)["WorkContent"] == t)).ToList();
            list.SelectedNode = rows[0];
            DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", list, list.SelectedNode);
            foreach (TreeListNode row in rows.Skip(1)) row.Selected = true;
        }

        [Fact]
        public void MenuViewsWeekStripAndCalendarListTheirItems()
        {
            // Seeds an item without a date, one for today, one for three days ahead, one marked as
            // coming from u2, one released to u2, and one deleted. The default view must list the
            // five that are not deleted, and the first menu row must show the count 5. Each menu
            // view must then filter as shown: 今天, 最近7天 (today and three days ahead), 外来, 外派 and
            // 回收站 (the deleted one).
            SqliteDBService db = DialogTestEnv.NewUserDB();
            CaldebexWorkService.AddWorkData(db, "u1", "收集", "", "");
            CaldebexWorkService.AddWorkData(db, "u1", "今天做", today, "");
            CaldebexWorkService.AddWorkData(db, "u1", "三天后", DateTime.Now.AddDays(3).ToString("yyyy-MM-dd"), "");
            Dictionary<string, string> foreign = CaldebexWorkService.AddWorkData(db, "u2", "别人给的", "", "");
            db.UpdateDataInfo("UserWorkList", foreign["GUID"], new string[] { "FromID", "FromName" }, new string[] { "u2", "下达" });
            Dictionary<string, string> sent = CaldebexWorkService.AddWorkData(db, "u1", "派出去的", "", "");
            CaldebexWorkService.ReleaseWork(db, sent["GUID"], "u2", "", "", "");
            CaldebexWorkService.DelWork(db, CaldebexWorkService.AddWorkData(db, "u1", "删掉的", "", "")["GUID"]);

            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                Same(uc, "收集", "今天做", "三天后", "别人给的", "派出去的");
                Assert.Equal("5", Rows(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu"))[0].SubItems[0].Text);
                ShowMenu(uc, "今天");
                Assert.Equal(new[] { "1. 今天做" }, Titles(uc));
                ShowMenu(uc, "最近7天");
                Same(uc, "今天做", "三天后");
                ShowMenu(uc, "外来");
                Assert.Equal(new[] { "1. 别人给的" }, Titles(uc));
                ShowMenu(uc, "外派");
                Assert.Equal(new[] { "1. 派出去的" }, Titles(uc));
                ShowMenu(uc, "回收站");
                Assert.Equal(new[] { "1. 删掉的" }, Titles(uc));

                // Setting the week strip to three days ahead must list only that item, and setting
                // the calendar to now must list only today's item, each without a menu click.
                DialogTestEnv.Field<JsmDateTimePicker.DatePickerView>(uc, "dtWeekWorkType").Value = DateTime.Now.AddDays(3);
                Assert.Equal(new[] { "1. 三天后" }, Titles(uc));
                DialogTestEnv.Field<UcDateTimeView>(uc, "ucDtSelectDateType").dtViewSelect.Value = DateTime.Now;
                Assert.Equal(new[] { "1. 今天做" }, Titles(uc));
            }
        }

        [Fact]
        public void CategoryAndTagListTheirItems()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            // Two items are put in the category and one of them is tagged. The category node must
            // show the count 2, and a click on it must list both items. A click on the tag button
            // must list only the tagged item.
            Dictionary<string, string> type = CaldebexWorkService.AddType(db, CaldebexWorkService.WorkTypeTable, "u1", "客户", "");
            Dictionary<string, string> tag = CaldebexWorkService.AddTag(db, CaldebexWorkService.WorkTagTable, "u1", "紧急");
            Dictionary<string, string> a = CaldebexWorkService.AddWorkData(db, "u1", "报价", "", "");
            Dictionary<string, string> b = CaldebexWorkService.AddWorkData(db, "u1", "回访", "", "");
            CaldebexWorkService.AddWorkData(db, "u1", "其他", "", "");
            CaldebexWorkService.AddWorkInType(db, a["GUID"], type["GUID"]);
            CaldebexWorkService.AddWorkInType(db, b["GUID"], type["GUID"]);
            CaldebexWorkService.AddWorkInTag(db, CaldebexWorkService.WorkTagTable, b["GUID"], tag["GUID"]);

            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                lstType.AllowDrop = false; // the click also starts a category drag, which waits for a held button under X11
                TreeListNode typeNode = DialogTestEnv.NodeWithTag(lstType, type["GUID"]);
                Assert.Equal("2", typeNode.SubItems[0].Text);
                lstType.SelectedNode = typeNode;
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, typeNode);
                Same(uc, "报价", "回访");

                JsmPublicControl.TagListView tags = DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag");
                DialogTestEnv.Call(uc, "tagListWorkTag_TagButtonClick", tags.Tags.TagButtons.Single(t => t.Text == "紧急"), EventArgs.Empty);
                Assert.Equal(new[] { "1. 回访" }, Titles(uc));

                // A second tag of the same name is refused.
                Assert.True(DialogTestEnv.Answer<FrmAddTag>(f => { f.Title = "紧急"; f.DialogResult = DialogResult.OK; },
                    () => DialogTestEnv.Call(uc, "tagListWorkTag_TagAddClick", null, EventArgs.Empty), 1));
                // A second tag with the existing name, confirmed in FrmAddTag, must not add a row,
                // so the table still holds exactly one 紧急 tag.
                Assert.Single(db.GetDataInfo("UserWorkTag", "TagName", "紧急"));
            }
        }

        [Fact]
        public void EnterInTheLineBoxAddsItemsToTheShownCategory()
        {
            // With the category shown, lines entered in the box must be added to that category.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> type = CaldebexWorkService.AddType(db, CaldebexWorkService.WorkTypeTable, "u1", "客户", "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                lstType.AllowDrop = false;
                lstType.SelectedNode = DialogTestEnv.NodeWithTag(lstType, type["GUID"]);
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, lstType.SelectedNode);
                JsmPublicControl.JsmTextBox txtSearch = DialogTestEnv.Field<JsmPublicControl.JsmTextBox>(uc, "txtSearch");
                // The add button on the grey hint adds nothing.
                DialogTestEnv.Call(uc, "txtSearch_AddButtonClick", null, EventArgs.Empty);
                // The focus handler runs before each entry, as it would when the box gains focus.
                // The empty entry adds nothing, which leaves 2 stored items, 2 category links and
                // a category count of 2.
                foreach (string text in new[] { "报价", "", "回访" })
                {
                    DialogTestEnv.Call(uc, "TxtLineText_Enter", null, EventArgs.Empty);
                    txtSearch.Text = text;
                    DialogTestEnv.Call(uc, "TxtLineText_KeyDown", null, new KeyEventArgs(Keys.Enter));
                }
                Same(uc, "报价", "回访");
                Assert.Equal(2, db.GetDataInfo("select * from UserWorkList").Count);
                Assert.Equal(2, db.GetDataInfo("UserWorkTypeContrast", "UserWorkTypeID", type["GUID"]).Count);
                Assert.Equal("2", lstType.SelectedNode.SubItems[0].Text);
            }
        }

        [Fact]
        public void EditorChangesTitleStateAndPriorityOfTheRow()
        {
            // The title is changed by Enter in the editor's title box, and the state and priority
            // are set through the editor. The selected row must show the new title and the image
            // indexes the test expects. The stored row must hold all three values.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, "u1", "订机票", "", "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                Select(uc, "订机票");
                UcWorkEdit edit = DialogTestEnv.Field<UcWorkEdit>(uc, "ucWorkEdit");
                DialogTestEnv.Field<TextBox>(edit, "txtWorkListTitle").Text = "订火车票";
                DialogTestEnv.Call(edit, "txtWorkListTitle_KeyDown", null, new KeyEventArgs(Keys.Return));
                edit.SetFinishState("进行中");
                edit.SetImportant("2");

                Same(uc, "写周报", "订火车票");
                TreeListNode node = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList").SelectedNode;
                Assert.EndsWith(". 订火车票", node.Text);
                Assert.Equal(2, node.ImageIndex);
                Assert.Equal(8, node.SubItems[1].ImageIndex);
                Dictionary<string, string> row = Row(db, work);
                Assert.Equal(new[] { "订火车票", "进行中", "2" }, new[] { row["WorkContent"], row["WorkState"], row["Important"] });
            }
        }

        [Fact]
        public void PriorityAndStartTimeAreSetForEverySelectedRow()
        {
            // Two of three items are selected. The priority and start-time dialogs are answered
            // with OK and the values they are given. Both selected rows must store those values
            // and show the same priority image, and the third row must keep its seeded empty date
            // and priority "0".
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> a = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            Dictionary<string, string> b = CaldebexWorkService.AddWorkData(db, "u1", "订机票", "", "");
            Dictionary<string, string> c = CaldebexWorkService.AddWorkData(db, "u1", "不动", "", "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                Select(uc, "订机票", "写周报");
                Assert.True(DialogTestEnv.Answer<FrmSelectImportant>(f => { f.Important = "3"; f.DialogResult = DialogResult.OK; },
                    () => DialogTestEnv.Call(uc, "设置优先级ToolStripMenuItem_Click", null, EventArgs.Empty)));
                Assert.True(DialogTestEnv.Answer<FrmSelectWorkDate>(f =>
                {
                    f.SetWorkDate("2030-01-02", "09:30");
                    f.DialogResult = DialogResult.OK;
                }, () => DialogTestEnv.Call(uc, "设置开始时间ToolStripMenuItem_Click", null, EventArgs.Empty)));

                foreach (Dictionary<string, string> work in new[] { a, b })
                {
                    Dictionary<string, string> row = Row(db, work);
                    Assert.Equal(new[] { "3", "2030-01-02", "09:30" }, new[] { row["Important"], row["WorkDate"], row["WorkTime"] });
                }
                Assert.All(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList").SelectedNodes.Cast<TreeListNode>(), n => Assert.Equal(9, n.SubItems[1].ImageIndex));
                Assert.Equal(new[] { "0", "" }, new[] { Row(db, c)["Important"], Row(db, c)["WorkDate"] });
                // The open item's date field shows the date set, not its empty text.
                Assert.False(DialogTestEnv.Field<JsmPublicControl.JsmDatePicker>(DialogTestEnv.Field<UcWorkEdit>(uc, "ucWorkEdit"), "dtWorkDay").EmptyValue);
            }
        }

        [Fact]
        public void CategoriseAndTagByMenuAndCategoriseByDragAfterACategoryMove()
        {
            // Both items get the parent category through FrmEditType (a click on image 0 of the
            // parent node) and the tag through FrmEditTag, giving 2 links each and a tag count of
            // 2. The test moves the list's selection to say which node is dragged (at DragEnter)
            // and which node it is dropped on (at DragDrop).
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> parent = CaldebexWorkService.AddType(db, CaldebexWorkService.WorkTypeTable, "u1", "客户", "");
            Dictionary<string, string> child = CaldebexWorkService.AddType(db, CaldebexWorkService.WorkTypeTable, "u1", "报价", "");
            Dictionary<string, string> tag = CaldebexWorkService.AddTag(db, CaldebexWorkService.WorkTagTable, "u1", "紧急");
            Dictionary<string, string> a = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            Dictionary<string, string> b = CaldebexWorkService.AddWorkData(db, "u1", "订机票", "", "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                Select(uc, "写周报", "订机票");
                Assert.True(DialogTestEnv.Answer<FrmEditType>(f =>
                {
                    ListContentView types = DialogTestEnv.Find<ListContentView>(f, "lstViewWorkType");
                    DialogTestEnv.Call(f, "lstViewWorkType_ImageMouseClick", types, DialogTestEnv.NodeWithTag(types, parent["GUID"]), 0);
                    f.Close();
                }, () => DialogTestEnv.Call(uc, "设置分类ToolStripMenuItem_Click", null, EventArgs.Empty)));
                Assert.Equal(2, db.GetDataInfo("UserWorkTypeContrast", "UserWorkTypeID", parent["GUID"]).Count);
                Assert.True(DialogTestEnv.Answer<FrmEditTag>(f =>
                {
                    JsmPublicControl.TagListView tags = DialogTestEnv.Field<JsmPublicControl.TagListView>(f, "tagListWorkTag");
                    DialogTestEnv.Call(f, "tagListWorkTag_TagButtonClick", tags.Tags.TagButtons.Single(t => t.Text == "紧急"), EventArgs.Empty);
                    f.Close();
                }, () => DialogTestEnv.Call(uc, "设置标签ToolStripMenuItem_Click", null, EventArgs.Empty)));
                Assert.Equal(2, db.GetDataInfo("UserWorkTagContrast", "UserWorkTagID", tag["GUID"]).Count);
                Assert.Equal("2", DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag").Tags.TagButtons.Single(t => t.Text == "紧急").Num);

                // Drag the category 报价 onto 客户, then the item in row 0 onto 报价.
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                TreeListNode parentNode = DialogTestEnv.NodeWithTag(lstType, parent["GUID"]);
                TreeListNode childNode = DialogTestEnv.NodeWithTag(lstType, child["GUID"]);
                lstType.SelectedNode = childNode;
                // A DataObject that wraps the category list itself marks a category drag. Dropping
                // 报价 onto 客户 must set 报价's FatherID to the parent's GUID.
                DialogTestEnv.Call(uc, "lstViewWorkType_DragEnter", lstType, Drag(new DataObject(lstType)));
                lstType.SelectedNode = parentNode;
                DialogTestEnv.Call(uc, "lstViewWorkType_DragDrop", lstType, Drag(new DataObject(lstType)));
                Assert.Equal(parent["GUID"], db.GetDataInfo("UserWorkType", "GUID", child["GUID"])[0]["FatherID"]);

                // Text data "0" marks a drag of row 0 of the item list. Dropping it on the child
                // category must link that one item to it and leave the category's parent
                // unchanged.
                DialogTestEnv.Call(uc, "lstViewWorkType_DragEnter", lstType, Drag(new DataObject(DataFormats.Text, "0")));
                lstType.SelectedNode = childNode;
                DialogTestEnv.Call(uc, "lstViewWorkType_DragDrop", lstType, Drag(new DataObject(DataFormats.Text, "0")));
                string first = ((Dictionary<string, string>)DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList").Nodes[0].Info)["GUID"];
                Assert.Equal(first, db.GetDataInfo("UserWorkTypeContrast", "UserWorkTypeID", child["GUID"]).Single()["UserWorkListID"]);
                Assert.Equal(parent["GUID"], db.GetDataInfo("UserWorkType", "GUID", child["GUID"])[0]["FatherID"]);
            }
        }

        static DragEventArgs Drag(IDataObject data)
        {
            // Key state and position are zero, Move is the allowed effect and the effect starts as
            // None, so the handlers act only on the data and the selection.
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
        }

        [Fact]
        public void ChildTasksAreAddedRenamedAndDeleted()
        {
            // Each add click stores a child row titled 新建子任务 under the item. Renaming the first
            // child through NodeEdited must update its stored title and appear in the parent row's
            // subtitle. A click on image 1 of the second child must delete it, and the children
            // must never show up as rows of the main list.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                Select(uc, "写周报");
                UcWorkEdit edit = DialogTestEnv.Field<UcWorkEdit>(uc, "ucWorkEdit");
                ListContentView children = DialogTestEnv.Field<ListContentView>(edit, "lstViewChildWorkList");
                DialogTestEnv.Call(edit, "btnAddChildWork_Click", null, EventArgs.Empty);
                DialogTestEnv.Call(edit, "btnAddChildWork_Click", null, EventArgs.Empty);
                TreeListNode first = children.Nodes[0];
                children.SelectedNode = first;
                first.Text = "收集数据";
                DialogTestEnv.Call(edit, "lstViewChildWorkList_NodeEdited", children, first);

                List<Dictionary<string, string>> rows = db.GetDataInfo("UserWorkList", "FatherGUID", work["GUID"]);
                Assert.Equal(new[] { "收集数据", "新建子任务" }, rows.Select(r => r["WorkContent"]));
                Assert.Contains("收集数据", DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList").Nodes[0].SubTitle);

                children.SelectedNode = children.Nodes[1];
                DialogTestEnv.Call(edit, "lstViewChildWorkList_ImageMouseClick", children, children.Nodes[1], 1);
                Assert.Single(db.GetDataInfo("UserWorkList", "FatherGUID", work["GUID"]));
                Assert.Equal(new[] { "1. 写周报" }, Titles(uc));
            }
        }

        [Fact]
        public void ItemsAreReorderedInTheDateView()
        {
            // Three items for today. Moving 三 up and 一 down must give 三, 一, 二. A drag whose text
            // is the row index "2" dropped on DropNode row 0 must put 二 first. Dropped file names
            // must move nothing.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            foreach (string title in new[] { "一", "二", "三" }) CaldebexWorkService.AddWorkData(db, "u1", title, today, "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                ShowMenu(uc, "今天");
                Select(uc, "三");
                DialogTestEnv.Call(uc, "上移事务ToolStripMenuItem1_Click", null, EventArgs.Empty);
                Select(uc, "一");
                DialogTestEnv.Call(uc, "下移事务ToolStripMenuItem1_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "1. 三", "2. 一", "3. 二" }, Titles(uc));

                // Drag 二 (row 2) onto 三 (row 0).
                ListContentView list = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
                list.DropNode = list.Nodes[0];
                DialogTestEnv.Call(uc, "lstViewWorkList_DragDrop", list, Drag(new DataObject(DataFormats.Text, "2")));
                Assert.Equal(new[] { "1. 二", "2. 三", "3. 一" }, Titles(uc));
                // A file dropped on the list is no row and moves nothing.
                list.DropNode = list.Nodes[2];
                DialogTestEnv.Call(uc, "lstViewWorkList_DragDrop", list, Drag(new DataObject(DataFormats.FileDrop, new[] { "a.txt" })));
                Assert.Equal(new[] { "1. 二", "2. 三", "3. 一" }, Titles(uc));

                // Leaving the view and coming back must keep the new order, which shows that it
                // was stored.
                ShowMenu(uc, "收集箱");
                ShowMenu(uc, "今天");
                Assert.Equal(new[] { "1. 二", "2. 三", "3. 一" }, Titles(uc));

                // Pressing on a row and moving straight down begins its drag (AllowDrop is off so
                // that no drag loop waits for the mouse here).
                int y = Enumerable.Range(1, list.Height).First(v => list.GetNodeAt(new System.Drawing.Point(60, v)) == list.Nodes[0]);
                list.AllowDrop = false;
                DialogTestEnv.Call(uc, "lstViewWorkList_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, 60, y, 0));
                DialogTestEnv.Call(uc, "lstViewWorkList_MouseMove", list, new MouseEventArgs(MouseButtons.Left, 0, 61, y + 10, 0));
                Assert.Equal(-1, DialogTestEnv.Field<int>(uc, "indexOfItemUnderMouseToDrag"));
            }
        }

        [Fact]
        public void SelectedItemsAreDeletedRestoredAndPurged()
        {
            // Two items are deleted together and then the third. The recycle bin must list all
            // three. After restoring two and purging the third, the bin must be empty, the inbox
            // must list the two restored items, and only those two rows may remain stored.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            foreach (string title in new[] { "一", "二", "三" }) CaldebexWorkService.AddWorkData(db, "u1", title, "", "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                Select(uc, "一", "二");
                DialogTestEnv.Call(uc, "删除事务ToolStripMenuItem_Click", null, EventArgs.Empty);
                Select(uc, "三");
                DialogTestEnv.Call(uc, "删除事务ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(Titles(uc));

                ShowMenu(uc, "回收站");
                Assert.Equal(3, Titles(uc).Count);
                Select(uc, "一", "二");
                DialogTestEnv.Call(uc, "恢复事务ToolStripMenuItem_Click", null, EventArgs.Empty);
                Select(uc, "三");
                DialogTestEnv.Call(uc, "彻底删除事务ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(Titles(uc));

                ShowMenu(uc, "收集箱");
                Same(uc, "一", "二");
                Assert.Equal(2, db.GetDataInfo("select * from UserWorkList").Count);
            }
        }

        /// <summary>Right-clicks the row as a user does: the list selects it and the row menu opens.</summary>
        static void RightClick(UcCaldebexWork uc, string title)
        {
            // The right-button press selects the row under the pointer, and the menu's Opening
            // handler runs as it would before the menu shows.
            ListContentView list = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
            DialogTestEnv.MouseDownOnRow(list, n => ((Dictionary<string, string>)n.Info)["WorkContent"] == title, MouseButtons.Right);
            DialogTestEnv.Call(uc, "contextMenuStrip2_Opening", list.ContextMenuStrip, new System.ComponentModel.CancelEventArgs());
        }

        [Fact]
        public void RowMenuActsOnTheRightClickedRow()
        {
            // Right-clicking 乙 and deleting removes only 乙. Then 甲 is selected but 丙 is
            // right-clicked, and the delete must hit 丙, not the earlier selection, leaving
            // IsDelete at 0, 1 and 1. In the recycle bin, restoring by right-click must act on 乙
            // alone.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            Dictionary<string, string> a = CaldebexWorkService.AddWorkData(db, "u1", "甲", "", ""),
                b = CaldebexWorkService.AddWorkData(db, "u1", "乙", "", ""), c = CaldebexWorkService.AddWorkData(db, "u1", "丙", "", "");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                RightClick(uc, "乙");
                DialogTestEnv.Call(uc, "删除事务ToolStripMenuItem_Click", null, EventArgs.Empty);
                Select(uc, "甲");
                RightClick(uc, "丙");
                DialogTestEnv.Call(uc, "删除事务ToolStripMenuItem_Click", null, EventArgs.Empty);
                Same(uc, "甲");
                Assert.Equal(new[] { "0", "1", "1" }, new[] { a, b, c }.Select(w => Row(db, w)["IsDelete"]));

                ShowMenu(uc, "回收站");
                RightClick(uc, "乙");
                DialogTestEnv.Call(uc, "恢复事务ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "0", "0", "1" }, new[] { a, b, c }.Select(w => Row(db, w)["IsDelete"]));
            }
        }

        [Fact]
        public void SentItemShowsItsReceiverAndIsRecalledUnlessAccepted()
        {
            // Adds the receiver u3 to SyncManage.dcPerson. Both items are released; the second is
            // then marked 接收 (accepted). The 外派 view, and the phone list built on the same
            // database, must show both rows starting with the 下达·To prefix and the receiver's
            // name.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            SyncManage.dcPerson.Add("u3", "李四");
            Dictionary<string, string> a = CaldebexWorkService.AddWorkData(db, "u1", "写周报", "", "");
            Dictionary<string, string> b = CaldebexWorkService.AddWorkData(db, "u1", "订机票", "", "");
            CaldebexWorkService.ReleaseWork(db, a["GUID"], "u2", "u3", "", "");
            CaldebexWorkService.ReleaseWork(db, b["GUID"], "u2", "", "", "");
            db.UpdateDataInfo("UserWorkList", b["GUID"], new string[] { "ReceiveState" }, new string[] { "接收" });
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                ShowMenu(uc, "外派");
                ListContentView list = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
                Assert.StartsWith("下达·To 张三", list.Nodes[0].SubItems[0].Text);
                Assert.StartsWith("下达·To 张三", list.Nodes[1].SubItems[0].Text);
                SolraTro.Phone.UcWorkList phoneList = new SolraTro.Phone.UcWorkList(db, new CaldebexWorkData("u1"));
                phoneList.LoadDataWithType(CaldebexWorkData.UI_Type_Thing_Assign, "外派", CaldebexWorkData.UI_Type_Thing_Assign);
                Assert.All(Rows(phoneList.lstViewWorkList), n => Assert.StartsWith("下达·To 张三", n.SubItems[0].Text));

                UcWorkEdit edit = DialogTestEnv.Field<UcWorkEdit>(uc, "ucWorkEdit");
                // Recall is tried on both items, and any window it opens is closed. Only the item
                // that was not accepted changes to 撤回 and shows (已撤回). The accepted item keeps 接收.
                foreach (string title in new[] { "写周报", "订机票" })
                {
                    Select(uc, title);
                    DialogTestEnv.Answer<Form>(f => f.Close(), () => DialogTestEnv.Call(edit, "撤回ToolStripMenuItem_Click", null, EventArgs.Empty));
                }
                Assert.Equal("撤回", Row(db, a)["ReceiveState"]);
                Assert.Equal("接收", Row(db, b)["ReceiveState"]);
                Assert.EndsWith("(已撤回)", Rows(list).Single(n => n.Text.EndsWith("写周报")).SubItems[0].Text);
            }
        }

        [Fact]
        public void SortAndFilterThroughTheSortDropDown()
        {
            // Three items, of which "a 回访" is finished. Choosing title sorting with rdSortADesc
            // must list a, b, c. The 未完成 filter must drop the finished item. The key "c" must
            // leave only "c 报价". btnBack must restore all three rows.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            CaldebexWorkService.AddWorkData(db, "u1", "b 报价", "", "");
            Dictionary<string, string> done = CaldebexWorkService.AddWorkData(db, "u1", "a 回访", "", "");
            CaldebexWorkService.AddWorkData(db, "u1", "c 报价", "", "");
            CaldebexWorkService.SetWorkState(db, done["GUID"], "完成");
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                UcSort sort = DialogTestEnv.Field<UcSort>(uc, "ucSort");
                DialogTestEnv.Call(uc, "dpListSort_ShowDropDwonChanged", null, EventArgs.Empty);
                RadioButton byTitle = DialogTestEnv.Find<GroupBox>(sort, "gbSortType").Controls.Cast<RadioButton>().Single(r => r.Text == "标题名称");
                byTitle.Checked = true;
                DialogTestEnv.Click(byTitle);
                DialogTestEnv.Find<RadioButton>(sort, "rdSortADesc").Checked = true;
                DialogTestEnv.Call(sort, "rdSortADesc_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "1. a 回访", "2. b 报价", "3. c 报价" }, Titles(uc));

                RadioButton unfinished = DialogTestEnv.Find<Panel>(sort, "panelFilterDone").Controls.Cast<RadioButton>().Single(r => r.Text == "未完成");
                unfinished.Checked = true;
                DialogTestEnv.Click(unfinished);
                Assert.Equal(new[] { "1. b 报价", "2. c 报价" }, Titles(uc));
                DialogTestEnv.Find<TextBox>(sort, "txtFilterKey").Text = "c";
                DialogTestEnv.Call(sort, "txtFilterKey_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal(new[] { "1. c 报价" }, Titles(uc));

                DialogTestEnv.Call(sort, "btnBack_Click", null, EventArgs.Empty);
                Assert.Equal(3, Titles(uc).Count);
            }
        }

        [Fact]
        public void SidePanelSwitchesBetweenCategoriesAndTags()
        {
            // The switch buttons must show one side panel and hide the other. The full-screen
            // button must hide the menu panel.
            DialogTestEnv.NewUserDB();
            UcCaldebexWork uc = new UcCaldebexWork();
            using (DialogTestEnv.Host(uc))
            {
                Panel panelType = DialogTestEnv.Field<Panel>(uc, "panelType"), panelTag = DialogTestEnv.Field<Panel>(uc, "panelTag");
                DialogTestEnv.Click(DialogTestEnv.Field<Control>(uc, "btnSwitchTag"));
                Assert.True(panelTag.Visible && !panelType.Visible);
                DialogTestEnv.Click(DialogTestEnv.Field<Control>(uc, "btnSwitchType"));
                Assert.True(panelType.Visible && !panelTag.Visible);
                DialogTestEnv.Click(DialogTestEnv.Field<Control>(uc, "btnSwitchScreenFull"));
                Assert.False(DialogTestEnv.Field<Control>(uc, "panelMenu").Visible);
            }
        }

        [Fact]
        public void SyncButtonCommitsAndUpdatesLikeTheMenuItem()
        {
            // Starts a sync server in a fresh temporary folder. The user ID is new for each run,
            // so rows from other tests are never pulled.
            SqliteDBService db = DialogTestEnv.NewUserDB();
            string dir = Path.Combine(Path.GetTempPath(), "worksync-" + Guid.NewGuid().ToString("N"));
            global::SyncServer.SyncServer server = new global::SyncServer.SyncServer(AjaxServer.ServerUrl("http://sync.example/"), dir);
            server.Start();
            try
            {
                SyncManage.userID = Guid.NewGuid().ToString();
                SyncManage.deviceID = "PC-A";
                Dictionary<string, string> work = CaldebexWorkService.AddWorkData(db, SyncManage.userID, "写周报", "", "");
                UcCaldebexWork uc = new UcCaldebexWork();
                using (DialogTestEnv.Host(uc))
                {
                    // The sync button runs under device PC-A, and any window it opens is closed. A
                    // second database in the server folder, brought to the current schema, then
                    // pulls as device PC-B. UpdateFromServer must return true and bring over the
                    // item with its title.
                    DialogTestEnv.Answer<Form>(f => f.Close(), () => DialogTestEnv.Click(DialogTestEnv.Field<Control>(uc, "btnSync")));
                }
                SqliteDBService other = new SqliteDBService("Data Source=" + Path.Combine(dir, "b.db") + ";");
                DBVerServive.UpdateDBSchema(other);
                SyncManage.deviceID = "PC-B";
                Assert.True(SyncManage.UpdateFromServer(other));
                Assert.Equal("写周报", other.GetDataInfo("UserWorkList", "GUID", work["GUID"]).Single()["WorkContent"]);
            }
            finally
            {
                // The server is stopped even when an assertion fails, so a running server is never
                // left behind for later tests.
                server.Stop();
            }
        }
    }
}
