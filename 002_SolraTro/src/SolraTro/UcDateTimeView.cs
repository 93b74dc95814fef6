/*
 * A user control that pairs a calendar view with a side panel of generated buttons for choosing a
 * day period, an hour and a minute. The constructor builds the button rows and then narrows the
 * control to the calendar alone. The set-hour button, or the calendar's hour/minute button,
 * toggles the width to show or hide the side panel. Hour and minute clicks rebuild
 * dtViewSelect.Value from its date plus the stored hour and minute, with seconds set to zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JsmPublicControl;

namespace SolraTro
{
	public partial class UcDateTimeView : UserControl
	{
		
		/// <summary>
		/// Zero means no hour chosen yet. btnHourType_Click resets it to zero, and btnMinute_Click
		/// then falls back to the first hour button.
		/// </summary>
		int hour = 0;
		int minute = 0;
		
		/// <summary>
		/// 11, 17 and 18 each appear in two lists, so UpdateDateTime's first-match order files 11
		/// under 上午 and 17 or 18 under 下午.
		/// </summary>
		string[] hours1 = new string[]{"7","8","9","10","11"};
		string[] hours2 = new string[]{"11","12"};
		string[] hours3 = new string[]{"13","14","15","16","17","18"};
		string[] hours4 = new string[]{"17","18","19","20","21","22"};
		
		public UcDateTimeView()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			LoadHourTypeButton();
			LoadHourButton("上午");
			LoadMinuteButton();
			this.Width = panel1.Width;
		}
		public bool EnableHourSet
		{
			get{
				return dtViewSelect.EnableHourSet;
			}
			set{
				dtViewSelect.EnableHourSet = value;
			}
		}
		public void HiddenBottomButton(){
			this.panel3.Visible = false;
			// With panel3 hidden, the height shrinks to the calendar panel alone.
			this.Height = panel2.Height;
		}
		void btnSetHour_Click(object sender, EventArgs e)
		{
			// Widths are the calendar panel's (calendar only) and that plus the side panel's buttons
			// with their margins, taken from the panels as scaled for the font.
			if (this.Width <= panel1.Width) {
				// At designer sizes this is 257 + 272 + 7 = 536.
				this.Width = panel1.Width + panelHourType.Right + panelHourType.Left;
			}else{
				this.Width = panel1.Width;
			}
		}
		
		void dtViewSelect_HourMinuteButtonMouseClick(object sender, JsmPublicControl.Core.PlusButton e)
		{
			btnSetHour_Click(null,null);
		}
		#region 设置时间相关
		void SetButtonStyle(JsmButton btn){
			btn.BackColor = Color.WhiteSmoke;
			btn.ForeColor = Color.DimGray;
			btn.HoverColor = Color.LightGray;
			btn.BorderStyle = BorderStyle.FixedSingle;
			btn		.Font = new Font("微软雅黑",12);
		}
		/// <summary>
		/// Buttons are matched by their Text. A text that matches no button, such as "", leaves
		/// every button in the row unhighlighted.
		/// </summary>
		void ActiveButton(Panel panel,string text){
			foreach(Control c in panel.Controls){
				if (c.Text == text) {
					c.ForeColor = Color.WhiteSmoke;
					c.BackColor = Color.DodgerBlue;
				}else{
					c.BackColor = Color.WhiteSmoke;
					c.ForeColor = Color.DimGray;
				}
			}
		}
		void LoadHourTypeButton(){
			string[] types = new string[]{"上午","中午","下午","晚上"};
			// For example, 265 / 4 - 2 = 64 pixels per period button.
			int width = this.panelHourType.Width/types.Length-2;
			for (int i = 0; i < types.Length; i++) {
				JsmButton btn = new JsmButton();
				this.panelHourType.Controls.Add(btn);
				SetButtonStyle(btn);
				btn.Width = width;
				btn.Text = types[i];
				btn.Dock = DockStyle.Right;
				btn.Click += btnHourType_Click;
			}
		}
		void LoadHourButton(string type){
			string[] hours = null;
			switch (type) {
				case "上午":
					hours = this.hours1;
					break;
				case "中午":
					hours = this.hours2;
					break;
				case "下午":
					hours = this.hours3;
					break;
				case "晚上":
					hours = this.hours4;
					break;
			}
			// The row is rebuilt on every period change, so any earlier hour highlight is lost.
			this.panelHour.Controls.Clear();
			// The hour row uses panelHourType's width, which matches panelHour's 265: two hours
			// give 130 pixels each, six give 42.
			int width = this.panelHourType.Width/hours.Length-2;
			for (int i = 0; i < hours.Length; i++) {
				JsmButton btn = new JsmButton();
				this.panelHour.Controls.Add(btn);
				SetButtonStyle(btn);
				btn.Width = width;
				btn.Text = hours[i];
				btn.Dock = DockStyle.Right;
				btn.Click += btnHour_Click;
			}
		}
		
		void LoadMinuteButton(){
			string[] minutes = new string[]{"0","10","15","20","30","45"};
			int width = this.panelHourType.Width/minutes.Length-2;
			for (int i = 0; i < minutes.Length; i++) {
				JsmButton btn = new JsmButton();
				this.panelMinute.Controls.Add(btn);
				SetButtonStyle(btn);
				btn.Width = width;
				btn.Text = minutes[i];
				btn.Dock = DockStyle.Right;
				btn.Click += btnMinute_Click;
			}
		}
		void btnHourType_Click(object sender, EventArgs e)
		{
			string text = (sender as JsmButton).Text;
			ActiveButton(this.panelHourType,text);
			LoadHourButton(text);
			// Only the field is reset; dtViewSelect.Value keeps its old hour until an hour or
			// minute is clicked.
			this.hour = 0;
		}
		
		void btnHour_Click(object sender, EventArgs e)
		{
			string text = (sender as JsmButton).Text;
			ActiveButton(this.panelHour,text);
			
			this.hour = int.Parse(text);
			DateTime nt = dtViewSelect.Value;
			// The hour is combined with the last chosen minute.
			dtViewSelect.Value = new DateTime(nt.Year,nt.Month,nt.Day,this.hour,this.minute,0);
		}
		void btnMinute_Click(object sender, EventArgs e)
		{
			string text = (sender as JsmButton).Text;
		
			ActiveButton(this.panelMinute,text);
			if (this.hour == 0) {
				// Controls[0] is the first hour added, for example "7" for 上午.
				string fh = this.panelHour.Controls[0].Text;
				ActiveButton(this.panelHour,fh);
				this.hour = int.Parse(fh);
			}
			this.minute = int.Parse(text);
			DateTime nt = dtViewSelect.Value;
			dtViewSelect.Value = new DateTime(nt.Year,nt.Month,nt.Day,this.hour,this.minute,0);
		}
		/// 刷新时间
		public void UpdateDateTime(int h, int m)
		{
			this.hour = h;
			this.minute = m;
			DateTime nt = dtViewSelect.Value;
			dtViewSelect.Value = new DateTime(nt.Year,nt.Month,nt.Day,this.hour,this.minute,0);
			
			//选择时段
			string type = "上午";
			// An hour found in no list, such as 0 or 23, keeps the 上午 default, and no hour button
			// ends up highlighted.
			if (Array.IndexOf(hours1, hour.ToString()) >= 0) {
				type =  "上午";
			}else if (Array.IndexOf(hours2, hour.ToString()) >= 0) {
				type =  "中午";
			}else if (Array.IndexOf(hours3, hour.ToString()) >= 0) {
				type =  "下午";
			}else if (Array.IndexOf(hours4, hour.ToString()) >= 0) {
				type =  "晚上";
			}
			ActiveButton(this.panelHourType,type);
			LoadHourButton(type);
			// This must run after LoadHourButton, which recreates the hour buttons without any
			// highlight.
			ActiveButton(this.panelHour,hour.ToString());
			// 0:00 clears the minute highlight, and a minute missing from the row, such as 5, also
			// leaves none highlighted.
			if (this.hour == 0 && this.minute == 0) {
				ActiveButton(this.panelMinute,"");
			}else{
				ActiveButton(this.panelMinute,minute.ToString());
			}
		}
		#endregion
	}
}
