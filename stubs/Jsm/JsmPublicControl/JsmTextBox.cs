// Replaces the outside library JsmPublicControl (not in the repository, served by no registry):
// JsmTextBox, a one-line input box (the inner TxtLineText) with an optional add button on the
// left and date button on the right, which raise AddButtonClick and DateButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JsmPublicControl
{
	public class JsmTextBox : UserControl
	{
		public enum TextBoxBorderStyle
		{
			Normal,
			Line,
			Underline,
			UnderLine,
			OnlyBottomBorder
		}

		public delegate void TextLineButtonEventHandler(object sender, EventArgs e);

		public event TextLineButtonEventHandler AddButtonClick;
		public event TextLineButtonEventHandler DateButtonClick;

		readonly TextBox txtLineText = new TextBox();
		readonly Button btnAdd = new Button();
		readonly Button btnDate = new Button();
		bool showTextBox = true;
		bool showAddButton;
		bool showDateButton;
		int leftMargin;
		int rightMargin;
		DateTime dateValue = DateTime.Now;
		bool emptyDateValue = true;
		Color borderColor = Color.LightGray;
		TextBoxBorderStyle textBorderStyle = TextBoxBorderStyle.Normal;
		Image addButtonImage;

		public JsmTextBox()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			ActiveBorderColor = Color.RoyalBlue;
			txtLineText.BorderStyle = BorderStyle.None;
			txtLineText.Enter += delegate { Invalidate(); };
			txtLineText.Leave += delegate { Invalidate(); };
			Controls.Add(txtLineText);
			foreach (Button b in new[] { btnAdd, btnDate })
			{
				b.FlatStyle = FlatStyle.Flat;
				b.FlatAppearance.BorderSize = 0;
				b.Visible = false;
				b.TabStop = false;
				Controls.Add(b);
			}
			btnAdd.Text = "+";
			btnAdd.MouseEnter += delegate { if (AddButtonActiveImage != null) btnAdd.Image = AddButtonActiveImage; };
			btnAdd.MouseLeave += delegate { btnAdd.Image = addButtonImage; };
			btnAdd.Click += delegate { if (AddButtonClick != null) AddButtonClick(this, EventArgs.Empty); };
			btnDate.ForeColor = Color.DodgerBlue;
			btnDate.Click += delegate { if (DateButtonClick != null) DateButtonClick(this, EventArgs.Empty); };
			LayoutParts();
		}

		/// <summary>The inner text box that takes the input.</summary>
		public TextBox TxtLineText { get { return txtLineText; } }

		public override string Text
		{
			get { return txtLineText.Text; }
			set { txtLineText.Text = value; Invalidate(); }
		}

		/// <summary>While false the text is only drawn; a click on the box raises Click.</summary>
		public bool ShowTextBox { get { return showTextBox; } set { showTextBox = value; LayoutParts(); if (value) txtLineText.Focus(); } }
		public bool ShowAddButton { get { return showAddButton; } set { showAddButton = value; LayoutParts(); } }
		public bool ShowDateButton { get { return showDateButton; } set { showDateButton = value; LayoutParts(); } }
		public int LeftMargin { get { return leftMargin; } set { leftMargin = value; LayoutParts(); } }
		public int RightMargin { get { return rightMargin; } set { rightMargin = value; LayoutParts(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
		public Color ActiveBorderColor { get; set; }
		public TextBoxBorderStyle TextBorderStyle { get { return textBorderStyle; } set { textBorderStyle = value; Invalidate(); } }
		public Image AddButtonImage { get { return addButtonImage; } set { addButtonImage = value; btnAdd.Image = value; btnAdd.Text = value == null ? "+" : ""; } }
		public Image AddButtonActiveImage { get; set; }
		/// <summary>The date shown on the date button, unless EmptyDateValue is set.</summary>
		public DateTime DateValue { get { return dateValue; } set { dateValue = value; LayoutParts(); } }
		public bool EmptyDateValue { get { return emptyDateValue; } set { emptyDateValue = value; LayoutParts(); } }

		void LayoutParts()
		{
			int h = ClientSize.Height;
			int left = showAddButton ? Math.Max(leftMargin, h) : leftMargin;
			int right = showDateButton && !emptyDateValue ? Math.Max(rightMargin, 60) : rightMargin;
			btnAdd.Visible = showAddButton;
			btnAdd.Bounds = new Rectangle(0, 0, left, Math.Max(1, h - 1));
			btnDate.Visible = showDateButton && !emptyDateValue;
			btnDate.Text = dateValue.ToString("M月d日");
			btnDate.Bounds = new Rectangle(ClientSize.Width - right, 0, right, Math.Max(1, h - 1));
			txtLineText.Visible = showTextBox;
			int th = txtLineText.PreferredHeight;
			txtLineText.Bounds = new Rectangle(left + 2, Math.Max(0, (h - th) / 2), Math.Max(1, ClientSize.Width - left - right - 4), th);
			Invalidate();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			LayoutParts();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			LayoutParts();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			txtLineText.BackColor = BackColor;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			if (!showTextBox)
				TextRenderer.DrawText(g, txtLineText.Text, Font, txtLineText.Bounds, Color.Gray, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			Color c = txtLineText.Focused ? ActiveBorderColor : borderColor;
			using (var pen = new Pen(c))
			{
				if (textBorderStyle == TextBoxBorderStyle.Normal)
					g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
				else
					g.DrawLine(pen, 0, Height - 1, Width, Height - 1);
			}
		}
	}
}
