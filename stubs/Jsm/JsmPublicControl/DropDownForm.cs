// Replaces the outside library JsmPublicControl (not in the repository, served by no registry):
// the borderless window that JsmDatePicker and DropDownListView drop down below themselves.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JsmPublicControl
{
	internal class DropDownForm : Form
	{
		Control content;
		DateTime hiddenAt = DateTime.MinValue;

		public DropDownForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			BackColor = Color.White;
		}

		public event EventHandler DroppedDown;
		public event EventHandler ClosedUp;

		/// <summary>The control shown in the window; the window follows its size.</summary>
		public Control Content
		{
			get { return content; }
			set
			{
				if (content == value) return;
				if (content != null)
				{
					content.SizeChanged -= content_SizeChanged;
					Controls.Remove(content);
				}
				content = value;
				if (content != null)
				{
					content.Location = new Point(1, 1);
					Controls.Add(content);
					content.SizeChanged += content_SizeChanged;
					ClientSize = new Size(content.Width + 2, content.Height + 2);
				}
			}
		}

		void content_SizeChanged(object sender, EventArgs e)
		{
			ClientSize = new Size(content.Width + 2, content.Height + 2);
			// A window that grows while shown stays on the screen, as DropDown places it.
			Rectangle screen = Screen.FromControl(this).WorkingArea;
			if (Visible && Right > screen.Right) Left = screen.Right - Width;
		}

		/// <summary>Shows the window under owner, or hides it when it is shown.</summary>
		public void Toggle(Control owner)
		{
			if (Visible) CloseUp();
			else if ((DateTime.Now - hiddenAt).TotalMilliseconds > 250) DropDown(owner);
		}

		public void DropDown(Control owner)
		{
			if (Visible || content == null) return;
			Point p = owner.PointToScreen(new Point(0, owner.Height));
			Rectangle screen = Screen.FromControl(owner).WorkingArea;
			if (p.Y + Height > screen.Bottom) p.Y = owner.PointToScreen(Point.Empty).Y - Height;
			if (p.X + Width > screen.Right) p.X = screen.Right - Width;
			Location = p;
			Form ownerForm = owner.FindForm();
			if (ownerForm != null && ownerForm != Owner && ownerForm.Visible) Owner = ownerForm;
			Show();
			Activate();
			if (DroppedDown != null) DroppedDown(this, EventArgs.Empty);
		}

		public void CloseUp()
		{
			if (!Visible) return;
			Hide();
			hiddenAt = DateTime.Now;
			if (ClosedUp != null) ClosedUp(this, EventArgs.Empty);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			CloseUp();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Silver, ButtonBorderStyle.Solid);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The window is kept for the next drop-down; only the application ends it.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				CloseUp();
			}
			base.OnFormClosing(e);
		}
	}
}
