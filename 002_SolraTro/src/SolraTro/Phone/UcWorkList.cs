/*
 * Shows a filtered list of work items as an indented tree with three columns: the text, a date or
 * person summary, and an importance icon. On load, and on each call to LoadDataWithType(uiType,
 * uiName, uiValue), the three current* fields are replaced and the sort rule is fetched again.
 * LoadLstWorkList then gets rows for the current type and value from caldebexDataService and
 * builds nodes from them, each linked to its parent by FatherGUID. It passes each node to
 * UpdateNodeInfo to fill in the derived text. The overload with no parameters reloads using the
 * stored type, value and sort rule.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;  // 引入class JsonConvert， public static class JsonConvert: Provides methods for converting between .NET types and JSON types.
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.DB;
using SolraTro.Service;
using SolraTro.TreeListHelper;

namespace SolraTro.Phone
{
	/// <summary>
	/// Description of UcWorkList.
	/// </summary>
	public class UcWorkList : UserControl
	{
		private SqliteDBService sqliteDBService;
		private CaldebexWorkData caldebexDataService = null;
		
		public string currentUIName = "收集箱";
		public string currentUIType = CaldebexWorkData.UI_Type_Thing_Collector;
		public string currentUIValue = CaldebexWorkData.UI_Type_Thing_Collector;
		/// <summary>
		/// Replaced on every LoadDataWithType(uiType, ...) call; UpdateNodeInfo reads only its
		/// "sortRule" key and falls back to "sortCreate" when that key is missing.
		/// </summary>
		public Dictionary<string, string> currentSortRule = new Dictionary<string, string>();
		public Dictionary<string, string> tempSortRule = new Dictionary<string, string>();
		/// <summary>
		/// The node map returned by CListHelper.TreeShowObject in the most recent LoadLstWorkList;
		/// it stays null until the first load.
		/// </summary>
		public Dictionary<string, TreeListNode> dcNode = null;		
		
		private System.Windows.Forms.Panel panel1;
		public ListContentView lstViewWorkList;
		private System.Windows.Forms.ImageList imageList2;
		private System.ComponentModel.IContainer components = null;
		
		public UcWorkList(SqliteDBService sqliteDBService, CaldebexWorkData caldebexDataService)
		{
			InitializeComponent();
			
			this.sqliteDBService = sqliteDBService;
			this.caldebexDataService = caldebexDataService;
			
			this.Load += new System.EventHandler(this.UcWorkList_Load);
			
			// These override the WhiteSmoke row colors set in InitializeComponent, so they must
			// run after it.
			this.lstViewWorkList.RowTrackColor = Color.FromArgb(235, 235, 235);
			this.lstViewWorkList.SeparateColor = true;
			this.lstViewWorkList.RowSpliteColor = Color.FromArgb(248, 248, 248);
		}
		
		void UcWorkList_Load(object sender, EventArgs e)
		{
			LoadDataWithType(currentUIType, currentUIName, currentUIValue);
		}
		
		public void LoadDataWithType(string uiType, string uiName, string uiValue)
		{
			currentUIType = uiType;
			currentUIName = uiName;
			currentUIValue = uiValue;
							
			// The sort rule is fetched only here, so the overload with no parameters keeps
			// whatever rule was loaded last.
			currentSortRule = caldebexDataService.GetSortRule(sqliteDBService);
			
			this.LoadLstWorkList();
		}
		
		public void LoadDataWithType()
		{
			this.LoadLstWorkList();
		}
		
		private void LoadLstWorkList()
		{
			List<Dictionary<string, string>> dicWorkList = caldebexDataService.GetWorkList(sqliteDBService, currentUIType, currentUIValue);
			
			// Only "WorkContent" is mapped to a column; UpdateNodeInfo later overwrites node.Text
			// with a numbered version of it.
			dcNode = CListHelper.TreeShowObject(
				this.lstViewWorkList                // 目标列表
				, dicWorkList                                       // 数据对象集合数组
				, new List<string>() {"WorkContent"}             // 列名对应字段数组
				, "GUID"                                            // 本节点对应字段名称
				, "FatherGUID"                                      // 父节点字段名称
				, 0);                                               // 节点图片索引
			
			// 数据显示时需计算衍生值
			TreeListNode node_Key;
			foreach(string key in dcNode.Keys)
			{
				node_Key = dcNode[key];
				UpdateNodeInfo(node_Key);
			}
			
			// Clearing the selection and the scroll position makes each reload start at the first
			// row with nothing selected.
			this.lstViewWorkList.SelectedNode = null;
			this.lstViewWorkList.vscrollBar.Value = 0;
			this.lstViewWorkList.ExpandAll();  // 必须放在数据添加结束处
			this.lstViewWorkList.Invalidate();
		}

		#region 20170721 GetStateImageIndex 状态图片显示
		
		/// <summary>
		/// Maps a state word to its image in imageList2 (0 to 5). For example, "延迟" gives 3. Any
		/// unknown state shares index 0 with "未开始".
		/// </summary>
		public int GetStateImageIndex(string workState)
		{
			int index = 0;
			switch(workState)
			{
				case "完成": index = 1; break;
				case "未开始": index = 0; break;
				case "进行中": index = 2; break;
				case "延迟": index = 3; break;
				case "暂停": index = 4; break;
				case "取消": index = 5; break;
				default: index = 0; break;
			}
			return index;
		}
		#endregion
		
		/// <summary>
		/// Expects node.Info to be a string dictionary holding at least WorkContent, WorkState,
		/// Important and GUID. The date branches also read WorkDate or CreatedAt without a key
		/// check. The text for the second column is built from dates when neither FromID nor ToID
		/// is set, and from sender and receiver otherwise.
		/// </summary>
		public void UpdateNodeInfo(TreeListNode node)
		{
			Dictionary<string, string> info = node.Info as Dictionary<string, string>; 
			// Numbers each row from its index, so index 2 with content "Call" shows "3. Call".
			node.Text = node.Index + 1 + ". " + info["WorkContent"];
			node.ImageIndex = node.SelectedImageIndex = GetStateImageIndex(info["WorkState"]);
			
			string subText = "";
			string fromID = info.ContainsKey("FromID") ? info["FromID"] : "";
			string toID = info.ContainsKey("ToID") ? info["ToID"] : "";
			if(fromID == "" && toID == "")
			{
				if(currentUIType == CaldebexWorkData.UI_Type_Thing_Date)
				{
					subText = SyncManage.GetDateDistance(info["WorkDate"]);
					// A time of "00:00" counts as no time. For today only the time is shown, such
					// as "14:30"; otherwise it follows the distance text, as in "<distance>
					// 14:30".
					if(info.ContainsKey("WorkTime") && info["WorkTime"] != "" && info["WorkTime"] != "00:00")
					{
						if(subText == "今天")
						{
							subText = info["WorkTime"];
						}
						else
						{
							subText = subText + " " + info["WorkTime"];
						}
					}
				}
				else
				{
					var tempDicSortRule = currentSortRule;
					// With sortWorkDate the start date gets the prefix "起:", but it falls back to
					// CreatedAt, with no prefix, when WorkDate is empty. With sortFinishDate the
					// finish date gets the prefix "止:". Any other rule shows the creation date.
					string sortRule = tempDicSortRule.ContainsKey("sortRule") ? tempDicSortRule["sortRule"] : "sortCreate";
					if(sortRule == "sortWorkDate")
					{
						if(info["WorkDate"] == "")
						{
							subText = SyncManage.GetDateDistance(info["CreatedAt"]);
						}
						else
						{
							subText = SyncManage.GetDateDistance(info["WorkDate"]);
							if(info.ContainsKey("WorkTime") && info["WorkTime"] != "" && info["WorkTime"] != "00:00")
							{
								if(subText == "今天")
								{
									subText = info["WorkTime"];
								}
								else
								{
									subText = subText + " " + info["WorkTime"];
								}
							}
							subText = "起:" + subText;
						}
					}
					else if(sortRule == "sortFinishDate")
					{
						if(info.ContainsKey("FinishTime") && info["FinishTime"] != "")
						{
							subText = "止:" + SyncManage.GetDateDistance(info["FinishTime"]);
						}
						else
						{
							subText = SyncManage.GetDateDistance(info["CreatedAt"]);
						}
					}
					else
					{
						subText = SyncManage.GetDateDistance(info["CreatedAt"]);
					}
				}
			}
			else
			{
				if(fromID != "")
				{
					// Person IDs not found in SyncManage.dcPerson are shown as "（）".
					string fromPerson = SyncManage.dcPerson.ContainsKey(fromID) ? SyncManage.dcPerson[fromID] : "（）";
					// The trailing space separates this From part from the To part when both IDs
					// are set.
					subText = info["FromName"] + "·From " + fromPerson + " ";
					if(info.ContainsKey("FromTime") && info["FromTime"] != "")
					{
						subText = subText + "·" + SyncManage.GetDateDistance(info["FromTime"]);
					}
				}
				if(toID != "")
				{
					// ToID holds the receiver first and the notified users after it, comma-joined.
					string receiverID = toID.Split(',')[0];
					string toPerson = SyncManage.dcPerson.ContainsKey(receiverID) ? SyncManage.dcPerson[receiverID] : "（）";
					subText = subText + info["ToName"] + "·To " + toPerson;
					if(info.ContainsKey("ToTime") && info["ToTime"] != "")
					{
						subText = subText + "·" + SyncManage.GetDateDistance(info["ToTime"]);
					}
					// The receive state is appended in parentheses after "已".
					subText = subText + "(已" + info["ReceiveState"] + ")";
				}
			}
			
			int iconIndex = 0;
			// If Important doesn't parse, iconIndex stays 0. A value of "2" selects image 8,
			// "优先级2.png".
			int.TryParse(info["Important"], out iconIndex);
			
			// These two sub-items fill the 日期 and 重要度 columns in that order.
			node.SubItems.Add(subText, -1);
			node.SubItems.Add("", 6 + iconIndex);    // 6 + iconIndex 6-9
			
			// The data service builds the child summary text from the item's GUID, and the node
			// shows it as its subtitle.
			string wChildCount = caldebexDataService.GetWorkChildTitle(info["GUID"]);
			node.SubTitle = wChildCount;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader1 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader2 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader3 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcWorkList));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstViewWorkList = new JsmTreeList.ListContentView();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lstViewWorkList);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(382, 554);
			this.panel1.TabIndex = 0;
			// 
			// lstViewWorkList
			// 
			this.lstViewWorkList.AllowDrop = true;
			this.lstViewWorkList.BackColor = System.Drawing.Color.White;
			this.lstViewWorkList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstViewWorkList.CheckSize = 20;
			this.lstViewWorkList.ColumnAutoSize = true;
			toggleColumnHeader1.Font = null;
			toggleColumnHeader1.ForeColor = System.Drawing.Color.Black;
			toggleColumnHeader1.Hovered = false;
			toggleColumnHeader1.Image = null;
			toggleColumnHeader1.Index = 0;
			toggleColumnHeader1.Pressed = false;
			toggleColumnHeader1.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Average;
			toggleColumnHeader1.Selected = false;
			toggleColumnHeader1.ShowProgress = false;
			toggleColumnHeader1.Text = "文本";
			toggleColumnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader1.Visible = true;
			toggleColumnHeader1.Width = 82;
			toggleColumnHeader2.Font = null;
			toggleColumnHeader2.ForeColor = System.Drawing.Color.Silver;
			toggleColumnHeader2.Hovered = false;
			toggleColumnHeader2.Image = null;
			toggleColumnHeader2.Index = 0;
			toggleColumnHeader2.Pressed = false;
			toggleColumnHeader2.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Average;
			toggleColumnHeader2.Selected = false;
			toggleColumnHeader2.ShowProgress = false;
			toggleColumnHeader2.Text = "日期";
			toggleColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			toggleColumnHeader2.Visible = true;
			toggleColumnHeader2.Width = 240;
			toggleColumnHeader3.Font = null;
			toggleColumnHeader3.ForeColor = System.Drawing.Color.LightGray;
			toggleColumnHeader3.Hovered = false;
			toggleColumnHeader3.Image = null;
			toggleColumnHeader3.Index = 0;
			toggleColumnHeader3.Pressed = false;
			toggleColumnHeader3.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.Average;
			toggleColumnHeader3.Selected = false;
			toggleColumnHeader3.ShowProgress = false;
			toggleColumnHeader3.Text = "重要度";
			toggleColumnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			toggleColumnHeader3.Visible = true;
			toggleColumnHeader3.Width = 60;
			this.lstViewWorkList.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
			toggleColumnHeader1,
			toggleColumnHeader2,
			toggleColumnHeader3});
			this.lstViewWorkList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewWorkList.DropNode = null;
			this.lstViewWorkList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lstViewWorkList.ForeColor = System.Drawing.Color.Black;
			this.lstViewWorkList.HeaderColor = System.Drawing.Color.White;
			this.lstViewWorkList.HeaderMenu = null;
			this.lstViewWorkList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewWorkList.ItemHeight = 36;
			this.lstViewWorkList.ItemMenu = null;
			this.lstViewWorkList.Location = new System.Drawing.Point(0, 0);
			this.lstViewWorkList.MultiSelect = true;
			this.lstViewWorkList.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.RowsAndFirstColumn;
			this.lstViewWorkList.Name = "lstViewWorkList";
			this.lstViewWorkList.RowCheckColor = System.Drawing.Color.LightGray;
			this.lstViewWorkList.RowExpandColor = System.Drawing.Color.LightGray;
			this.lstViewWorkList.RowSelectColor = System.Drawing.Color.Gainsboro;
			this.lstViewWorkList.RowSelectForeColor = System.Drawing.Color.Black;
			this.lstViewWorkList.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
			this.lstViewWorkList.RowTrackColor = System.Drawing.Color.WhiteSmoke;
			this.lstViewWorkList.SelectedNode = null;
			this.lstViewWorkList.SeparateLine = true;
			this.lstViewWorkList.Size = new System.Drawing.Size(382, 554);
			this.lstViewWorkList.SmallImageList = this.imageList2;
			this.lstViewWorkList.StateImageList = null;
			this.lstViewWorkList.TabIndex = 4;
			this.lstViewWorkList.Text = "listContentView1";
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "未开始.png");
			this.imageList2.Images.SetKeyName(1, "完成.png");
			this.imageList2.Images.SetKeyName(2, "进行中.png");
			this.imageList2.Images.SetKeyName(3, "延迟.png");
			this.imageList2.Images.SetKeyName(4, "暂停.png");
			this.imageList2.Images.SetKeyName(5, "取消.png");
			this.imageList2.Images.SetKeyName(6, "优先级4.png");
			this.imageList2.Images.SetKeyName(7, "优先级3.png");
			this.imageList2.Images.SetKeyName(8, "优先级2.png");
			this.imageList2.Images.SetKeyName(9, "优先级1.png");
			// 
			// UcWorkList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "UcWorkList";
			this.Size = new System.Drawing.Size(382, 554);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		
		}
	}
}
