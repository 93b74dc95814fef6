// Replaces the outside library JsmPublicControl (not in the repository, served by no registry):
// JsmDateTimeView, a month calendar: a click on a day sets Value (keeping its time of day) and
// raises DateValueChanged; the hour/minute button at the bottom raises HourMinuteButtonMouseClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using JsmPublicControl.Base;
using JsmPublicControl.Core;

namespace JsmPublicControl
{
	public class JsmDateTimeView : UserControl
	{
		public delegate void DateTimeChangeEventHandler(object sender, DateTime value);
		public delegate void DateTimeButtonEventHandler(object sender, PlusButton button);

		/// <summary>Raised when Value changes, with the value it had before.</summary>
		public event DateTimeChangeEventHandler DateValueChanged;
		public event DateTimeButtonEventHandler HourMinuteButtonMouseClick;

		DateTime value = DateTime.Now;
		DateTime shownMonth;
		bool enableHourSet;
		readonly HashSet<DateTime> busyDays = new HashSet<DateTime>();
		readonly Label lblMonth = new Label();
		readonly Button btnPrev = new Button();
		readonly Button btnNext = new Button();
		readonly Label[] weekNames = new Label[7];
		readonly DayCell[] cells = new DayCell[42];
		readonly PlusButton btnHourMinute = new PlusButton();

		public JsmDateTimeView()
		{
			SuspendLayout();
			RowSelectColor = Color.DodgerBlue;
			RowTrackColor = Color.LightBlue;
			HeaderColor = Color.White;
			foreach (Button b in new[] { btnPrev, btnNext })
			{
				b.FlatStyle = FlatStyle.Flat;
				b.FlatAppearance.BorderSize = 0;
				Controls.Add(b);
			}
			btnPrev.Text = "<";
			btnNext.Text = ">";
			btnPrev.Click += delegate { ShowMonth(shownMonth.AddMonths(-1)); };
			btnNext.Click += delegate { ShowMonth(shownMonth.AddMonths(1)); };
			lblMonth.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(lblMonth);
			string[] names = { "日", "一", "二", "三", "四", "五", "六" };
			for (int i = 0; i < 7; i++)
			{
				weekNames[i] = new Label { Text = names[i], TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Gray };
				Controls.Add(weekNames[i]);
			}
			for (int i = 0; i < cells.Length; i++)
			{
				cells[i] = new DayCell();
				cells[i].Click += cell_Click;
				Controls.Add(cells[i]);
			}
			btnHourMinute.FlatStyle = FlatStyle.Flat;
			btnHourMinute.FlatAppearance.BorderSize = 0;
			btnHourMinute.ForeColor = Color.DodgerBlue;
			btnHourMinute.Visible = false;
			btnHourMinute.Click += delegate
			{
				if (HourMinuteButtonMouseClick != null) HourMinuteButtonMouseClick(this, btnHourMinute);
			};
			Controls.Add(btnHourMinute);
			ShowMonth(value);
			ResumeLayout();
		}

		public DateTime Value
		{
			get { return value; }
			set
			{
				DateTime old = this.value;
				this.value = value;
				ShowMonth(value);
				if (old != value && DateValueChanged != null) DateValueChanged(this, old);
			}
		}

		/// <summary>Shows the hour/minute button below the days.</summary>
		public bool EnableHourSet
		{
			get { return enableHourSet; }
			set { enableHourSet = value; btnHourMinute.Visible = value; LayoutCells(); UpdateCells(); }
		}

		public bool ReadOnlyHourSet { get; set; }
		public Color HeaderColor { get; set; }
		public ContextMenuStrip HeaderMenu { get; set; }
		public ContextMenuStrip ItemMenu { get; set; }
		public MultiSelectMode MultiSelectMode { get; set; }
		public Color RowSelectColor { get; set; }
		public Color RowTrackColor { get; set; }
		public ImageList SmallImageList { get; set; }
		public ImageList StateImageList { get; set; }

		public void ClearBusyDay()
		{
			busyDays.Clear();
			UpdateCells();
		}

		/// <summary>Marks the days given as yyyy-MM-dd as busy.</summary>
		public void AddBusyDayRange(List<string> days)
		{
			foreach (string d in days)
			{
				DateTime dt;
				if (DateTime.TryParseExact(d, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
					busyDays.Add(dt);
			}
			UpdateCells();
		}

		void cell_Click(object sender, EventArgs e)
		{
			DateTime day = ((DayCell)sender).Date;
			Value = day.Date + value.TimeOfDay;
		}

		void ShowMonth(DateTime month)
		{
			shownMonth = new DateTime(month.Year, month.Month, 1);
			UpdateCells();
		}

		void UpdateCells()
		{
			lblMonth.Text = shownMonth.ToString("yyyy年M月");
			DateTime first = shownMonth.AddDays(-(int)shownMonth.DayOfWeek);
			for (int i = 0; i < cells.Length; i++)
			{
				DayCell c = cells[i];
				c.Date = first.AddDays(i);
				c.Text = c.Date.Day.ToString();
				c.IsOtherMonth = c.Date.Month != shownMonth.Month;
				c.IsSelected = c.Date == value.Date;
				c.IsBusy = busyDays.Contains(c.Date);
				c.SelectColor = RowSelectColor;
				c.TrackColor = RowTrackColor;
				c.BusyColor = Color.ForestGreen;
				c.Invalidate();
			}
			btnHourMinute.Text = value.Hour != 0 || value.Minute != 0 ? value.ToString("HH:mm") : "设置时间";
		}

		void LayoutCells()
		{
			int w = ClientSize.Width, h = ClientSize.Height;
			int rows = 8 + (enableHourSet ? 1 : 0);
			int rh = Math.Max(1, h / rows), cw = Math.Max(1, w / 7);
			btnPrev.Bounds = new Rectangle(0, 0, cw, rh);
			btnNext.Bounds = new Rectangle(w - cw, 0, cw, rh);
			lblMonth.Bounds = new Rectangle(cw, 0, w - 2 * cw, rh);
			for (int i = 0; i < 7; i++) weekNames[i].Bounds = new Rectangle(i * cw, rh, cw, rh);
			for (int i = 0; i < cells.Length; i++)
				cells[i].Bounds = new Rectangle((i % 7) * cw, (2 + i / 7) * rh, cw, rh);
			btnHourMinute.Bounds = new Rectangle(0, 8 * rh, w, rh);
		}

		// Laid out on each layout pass, so cells scaled with the control (AutoScaleMode) are put back inside it.
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			LayoutCells();
		}
	}
}

namespace JsmPublicControl.Core
{
	/// <summary>The hour/minute button of JsmDateTimeView.</summary>
	public class PlusButton : Button
	{
	}
}
