/*
 * Hosts UcCaldebexArticle on a new user database and follows one article from the search box to
 * the database. The add button is tried first while the box holds the grey hint, then with a typed
 * URL, and FrmAddArticle is filled and confirmed inside DialogTestEnv.Answer. Opening the article
 * from the list is then checked twice against the stored row: the read count in Important, the
 * viewed state and the read times. The host form is closed in finally, even when an assertion
 * fails.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro;
using SolraTro.DB;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// The 知识 (articles) tab: an article is added by typing its URL and filling FrmAddArticle,
    /// then opened from the list, which stores the read count and the read times.
    /// </summary>
    [Collection("SolraTro")]
    public class ArticleTests
    {
        [Fact]
        public void AnArticleAddedByUrlIsStoredAndReadingItCountsAndStampsIt()
        {
            SqliteDBService db = DialogTestEnv.NewUserDB();
            UcCaldebexArticle ucArticle = new UcCaldebexArticle();
            Form host = DialogTestEnv.Host(ucArticle);
            try
            {
                // The grey hint that leaving the box puts back is not an address for the add button.
                DialogTestEnv.Call(ucArticle, "TxtLineText_Leave", null, System.EventArgs.Empty);
                // Answer returns false because no FrmAddArticle appears while the box holds only
                // the hint.
                Assert.False(DialogTestEnv.Answer<FrmAddArticle>(frm => frm.Close(), () => DialogTestEnv.Call(ucArticle, "txtSearch_AddButtonClick", null, System.EventArgs.Empty)));
                // The Enter handler runs before the URL is typed, as when a user clicks into the
                // box.
                DialogTestEnv.Call(ucArticle, "TxtLineText_Enter", null, System.EventArgs.Empty);
                DialogTestEnv.Field<JsmPublicControl.JsmTextBox>(ucArticle, "txtSearch").Text = "http://127.0.0.1/a.html";
                bool shown = DialogTestEnv.Answer<FrmAddArticle>(frm =>
                {
                    Assert.Equal("http://127.0.0.1/a.html", frm.Url);
                    DialogTestEnv.Find<TextBox>(frm, "txtTitle").Text = "周报";
                    // The title and date set here are stored as WorkContent and WorkDate, and the
                    // URL from the search box is stored as WorkContentList.
                    frm.ArticleDate = new System.DateTime(2024, 3, 5);
                    DialogTestEnv.Click(DialogTestEnv.Find<Control>(frm, "btnOK"));
                }, () => DialogTestEnv.Call(ucArticle, "AddTextContent"));
                Assert.True(shown);

                List<Dictionary<string, string>> rows = db.GetDataInfo("select * from UserArticleList");
                Assert.Single(rows);
                Assert.Equal("周报", rows[0]["WorkContent"]);
                Assert.Equal("http://127.0.0.1/a.html", rows[0]["WorkContentList"]);
                Assert.StartsWith("2024-03-05", rows[0]["WorkDate"]);

                ListContentView list = DialogTestEnv.Field<ListContentView>(ucArticle, "lstViewWorkList");
                TreeListNode node = DialogTestEnv.NodeWithTag(list, rows[0]["GUID"]);
                list.SelectedNode = node;
                DialogTestEnv.Call(ucArticle, "lstViewWorkList_NodeMouseClick", list, node);

                Dictionary<string, string> read = db.GetDataInfo("UserArticleList", "GUID", rows[0]["GUID"])[0];
                // Important holds the read count, which is 1 after the first opening. FinishTime
                // and ProcessTime are both filled.
                Assert.Equal("1", read["Important"]);
                Assert.Equal("查看", read["ReceiveState"]);
                Assert.NotEqual("", read["FinishTime"]);
                Assert.NotEqual("", read["ProcessTime"]);

                // Opening it again counts a second read and keeps the first-read time.
                db.UpdateDataInfo("UserArticleList", read["GUID"], new string[] { "FinishTime" }, new string[] { "2024-03-05 09:00:00" });
                DialogTestEnv.Call(ucArticle, "lstViewWorkList_NodeMouseClick", list, node);
                read = db.GetDataInfo("UserArticleList", "GUID", rows[0]["GUID"])[0];
                Assert.Equal("2", read["Important"]);
                Assert.Equal("2024-03-05 09:00:00", read["FinishTime"]);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
