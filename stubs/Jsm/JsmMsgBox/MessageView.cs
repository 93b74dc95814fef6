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

		public MessageView()
		{
			AutoScroll = true;
		}

		public void ClearMessageNode()
		{
			while (Controls.Count > 0) Controls[0].Dispose();
		}

		/// <summary>Adds the nodes at the bottom of the timeline, in order.</summary>
		public void AddMessageNodes(List<MessageNode> nodes)
		{
			SuspendLayout();
			int y = 0;
			foreach (Control c in Controls) y = Math.Max(y, c.Bottom - AutoScrollPosition.Y);
			foreach (MessageNode node in nodes)
			{
				var item = new MessageItem(node);
				item.Width = ClientSize.Width;
				item.Location = new Point(0, y + AutoScrollPosition.Y);
				item.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
				item.Click += item_Click;
				Controls.Add(item);
				y += item.Height;
			}
			ResumeLayout();
		}

		public void AdjustScrollBottom()
		{
			if (Controls.Count > 0) ScrollControlIntoView(Controls[Controls.Count - 1]);
		}

		void item_Click(object sender, EventArgs e)
		{
			if (MessageNodeClick != null) MessageNodeClick(this, ((MessageItem)sender).Node);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			foreach (Control c in Controls) c.Width = ClientSize.Width;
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

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null) Width = Parent.ClientSize.Width;
		}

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
