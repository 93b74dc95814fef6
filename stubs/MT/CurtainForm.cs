// Replacement of the outside MT library: CurtainForm, a curtain laid over a control while it is
// refilled, which then fades away. Written from its caller in 001_QuadaNor (Results.ReLoad_Click).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MT
{
    public class CurtainForm : Form
    {
        private Timer fadeTimer = new Timer();

        public CurtainForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            fadeTimer.Interval = 50;
            fadeTimer.Tick += new EventHandler(fadeTimer_Tick);
        }

        /// <summary>
        /// Covers the control (in screen position and size) with the curtain.
        /// </summary>
        public void Show(Control control)
        {
            fadeTimer.Stop();
            Opacity = 0.8;
            Bounds = control.RectangleToScreen(control.ClientRectangle);
            if (!Visible)
            {
                Owner = control.FindForm();
                base.Show();
            }
        }

        /// <summary>
        /// Lets the curtain fade out step by step, then hides it; returns at once.
        /// </summary>
        public void Fade()
        {
            fadeTimer.Start();
        }

        private void fadeTimer_Tick(object sender, EventArgs e)
        {
            if (Opacity > 0.1)
            {
                Opacity -= 0.1;
            }
            else
            {
                fadeTimer.Stop();
                Hide();
            }
        }
    }
}
