/*
 * Shows a list of dictionaries in a read-only grid and prints it. The columns come from the keys
 * of the first item. Printing goes through a preview dialog, and printRow carries the next row to
 * print across PrintPage calls. Each page draws the header and then as many rows as fit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// 导出：以表格显示导出的数据，列名取自数据的键，可打印
    /// </summary>
    public partial class FrmPrint : Form
    {
        private List<Dictionary<string, string>> data = null;
        /// <summary>
        /// 打印时下一页开始的行
        /// </summary>
        private int printRow = 0;

        public FrmPrint(List<Dictionary<string, string>> data)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            this.data = data;
            LoadData();
        }

        private void LoadData()
        {
            gridData.Columns.Clear();
            // An empty list leaves the grid without columns or rows.
            if (data.Count == 0) return;
            foreach (string key in data[0].Keys)
            {
                gridData.Columns.Add(key, key);
            }
            foreach (Dictionary<string, string> item in data)
            {
                List<object> values = new List<object>();
                // Keys found only in later items are not shown; keys an item lacks show as empty
                // text.
                foreach (string key in data[0].Keys)
                {
                    values.Add(item.ContainsKey(key) ? item[key] : "");
                }
                gridData.Rows.Add(values.ToArray());
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Reset so the preview always starts from the first row.
            printRow = 0;
            using (PrintPreviewDialog previewDlg = new PrintPreviewDialog())
            {
                previewDlg.Document = printDocument1;
                previewDlg.ShowDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 按表格的列宽比例排满页宽，每页先画列名
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            int totalWidth = 0;
            foreach (DataGridViewColumn column in gridData.Columns) totalWidth += column.Width;
            // The row height is the font height plus 6 pixels of padding.
            int rowHeight = (int)gridData.Font.GetHeight(e.Graphics) + 6;
            int y = bounds.Top;

            // A null row makes PrintRow draw the column headers, so every page starts with them.
            y = PrintRow(e.Graphics, bounds, y, rowHeight, totalWidth, null);
            while (printRow < gridData.Rows.Count && y + rowHeight <= bounds.Bottom)
            {
                y = PrintRow(e.Graphics, bounds, y, rowHeight, totalWidth, gridData.Rows[printRow]);
                printRow++;
            }
            e.HasMorePages = printRow < gridData.Rows.Count;
            // Reset after the last page so that printing from the preview window starts again at
            // row 0.
            if (!e.HasMorePages) printRow = 0;
        }

        private int PrintRow(Graphics g, Rectangle bounds, int y, int rowHeight, int totalWidth, DataGridViewRow row)
        {
            float x = bounds.Left;
            foreach (DataGridViewColumn column in gridData.Columns)
            {
                // Grid widths are scaled to fill the margin width. For example, with columns 100
                // and 300 wide and an 800 margin width, they print 200 and 600 wide.
                float width = (float)bounds.Width * column.Width / totalWidth;
                RectangleF cell = new RectangleF(x, y, width, rowHeight);
                string text = row == null ? column.HeaderText : Convert.ToString(row.Cells[column.Index].Value);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                // The text is inset 2 pixels on each side and 3 pixels from the top inside the
                // bordered cell.
                g.DrawString(text, gridData.Font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 3, cell.Width - 4, cell.Height - 3));
                x += width;
            }
            return y + rowHeight;
        }
    }
}
