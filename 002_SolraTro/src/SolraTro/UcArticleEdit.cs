/*
 * Shows an article in a WebBrowser hosted in panelBrowse: LoadArticleInfo sets the title label
 * from the WorkContent entry and navigates to the WorkContentList entry.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SolraTro
{
	public partial class UcArticleEdit : UserControl
	{
		WebBrowser webBrowser = null;
		Dictionary<string,string> articleInfo = null;
		public UcArticleEdit()
		{
			InitializeComponent();
			
			this.webBrowser = new WebBrowser();
			this.panelBrowse.Controls.Add(webBrowser);
			webBrowser.Dock = DockStyle.Fill;
			webBrowser.ScriptErrorsSuppressed = true;
		}
		
		public void LoadArticleInfo( Dictionary<string,string> articleInfo )
		{
			if( articleInfo == null ) return;
			this.articleInfo = articleInfo;
			
			// The browser is taken off the panel and put back only after a non-empty
			// WorkContentList starts navigating, so a missing or empty entry leaves the panel
			// blank.
			if( panelBrowse.Contains(webBrowser) ){
				panelBrowse.Controls.Remove(webBrowser);
			}
			
			// WorkContent must be present, since the dictionary indexer throws when the key is
			// missing.
			this.lblArticleTitle.Text = articleInfo["WorkContent"];
			Application.DoEvents();
			
			string loadTxt = articleInfo.ContainsKey("WorkContentList")?articleInfo["WorkContentList"]:"";
			if( !string.IsNullOrEmpty( loadTxt ) ){
				webBrowser.Navigate( loadTxt );
				this.panelBrowse.Controls.Add(webBrowser);
			}
			
		}
	}
}
