/*
 * A WinForms panel that builds radio buttons from caller-given sort options and from fixed filter
 * options, shows the current rule, and reports each user choice through public delegate fields.
 * The constructor builds the controls, and SetSortType then checks the buttons that match a rule
 * dictionary and refreshes the date-range label from the local database. Each handler invokes its
 * delegate only when a caller has assigned it. Each call passes a (type, value) pair, and what the
 * pair carries depends on the delegate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SolraTro.Service;

namespace SolraTro
{
	public partial class UcSort : UserControl
	{
		private Dictionary<string, string> dcSortType = new Dictionary<string, string>();
		public delegate void SortSelectDelegate(string type, string value);
		public SortSelectDelegate SelectSortDesc;
		public SortSelectDelegate SelectSortType;
		public SortSelectDelegate SelectFilterType;
		public SortSelectDelegate SelectFilterDone;
		public SortSelectDelegate SelectFilterKey;
		public SortSelectDelegate SelectAdvanceBack;
		private Dictionary<string, string> sortRule = new Dictionary<string, string>();
		public SortSelectDelegate SelectBack;
		/// <summary>
		/// Each dcSortType key becomes a button's Tag and its value the button text. The buttons
		/// stack 30 px apart from y=20, so three options sit at 20, 50 and 80. The filter rows run
		/// across their panels 72 px apart from x=4, giving 4, 76 and 148.
		/// </summary>
		public UcSort(Dictionary<string, string> dcSortType, bool haveType, bool haveDone, bool haveAdvance)
		{
			InitializeComponent();
			this.dcSortType = dcSortType;
			int y = 20;
			// This empties the group box before the generated sort buttons are added, so its
			// children are only those buttons.
			gbSortType.Controls.Clear();
			foreach (string s in dcSortType.Keys)
			{
				string key = s;
				var rd = new RadioButton();
				rd.Text = dcSortType[key];
				rd.Tag = key;
				rd.Location = new Point(20, y);
				rd.Click += new EventHandler(rd_Click);
				gbSortType.Controls.Add(rd);
				y += 30;
			}
			// The filter buttons sit inside their own panels, so their row starts near the panel
			// top rather than after the sort list.
			y = 5;
			if (haveType)
			{
				var dcFilterType = new Dictionary<string, string>();
				dcFilterType.Add("filterTypeNone", "未分类");
				dcFilterType.Add("filterTypeExist", "已分类");
				dcFilterType.Add("filterTypeAll", "全部");
				int x = 4;
				foreach (string s in dcFilterType.Keys)
				{
					string key = s;
					var rd = new RadioButton();
					rd.Text = dcFilterType[key];
					rd.Tag = key;
					rd.Location = new Point(x, y);
					rd.Click += new EventHandler(rdFilterType_Click);
					rd.AutoSize = true;
					panelFilterType.Controls.Add(rd);
					x += 72;
				}
			}
			if (haveDone)
			{
				var dcFilterDone = new Dictionary<string, string>();
				dcFilterDone.Add("filterUnFinish", "未完成");
				dcFilterDone.Add("filterFinish", "已完成");
				dcFilterDone.Add("filterAll", "全部");
				int x = 4;
				foreach (string s in dcFilterDone.Keys)
				{
					string key = s;
					var rd = new RadioButton();
					rd.Text = dcFilterDone[key];
					rd.Tag = key;
					rd.Location = new Point(x, y);
					rd.Click += new EventHandler(rdFilterDone_Click);
					rd.AutoSize = true;
					panelFilterDone.Controls.Add(rd);
					x += 72;
				}
			}
			if (!haveAdvance)
			{
				lblAdvanceInfo.Visible = false;
				lnkBtnAdvanceSet.Visible = false;
			}
		}
		void UcSort_Load(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// This keeps a reference to the caller's dictionary rather than a copy, and any missing
		/// key falls back to a default. A rule without "sortDesc" gets the default "sortDesc",
		/// which is not "1", so the ascending button is checked. A tag that matches no button
		/// leaves that group's check state unchanged.
		/// </summary>
		public void SetSortType(Dictionary<string, string> dcSortRule, string uiName)
		{
			lblUIName.Text = "(" + uiName + ")";
			this.sortRule = dcSortRule;
			var sortRule = this.sortRule.ContainsKey("sortRule") ? this.sortRule["sortRule"] : "sortWorkDate";
			var sortDesc = this.sortRule.ContainsKey("sortDesc") ? this.sortRule["sortDesc"] : "sortDesc";
			var filterType = this.sortRule.ContainsKey("filterType") ? this.sortRule["filterType"] : "filterTypeAll";
			var filterDone = this.sortRule.ContainsKey("filterFinish") ? this.sortRule["filterFinish"] : "filterAll";
			var filterKey = this.sortRule.ContainsKey("filterKey") ? this.sortRule["filterKey"] : "";
			if (sortDesc == "1")
			{
				this.rdSortDesc.Checked = true;
			}
			else
			{
				this.rdSortADesc.Checked = true;
			}
			foreach (Control c in this.gbSortType.Controls)
			{
				var rd = c as RadioButton;
				if (rd.Tag != null && rd.Tag.ToString() == sortRule)
				{
					rd.Checked = true;
				}
			}
			foreach (Control c in this.panelFilterType.Controls)
			{
				var rd = c as RadioButton;
				if (rd.Tag != null && rd.Tag.ToString() == filterType)
				{
					rd.Checked = true;
				}
			}
			foreach (Control c in this.panelFilterDone.Controls)
			{
				var rd = c as RadioButton;
				if (rd.Tag != null && rd.Tag.ToString() == filterDone)
				{
					rd.Checked = true;
				}
			}
			this.txtFilterKey.Text = filterKey;
			AdvanceSetInfo();
		}
		/// <summary>
		/// Only the checked button reports. Its Tag goes out as the type with an empty value.
		/// </summary>
		void rd_Click(object sender, EventArgs e)
		{
			var rd = sender as RadioButton;
			if (rd.Checked)
			{
				var sortRule = rd.Tag.ToString();
				if (SelectSortType != null)
				{
					SelectSortType(sortRule, "");
				}
			}
		}
		/// <summary>
		/// The Tag is passed as both the type and the value. The done-filter handler below works
		/// the same way.
		/// </summary>
		void rdFilterType_Click(object sender, EventArgs e)
		{
			var rd = sender as RadioButton;
			if (rd.Checked)
			{
				var sortRule = rd.Tag.ToString();
				if (SelectFilterType != null)
				{
					SelectFilterType(sortRule, sortRule);
				}
			}
		}
		void rdFilterDone_Click(object sender, EventArgs e)
		{
			var rd = sender as RadioButton;
			if (rd.Checked)
			{
				var sortRule = rd.Tag.ToString();
				if (SelectFilterDone != null)
				{
					SelectFilterDone(sortRule, sortRule);
				}
			}
		}
		/// <summary>
		/// Only the Enter key triggers this. The text, which may be empty, is sent as both
		/// arguments.
		/// </summary>
		void txtFilterKey_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				var key = this.txtFilterKey.Text;
				if (SelectFilterKey != null)
				{
					SelectFilterKey(key, key);
				}
			}
		}
		/// <summary>
		/// Both order handlers read rdSortDesc rather than the sender, so either click reports "1"
		/// when descending is checked and "0" otherwise.
		/// </summary>
		void rdSortADesc_Click(object sender, EventArgs e)
		{
			if (this.rdSortDesc.Checked)
			{
				if (SelectSortDesc != null)
				{
					SelectSortDesc("sortDesc", "1");
				}
			}
			else
			{
				if (SelectSortDesc != null)
				{
					SelectSortDesc("sortDesc", "0");
				}
			}
		}
		void rdSortDesc_Click(object sender, EventArgs e)
		{
			if (this.rdSortDesc.Checked)
			{
				if (SelectSortDesc != null)
				{
					SelectSortDesc("sortDesc", "1");
				}
			}
			else
			{
				if (SelectSortDesc != null)
				{
					SelectSortDesc("sortDesc", "0");
				}
			}
		}
		/// <summary>
		/// The dialog receives the checked sort button's Tag, or "" when none is checked. Only an
		/// OK result refreshes the label and notifies the caller with empty arguments.
		/// </summary>
		void lnkBtnAdvanceSet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var sortRule = "";
			foreach (Control c in this.gbSortType.Controls)
			{
				var rd = c as RadioButton;
				if (rd.Checked)
				{
					sortRule = rd.Tag.ToString();
				}
			}
			var frmSortAdvanceSet = new FrmSortAdvanceSet(sortRule);
			frmSortAdvanceSet.StartPosition = FormStartPosition.CenterParent;
			var result = frmSortAdvanceSet.ShowDialog();
			if (result == DialogResult.OK)
			{
				AdvanceSetInfo();
				if (SelectAdvanceBack != null)
				{
					SelectAdvanceBack("", "");
				}
			}
		}
		/// <summary>
		/// This builds the label from the first UserSysSet row named CollectorSortType. Val holds
		/// JSON with startdate and finishdate fields. With no row, the type stays "all" and the
		/// label is cleared. With type startfinishDate and both dates present, the text is "起:" +
		/// start + "至:" + end. An unrecognized type also clears the label.
		/// </summary>
		private void AdvanceSetInfo()
		{
			var data = SyncManage.sqliteDBService.GetDataInfo("UserSysSet", "Name", "CollectorSortType");
			var type = "all";
			var val = "";
			var startDate = "";
			var finishDate = "";
			if (data.Count > 0)
			{
				type = data[0]["Type"];
				val = data[0]["Val"];
				if (val != "")
				{
					var valObj = JObject.Parse(val);
					if (valObj.HasValues)
					{
						startDate = valObj.GetValue("startdate").ToString();
						finishDate = valObj.GetValue("finishdate").ToString();
					}
				}
			}
			string info = "";
			if (type == "all")
			{
			}
			else if (type == "startfinishDate")
			{
				if (startDate != "")
				{
					info = "起:" + startDate;
				}
				if (finishDate != "")
				{
					info += "至:" + finishDate;
				}
			}
			else if (type == "recentThreeMonth")
			{
				info = "近三个月";
			}
			else if (type == "recentSixMonth")
			{
				info = "近半年";
			}
			else if (type == "recentYear")
			{
				info = "近一年";
			}
			this.lblAdvanceInfo.Text = info;
		}
		/// <summary>
		/// This sends the typed keyword the same way Enter does, then signals SelectSortType with
		/// empty strings.
		/// </summary>
		void lnkBtnOK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var key = this.txtFilterKey.Text;
			if (SelectFilterKey != null)
			{
				SelectFilterKey(key, key);
			}
			if (SelectSortType != null)
			{
				SelectSortType("", "");
			}
		}
		/// <summary>
		/// The back button passes empty strings.
		/// </summary>
		void btnBack_Click(object sender, EventArgs e)
		{
			if (SelectBack != null)
			{
				SelectBack("", "");
			}
		}
	}
}
