// Replaces the outside library JsmPublicControl (not in the repository, served by no registry):
// TagListView, a tag cloud. It draws the tags in Tags.TagButtons one after another; a click on a
// tag raises TagButtonClick, a click on its "×" raises TagDeleteClick (the TagButton is the
// sender of both), and the "+" button after the tags raises TagAddClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JsmPublicControl
{
	public class TagButton
	{
		public TagButton(string text, string tip, Image image)
		{
			Text = text ?? "";
			Tip = tip ?? "";
			Image = image;
			Num = "";
		}

		public string Text { get; set; }
		/// <summary>The key the caller keeps with the tag.</summary>
		public string Tip { get; set; }
		/// <summary>A count shown after the text, when not empty.</summary>
		public string Num { get; set; }
		public Image Image { get; set; }
	}

	public class TagCollection
	{
		readonly List<TagButton> tagButtons = new List<TagButton>();

		public List<TagButton> TagButtons { get { return tagButtons; } }
	}

	public class TagListView : UserControl
	{
		public event EventHandler TagAddClick;
		public event EventHandler TagButtonClick;
		public event EventHandler TagDeleteClick;

		const int Gap = 6;
		const int CloseWidth = 14;
		readonly TagCollection tags = new TagCollection();
		readonly JsmButton btnAdd = new JsmButton();
		readonly VScrollBar vbar = new VScrollBar();
		readonly List<KeyValuePair<TagButton, Rectangle>> tagRects = new List<KeyValuePair<TagButton, Rectangle>>();
		TagButton hovered;
		bool barShown;
		bool showAddButton = true;
		TagButton selected;

		public TagListView()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			vbar.Dock = DockStyle.Right;
			vbar.Visible = false;
			vbar.ValueChanged += delegate { Invalidate(); };
			Controls.Add(vbar);
			btnAdd.Text = "+";
			btnAdd.Tip = "添加标签";
			btnAdd.BorderStyle = BorderStyle.FixedSingle;
			btnAdd.BackColor = Color.White;
			btnAdd.HoverColor = Color.DodgerBlue;
			btnAdd.Click += delegate { if (TagAddClick != null) TagAddClick(this, EventArgs.Empty); };
			Controls.Add(btnAdd);
		}

		public TagCollection Tags { get { return tags; } }
		public bool ShowAddButton { get { return showAddButton; } set { showAddButton = btnAdd.Visible = value; Invalidate(); } }

		public void AddTagButton(TagButton b)
		{
			tags.TagButtons.Add(b);
			Invalidate();
		}

		public void RemoveTagButton(TagButton b)
		{
			tags.TagButtons.Remove(b);
			if (hovered == b) hovered = null;
			if (selected == b) selected = null;
			Invalidate();
		}

		string Caption(TagButton b)
		{
			return string.IsNullOrEmpty(b.Num) ? b.Text : b.Text + " " + b.Num;
		}

		/// <summary>Places the tags in rows, then the add button after the last one.</summary>
		void LayoutTags(Graphics g)
		{
			tagRects.Clear();
			int h = Font.Height + 8;
			int x = Gap, y = Gap;
			int width = ClientSize.Width - (barShown ? vbar.Width : 0);
			foreach (TagButton b in tags.TagButtons)
			{
				int w = TextRenderer.MeasureText(g, Caption(b), Font).Width + 10 + CloseWidth;
				if (x > Gap && x + w > width - Gap) { x = Gap; y += h + Gap; }
				tagRects.Add(new KeyValuePair<TagButton, Rectangle>(b, new Rectangle(x, y, w, h)));
				x += w + Gap;
			}
			if (showAddButton)
			{
				if (x > Gap && x + h > width - Gap) { x = Gap; y += h + Gap; }
				Point p = new Point(x, y - vbar.Value);
				if (btnAdd.Location != p || btnAdd.Height != h) btnAdd.Bounds = new Rectangle(p, new Size(h, h));
			}
			// A scroll bar appears when the rows are taller than the control.
			int content = y + h + Gap, view = ClientSize.Height;
			bool needBar = content > view && view > 0;
			if (needBar != barShown)
			{
				barShown = vbar.Visible = needBar;
				if (!needBar) vbar.Value = 0;
				Invalidate();
			}
			if (needBar)
			{
				vbar.Maximum = content - 1;
				vbar.LargeChange = view;
				vbar.SmallChange = h;
				if (vbar.Value > content - view) vbar.Value = content - view;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			LayoutTags(g);
			g.TranslateTransform(0, -vbar.Value);
			foreach (var kv in tagRects)
			{
				Rectangle r = kv.Value;
				bool on = kv.Key == selected;
				using (var back = new SolidBrush(on ? Color.DodgerBlue : kv.Key == hovered ? Color.AliceBlue : Color.White))
					g.FillRectangle(back, r);
				using (var pen = new Pen(on ? Color.DodgerBlue : Color.LightGray))
					g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
				Color fore = on ? Color.White : Color.DimGray;
				var tr = new Rectangle(r.X + 5, r.Y, r.Width - 5 - CloseWidth, r.Height);
				TextRenderer.DrawText(g, Caption(kv.Key), Font, tr, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				if (kv.Key == hovered)
					TextRenderer.DrawText(g, "×", Font, CloseRect(r), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
			}
			g.ResetTransform();
		}

		static Rectangle CloseRect(Rectangle r)
		{
			return new Rectangle(r.Right - CloseWidth - 2, r.Y, CloseWidth, r.Height);
		}

		TagButton HitTest(Point p, out bool onClose)
		{
			onClose = false;
			p.Offset(0, vbar.Value);
			foreach (var kv in tagRects)
			{
				if (!kv.Value.Contains(p)) continue;
				onClose = CloseRect(kv.Value).Contains(p);
				return kv.Key;
			}
			return null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			bool onClose;
			TagButton b = HitTest(e.Location, out onClose);
			if (b != hovered) { hovered = b; Invalidate(); }
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (barShown)
				vbar.Value = Math.Max(0, Math.Min(vbar.Maximum - vbar.LargeChange + 1, vbar.Value - e.Delta / 120 * vbar.SmallChange));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (hovered != null) { hovered = null; Invalidate(); }
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left) return;
			bool onClose;
			TagButton b = HitTest(e.Location, out onClose);
			if (b == null) return;
			if (onClose)
			{
				if (TagDeleteClick != null) TagDeleteClick(b, EventArgs.Empty);
			}
			else
			{
				selected = b;
				Invalidate();
				if (TagButtonClick != null) TagButtonClick(b, EventArgs.Empty);
			}
		}
	}
}
