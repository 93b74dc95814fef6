/*
 * A dialog for choosing a background colour and hatch pattern, with a live preview. The Style
 * property works in both directions. Its setter copies a PersonGanttStyle into the fields and
 * controls. Its getter builds a new PersonGanttStyle from the current state, with an empty string
 * meaning "not set". Every change calls Invalidate on the preview panel, and the paint handler
 * reads back through the Style getter, so the preview shows exactly what the caller would receive.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SolraTro.Phone;

namespace SolraTro
{
    /// <summary>
    /// 设置人员甘特图样式：背景颜色与填充图案，确定后由 Style 取回。
    /// </summary>
    public partial class FrmSetGanttNodeStyle : Form
    {
        private Color backColor = Color.SteelBlue;
        /// <summary>
        /// Separates a colour the user actually chose from the SteelBlue fallback; while false, the
        /// getter reports BackColor as an empty string.
        /// </summary>
        private bool colorSet = false;

        public FrmSetGanttNodeStyle(PersonGanttStyle style)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            // Index 0 is the "no pattern" entry; the getter and setter both treat index 0 as an
            // empty HatchStyle.
            this.cmbHatchStyle.Items.Add("无");
            foreach (string name in Enum.GetNames(typeof(HatchStyle)))
            {
                if (!this.cmbHatchStyle.Items.Contains(name)) this.cmbHatchStyle.Items.Add(name);
            }
            // This must run after the list is filled, because the setter finds the saved pattern
            // with Items.IndexOf.
            Style = style;
        }

        public PersonGanttStyle Style
        {
            get
            {
                PersonGanttStyle style = new PersonGanttStyle();
                // The colour is stored as a signed ARGB integer string; for example, opaque red
                // gives "-65536".
                style.BackColor = colorSet ? backColor.ToArgb().ToString() : "";
                style.HatchStyle = cmbHatchStyle.SelectedIndex > 0 ? cmbHatchStyle.SelectedItem.ToString() : "";
                return style;
            }
            set
            {
                // A null style, or one with an empty BackColor, falls back to SteelBlue and is
                // reported unset. A non-numeric BackColor makes int.Parse throw.
                colorSet = value != null && value.BackColor != "";
                backColor = colorSet ? Color.FromArgb(int.Parse(value.BackColor)) : Color.SteelBlue;
                int index = value == null ? -1 : cmbHatchStyle.Items.IndexOf(value.HatchStyle);
                // An unknown pattern name gives IndexOf -1, which maps to 0 ("no pattern").
                cmbHatchStyle.SelectedIndex = index > 0 ? index : 0;
                btnColor.BackColor = backColor;
                pnlPreview.Invalidate();
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = backColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                backColor = colorDialog.Color;
                colorSet = true;
                btnColor.BackColor = backColor;
                pnlPreview.Invalidate();
            }
        }

        private void cmbHatchStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// 预览与人员列表中甘特图列的画法一致。
        /// </summary>
        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            PersonGanttStyle style = Style;
            // The panel stays blank when nothing is set; a pattern with no chosen colour is drawn
            // in SteelBlue.
            if (style.BackColor == "" && style.HatchStyle == "") return;
            Brush brush = new SolidBrush(backColor);
            if (style.HatchStyle != "")
            {
                // The pattern uses the colour as foreground and the same colour at alpha 128 as
                // background, so it shows half-tinted over the white panel.
                brush = new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), style.HatchStyle), backColor, Color.FromArgb(128, backColor));
            }
            // This leaves a 4-pixel margin at the sides (4 + 72 = 76 of 80) and 2 pixels at the
            // top and bottom (2 + 16 = 18 of 20).
            Rectangle rect = new Rectangle(4, 2, 72, 16);
            e.Graphics.FillRectangle(brush, rect);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Goes through the setter so the button colour, combo box and preview all refresh
            // together.
            Style = new PersonGanttStyle();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; the caller then reads Style.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without setting a result makes a modal dialog return Cancel.
            Close();
        }
    }
}
