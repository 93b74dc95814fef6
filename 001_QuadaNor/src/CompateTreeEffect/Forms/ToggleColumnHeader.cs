using System;
using System.Windows.Forms;

namespace CompateTreeEffect.Forms
{
    /// <summary>
    /// 列宽随控件大小改变的方式
    /// </summary>
    public enum ColumnScaleStyle
    {
        /// <summary>The column keeps its width; the columns after it slide along.</summary>
        Slide
    }

    /// <summary>
    /// 树列表的列头。Column 0 is the fixed line-number column; the columns after it scroll
    /// horizontally with hscrollBar.
    /// </summary>
    public class ToggleColumnHeader
    {
        public ToggleColumnHeader()
        {
            Text = "";
            Width = 90;
            Visible = true;
            TextAlign = HorizontalAlignment.Left;
        }

        public string Text { get; set; }

        public int Width { get; set; }

        /// <summary>Alignment of the header text and of the column's cells.</summary>
        public HorizontalAlignment TextAlign { get; set; }

        public bool Visible { get; set; }

        /// <summary>Hovered and Pressed draw the header lighter or darker.</summary>
        public bool Hovered { get; set; }

        public bool Pressed { get; set; }

        public bool Selected { get; set; }

        public int Index { get; set; }

        public ColumnScaleStyle ScaleStyle { get; set; }
    }
}
