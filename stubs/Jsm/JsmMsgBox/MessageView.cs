// Replaces the outside library JsmMsgBox (not in the repository, served by no registry):
// MessageView, a chat-style timeline. Each MessageNode is shown as a bubble under an optional
// time bar, on the right when AlignRight is set; a click on a bubble raises MessageNodeClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JsmMsgBox
{
	public delegate void MessageNodeEventHandler(object sender, MessageNode node);

	/// <summary>A quoted item shown inside a message bubble.</summary>
	public class ContextMsg
	{
		public string Text { get; set; }
		public string Descriotion { get; set; }
		public Image Image { get; set; }
	}

	public class MessageNode
	{
		/// <summary>Data the caller keeps with the message.</summary>
		public Dictionary<string, string> tag { get; set; }
		/// <summary>Time text shown above the message; none when empty.</summary>
		public string HeadBar { get; set; }
		public bool AlignRight { get; set; }
		/// <summary>The sender's picture.</summary>
		public Image Image { get; set; }
		/// <summary>The sender line.</summary>
		public string Name { get; set; }
		public string Text { get; set; }
		public ContextMsg ContextMessage { get; set; }
	}

	public class MessageView : Panel
	{
		public event MessageNodeEventHandler MessageNodeClick;

		readonly VScrollBar vbar = new VScrollBar();
		readonly List<MessageItem> items = new List<MessageItem>();
		int contentHeight;
		bool barShown;
		bool keepBottom;

		public MessageView()
		{
			vbar.Dock = DockStyle.Right;
			vbar.Visible = false;
			vbar.ValueChanged += delegate { LayoutItems(); };
			vbar.Scroll += delegate { keepBottom = false; };
			Controls.Add(vbar);
		}

		public void ClearMessageNode()
		{
			foreach (MessageItem item in items) item.Dispose();
			items.Clear();
			keepBottom = false;
			vbar.Value = 0;
			LayoutItems();
		}

		/// <summary>Adds the nodes at the bottom of the timeline, in order.</summary>
		public void AddMessageNodes(List<MessageNode> nodes)
		{
			SuspendLayout();
			foreach (MessageNode node in nodes)
			{
				var item = new MessageItem(node);
				item.Click += item_Click;
				item.MouseWheel += delegate(object sender, MouseEventArgs e) { OnMouseWheel(e); };
				items.Add(item);
				Controls.Add(item);
			}
			ResumeLayout();
			LayoutItems();
		}

		/// <summary>Scrolls to the last message and keeps it in view until the user scrolls.</summary>
		public void AdjustScrollBottom()
		{
			keepBottom = true;
			LayoutItems();
		}

		/// <summary>Stacks the items from the top, shifted up by the scroll bar's value.</summary>
		void LayoutItems()
		{
			int view = Math.Max(0, ClientSize.Height);
			int width = Math.Max(1, ClientSize.Width - (barShown ? vbar.Width : 0));
			int y = 0;
			foreach (MessageItem item in items)
			{
				item.Width = width;
				item.Location = new Point(0, y - vbar.Value);
				y += item.Height;
			}
			contentHeight = y;
			bool needBar = contentHeight > view && view > 0;
			if (needBar != barShown)
			{
				barShown = vbar.Visible = needBar;
				if (!needBar) vbar.Value = 0;
				LayoutItems();
				return;
			}
			if (needBar)
			{
				vbar.Maximum = contentHeight - 1;
				vbar.LargeChange = view;
				vbar.SmallChange = 20;
				if (keepBottom || vbar.Value > contentHeight - view) vbar.Value = contentHeight - view;
			}
		}

		void item_Click(object sender, EventArgs e)
		{
			if (MessageNodeClick != null) MessageNodeClick(this, ((MessageItem)sender).Node);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			keepBottom = false;
			if (barShown)
				vbar.Value = Math.Max(0, Math.Min(contentHeight - ClientSize.Height, vbar.Value - e.Delta / 120 * 40));
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			LayoutItems();
		}
	}

	/// <summary>One message of the timeline, drawn as a bubble.</summary>
	internal class MessageItem : Control
	{
		const int Pad = 8;
		const int Head = 36;

		public MessageItem(MessageNode node)
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			Node = node;
			Text = node.Text;
			Cursor = Cursors.Hand;
		}

		public MessageNode Node { get; private set; }

		string Body()
		{
			ContextMsg c = Node.ContextMessage;
			string s = c == null ? "" : ((c.Text ?? "") + (string.IsNullOrEmpty(c.Descriotion) ? "" : "\n" + c.Descriotion)).Trim();
			return string.IsNullOrEmpty(s) ? Node.Text ?? "" : s;
		}

		int BubbleWidth { get { return Math.Max(60, Width * 2 / 3); } }

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			int h = Pad;
			if (!string.IsNullOrEmpty(Node.HeadBar)) h += Font.Height + Pad;
			h += Font.Height + 4;
			Size body = TextRenderer.MeasureText(Body(), Font, new Size(BubbleWidth - 2 * Pad, 0), TextFormatFlags.WordBreak);
			h += body.Height + 2 * Pad + Pad;
			if (Height != h) Height = h;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(Parent != null ? Parent.BackColor : BackColor);
			int y = Pad;
			if (!string.IsNullOrEmpty(Node.HeadBar))
			{
				TextRenderer.DrawText(g, Node.HeadBar, Font, new Rectangle(0, y, Width, Font.Height), Color.Gray, TextFormatFlags.HorizontalCenter);
				y += Font.Height + Pad;
			}
			bool right = Node.AlignRight;
			Rectangle pic = new Rectangle(right ? Width - Pad - Head : Pad, y, Head, Head);
			if (Node.Image != null) g.DrawImage(Node.Image, pic);
			else g.FillEllipse(Brushes.LightSteelBlue, pic);
			int bw = BubbleWidth;
			int bx = right ? pic.Left - Pad - bw : pic.Right + Pad;
			TextRenderer.DrawText(g, Node.Name ?? "", Font, new Rectangle(bx, y, bw, Font.Height), Color.DimGray, right ? TextFormatFlags.Right : TextFormatFlags.Left);
			y += Font.Height + 4;
			string body = Body();
			Size bs = TextRenderer.MeasureText(body, Font, new Size(bw - 2 * Pad, 0), TextFormatFlags.WordBreak);
			int tw = Math.Min(bw, bs.Width + 2 * Pad);
			Rectangle bubble = new Rectangle(right ? bx + bw - tw : bx, y, tw, bs.Height + 2 * Pad);
			using (var b = new SolidBrush(right ? Color.FromArgb(158, 234, 106) : Color.White)) g.FillRectangle(b, bubble);
			g.DrawRectangle(Pens.Gainsboro, bubble);
			Image icon = Node.ContextMessage != null ? Node.ContextMessage.Image : null;
			int tx = bubble.X + Pad;
			if (icon != null)
			{
				g.DrawImage(icon, bubble.X + 2, bubble.Y + 2, 16, 16);
				tx += 8;
			}
			TextRenderer.DrawText(g, body, Font, new Rectangle(tx, bubble.Y + Pad, bs.Width + 1, bs.Height), Color.Black, TextFormatFlags.WordBreak);
		}
	}
}
