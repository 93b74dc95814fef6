/*
 * Seeds a user database with four articles in different states, hosts UcCaldebexArticle and calls
 * its private handlers through reflection. The tests check which titles the article list shows for
 * each menu view, date, category and tag. Adding categories and tags goes through FrmAddType and
 * FrmAddTag, and deleting a tag goes through a confirmation form. DialogTestEnv.Answer answers
 * each of these forms, and the results are read back from the database tables. Each test seeds its
 * database through DialogTestEnv.NewUserDB before it creates the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.DB;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The jobs of the 知识 (articles) tab, UcCaldebexArticle: the article views, by day, category and
    /// tag, and its categories and tags, driven through the tab's own handlers (adding by URL and the
    /// read count are in ArticleTests).
    /// </summary>
    [Collection("SolraTro")]
    public class ArticleTabJobsTests
    {
        /// <summary>
        /// The first article is dated with this value, so it shows under the today view and the
        /// current-date picker.
        /// </summary>
        static readonly string today = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// Adds an article for user u1 with a URL built from the title, then overwrites CreatedAt
        /// and any extra fields given as name, value pairs. For example, ("FromID", "u2", "UserID",
        /// "u2") sets both fields to u2. The pairs must be complete, or fieldValues[i + 1] runs
        /// past the end of the array.
        /// </summary>
        static Dictionary<string, string> Article(SqliteDBService db, string title, string date, string createdAt, params string[] fieldValues)
        {
            Dictionary<string, string> article = CaldebexWorkService.AddArticleData(db, "u1", "http://127.0.0.1/" + title, title, date);
            List<string> fields = new List<string> { "CreatedAt" }, values = new List<string> { createdAt };
            for (int i = 0; i < fieldValues.Length; i += 2)
            {
                fields.Add(fieldValues[i]);
                values.Add(fieldValues[i + 1]);
            }
            db.UpdateDataInfo("UserArticleList", article["GUID"], fields.ToArray(), values.ToArray());
            return article;
        }

        static void Link(SqliteDBService db, string table, string article, string field, string guid)
        {
            // Each link row gets its own GUID and ties one article to one category or tag through
            // the named field.
            db.AddDataInfo(table, new Dictionary<string, string> { { "GUID", Guid.NewGuid().ToString() }, { "UserArticleListID", article }, { field, guid } });
        }

        static List<TreeListNode> Rows(ListContentView list)
        {
            return list.Nodes.Cast<TreeListNode>().ToList();
        }

        static List<string> Titles(UcCaldebexArticle uc)
        {
            return Rows(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList")).Select(n => n.Text).ToList();
        }

        /// <summary>周报 today and a favourite, 月报 sent to me, 年报 sent by me and read, 删掉的 deleted.</summary>
        static List<Dictionary<string, string>> NewArticles(SqliteDBService db)
        {
            // CreatedAt increases in list order. The fourth article is deleted, so no view should
            // list it.
            return new List<Dictionary<string, string>>
            {
                Article(db, "周报", today, "2024-01-01 08:00:00", "IsAttachment", "1"),
                Article(db, "月报", "2024-03-05", "2024-01-02 08:00:00", "FromID", "u2", "UserID", "u2"),
                Article(db, "年报", "2024-03-05", "2024-01-03 08:00:00", "ToID", "u2", "FinishTime", "2024-03-05 10:00:00", "ProcessTime", "2024-03-06 10:00:00"),
                Article(db, "删掉的", "2024-03-05", "2024-01-04 08:00:00", "IsDelete", "1")
            };
        }

        [Fact]
        public void MenuViewsListTheirArticlesAndTheBadgesCountThem()
        {
            NewArticles(DialogTestEnv.NewUserDB());
            UcCaldebexArticle uc = new UcCaldebexArticle();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView menu = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu");
                // Expected titles for each menu view. The reading history lists only the article
                // that has read times set, and each menu row's badge must equal the number of
                // titles shown.
                var views = new Dictionary<string, string[]>
                {
                    { "今天", new[] { "周报" } }, { "收藏的文章", new[] { "周报" } }, { "发给我的文章", new[] { "月报" } },
                    { "发出的文章", new[] { "年报" } }, { "浏览记录", new[] { "年报" } }, { "所有文章", new[] { "周报", "月报", "年报" } }
                };
                foreach (var view in views)
                {
                    menu.SelectedNode = Rows(menu).Single(n => n.Text == view.Key);
                    DialogTestEnv.Call(uc, "lstViewWorkMenu_NodeMouseClick", menu, menu.SelectedNode);
                    Assert.Equal(view.Value, Titles(uc));
                    Assert.Equal(view.Value.Length.ToString(), menu.SelectedNode.SubItems[0].Text);
                }
                // The reading history shows when an article was last read.
                menu.SelectedNode = Rows(menu).Single(n => n.Text == "浏览记录");
                DialogTestEnv.Call(uc, "lstViewWorkMenu_NodeMouseClick", menu, menu.SelectedNode);
                // The expected value is the article's ProcessTime, not its earlier FinishTime.
                Assert.Equal("2024-03-06 10:00:00", Rows(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList"))[0].SubItems[0].Text);
            }
        }

        [Fact]
        public void ArticlesByDayCategoryAndTag()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            List<Dictionary<string, string>> articles = NewArticles(db);
            Dictionary<string, string> type = CaldebexWorkService.AddType(db, CaldebexWorkService.ArticleTypeTable, "u1", "技术", "");
            Dictionary<string, string> tag = CaldebexWorkService.AddTag(db, CaldebexWorkService.ArticleTagTable, "u1", "待读");
            // Articles 0 and 1 get the category, and only article 1 gets the tag.
            Link(db, "UserArticleTypeContrast", articles[0]["GUID"], "UserArticleTypeID", type["GUID"]);
            Link(db, "UserArticleTypeContrast", articles[1]["GUID"], "UserArticleTypeID", type["GUID"]);
            Link(db, "UserArticleTagContrast", articles[1]["GUID"], "UserArticleTagID", tag["GUID"]);

            UcCaldebexArticle uc = new UcCaldebexArticle();
            using (DialogTestEnv.Host(uc))
            {
                // Setting the week picker to the shared date of the other articles lists the two
                // that aren't deleted.
                DialogTestEnv.Field<JsmDateTimePicker.DatePickerView>(uc, "dtWeekWorkType").Value = new DateTime(2024, 3, 5);
                Assert.Equal(new[] { "月报", "年报" }, Titles(uc));
                // Picking the current date switches back to today's article and relabels the view.
                DialogTestEnv.Field<UcDateTimeView>(uc, "ucDtSelectDateType").dtViewSelect.Value = DateTime.Now;
                Assert.Equal(new[] { "周报" }, Titles(uc));
                Assert.Equal("今天", DialogTestEnv.Field<Label>(uc, "lblTypeName").Text);

                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                // A click also begins a category drag, which runs until the held mouse button is let go.
                lstType.AllowDrop = false;
                lstType.SelectedNode = DialogTestEnv.NodeWithTag(lstType, type["GUID"]);
                // Before it is clicked, the category badge already counts its two linked articles.
                Assert.Equal("2", lstType.SelectedNode.SubItems[0].Text);
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, lstType.SelectedNode);
                Assert.Equal(new[] { "周报", "月报" }, Titles(uc));

                JsmPublicControl.TagListView tags = DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag");
                // The single tag button narrows the list to the one article that carries the tag.
                DialogTestEnv.Call(uc, "tagListWorkTag_TagButtonClick", tags.Tags.TagButtons.Single(), EventArgs.Empty);
                Assert.Equal(new[] { "月报" }, Titles(uc));
            }
        }

        [Fact]
        public void CategoriesAndTagsAreAddedRenamedAndDeletedAndReadingStillCounts()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            List<Dictionary<string, string>> articles = NewArticles(db);
            UcCaldebexArticle uc = new UcCaldebexArticle();
            using (DialogTestEnv.Host(uc))
            {
                ListContentView lstType = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkType");
                // The node tagged Create is the add-category row. Clicking it opens FrmAddType,
                // and OK there adds the category.
                TreeListNode create = DialogTestEnv.NodeWithTag(lstType, "Create");
                lstType.SelectedNode = create;
                Assert.True(DialogTestEnv.Answer<FrmAddType>(f => { f.Title = "技术"; f.DialogResult = DialogResult.OK; },
                    () => DialogTestEnv.Call(uc, "lstViewWorkType_NodeMouseClick", lstType, create)));

                // Opening an unread article refreshes the counts, the new category's too.
                ListContentView list = DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkList");
                list.SelectedNode = Rows(list).Single(n => n.Text == "周报");
                // Opening the unread first article marks it as viewed. The reading-history badge
                // rises to 2, counting it along with the article that was already read.
                DialogTestEnv.Call(uc, "lstViewWorkList_NodeMouseClick", list, list.SelectedNode);
                Assert.Equal("查看", db.GetDataInfo("UserArticleList", "GUID", articles[0]["GUID"])[0]["ReceiveState"]);
                Assert.Equal("2", Rows(DialogTestEnv.Field<ListContentView>(uc, "lstViewWorkMenu")).Single(n => n.Text == "浏览记录").SubItems[0].Text);

                // The new category is the first node, ahead of the add row, which is the only row
                // left once it is deleted.
                TreeListNode added = lstType.Nodes[0];
                added.Text = "编程";
                // Renaming works by changing the node text and raising the edited handler, which
                // writes the new name to the table.
                DialogTestEnv.Call(uc, "lstViewWorkType_NodeEdited", lstType, added);
                Assert.Equal("编程", db.GetDataInfo("select * from UserArticleType").Single()["TypeName"]);
                lstType.SelectedNode = added;
                DialogTestEnv.Call(uc, "删除分类ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(db.GetDataInfo("select * from UserArticleType"));
                Assert.Equal(new[] { "添加分类" }, Rows(lstType).Select(n => n.Text));

                JsmPublicControl.TagListView tags = DialogTestEnv.Field<JsmPublicControl.TagListView>(uc, "tagListWorkTag");
                // Adding the same tag name twice must leave a single row.
                foreach (string name in new[] { "待读", "待读" })
                {
                    DialogTestEnv.Answer<FrmAddTag>(f => { f.Title = name; f.DialogResult = DialogResult.OK; },
                        () => DialogTestEnv.Call(uc, "tagListWorkTag_TagAddClick", null, EventArgs.Empty), 1);
                }
                Assert.Single(db.GetDataInfo("UserArticleTag", "TagName", "待读"));
                // Answering Yes on the confirmation deletes the only tag.
                DialogTestEnv.Answer<Form>(f => f.DialogResult = DialogResult.Yes,
                    () => DialogTestEnv.Call(uc, "tagListWorkTag_TagDeleteClick", tags.Tags.TagButtons.Single(), EventArgs.Empty));
                Assert.Empty(db.GetDataInfo("select * from UserArticleTag"));
            }
        }
    }
}
