// Replaces the outside library JsmDateTimePicker (not in the repository, served by no registry):
// DatePickerView, a strip with the seven days (Sunday first) of the week that holds Value; a click
// on a day or on the arrows sets Value and raises DateValueChanged with the value it had before.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using JsmPublicControl;

namespace JsmDateTimePicker
{
	public class DatePickerView : UserControl
	{
		public delegate void DateTimeChangeEventHandler(object sender, DateTime value);

		public event DateTimeChangeEventHandler DateValueChanged;

		static readonly string[] WeekNames = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
		DateTime value = DateTime.Now;
		readonly HashSet<DateTime> busyDays = new HashSet<DateTime>();
		readonly DayCell[] cells = new DayCell[7];
		readonly Button btnPrev = new Button();
		readonly Button btnNext = new Button();

		public DatePickerView()
		{
			RowSelectColor = SystemColors.Highlight;
			RowTrackColor = Color.LightBlue;
			RowBusyColor = Color.ForestGreen;
			foreach (Button b in new[] { btnPrev, btnNext })
			{
				b.FlatStyle = FlatStyle.Flat;
				b.FlatAppearance.BorderSize = 0;
				Controls.Add(b);
			}
			btnPrev.Text = "<";
			btnNext.Text = ">";
			btnPrev.Click += delegate { Value = value.AddDays(-7); };
			btnNext.Click += delegate { Value = value.AddDays(7); };
			for (int i = 0; i < cells.Length; i++)
			{
				cells[i] = new DayCell();
				cells[i].Click += delegate(object sender, EventArgs e) { Value = ((DayCell)sender).Date.Date + value.TimeOfDay; };
				Controls.Add(cells[i]);
			}
			UpdateCells();
		}

		public DateTime Value
		{
			get { return value; }
			set
			{
				DateTime old = this.value;
				this.value = value;
				UpdateCells();
				if (old != value && DateValueChanged != null) DateValueChanged(this, old);
			}
		}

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

		public bool ActiveDateSelect { get; set; }
		public bool BCompareSort { get; set; }
		public Color ColumnSortColor { get; set; }
		public Color ColumnTrackColor { get; set; }
		public bool EnableDateActiveChange { get; set; }
		public Color GridLineColor { get; set; }
		public ContextMenuStrip HeaderMenu { get; set; }
		public ContextMenuStrip ItemMenu { get; set; }
		public bool LabelEdit { get; set; }
		public Color RowBusyColor { get; set; }
		public Color RowHolidayColor { get; set; }
		public Color RowSelectColor { get; set; }
		public Color RowTrackColor { get; set; }
		public TreeListNode SelectedNode { get; set; }
		public bool ShowBottomView { get; set; }
		public bool ShowWeekBorder { get; set; }
		public ImageList SmallImageList { get; set; }
		public bool SortEnable { get; set; }
		public ImageList StateImageList { get; set; }

		void UpdateCells()
		{
			DateTime first = value.Date.AddDays(-(int)value.DayOfWeek);
			for (int i = 0; i < cells.Length; i++)
			{
				DayCell c = cells[i];
				c.Date = first.AddDays(i);
				c.Text = c.Date.Day.ToString();
				c.SubText = WeekNames[i];
				c.IsSelected = c.Date == value.Date;
				c.IsBusy = busyDays.Contains(c.Date);
				c.SelectColor = RowSelectColor;
				c.TrackColor = RowTrackColor;
				c.BusyColor = RowBusyColor;
				c.Invalidate();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			int arrow = 20, h = ClientSize.Height;
			int cw = Math.Max(1, (ClientSize.Width - 2 * arrow) / 7);
			btnPrev.Bounds = new Rectangle(0, 0, arrow, h);
			for (int i = 0; i < cells.Length; i++) cells[i].Bounds = new Rectangle(arrow + i * cw, 0, cw, h);
			btnNext.Bounds = new Rectangle(arrow + 7 * cw, 0, arrow, h);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ShowWeekBorder)
				using (var pen = new Pen(GridLineColor.IsEmpty ? Color.WhiteSmoke : GridLineColor))
					e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
		}
	}
}
