// Replaces the outside library JsmTreeList (not in the repository, served by no registry):
// ListContentView, the list/tree control of 002_SolraTro, drawn with plain GDI+. Only the members
// 002_SolraTro's callers use (spellings kept: RowSpliteColor, Headerheight, vscrollBar), written
// from those callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JsmTreeList.ExtendedTreeList.Base;
using JsmTreeList.ExtendedTreeList.Core;

namespace JsmTreeList
{
	public delegate void ListContentViewEventHandler(object sender, TreeListNode node);

	/// <summary>columnIndex：0 为节点首列图片，i 为 SubItems[i-1] 的图片。</summary>
	public delegate void ListColumnImageEventHandler(object sender, TreeListNode node, int columnIndex);

	/// <summary>
	/// 带列头的列表/树。左键按下即选中节点并触发 NodeMouseClick，点在图片上再触发 ImageMouseClick；
	/// 点 +/- 框展开或收起子节点。
	/// </summary>
	public class ListContentView : Control
	{
		const int Indent = 16;
		const int GlyphSize = 9;

		readonly TreeListNode root = new TreeListNode(null);
		readonly ToggleColumnHeaderCollection columns = new ToggleColumnHeaderCollection();
		readonly VScrollBar scrollBar = new VScrollBar();

		TreeListNode selectedNode;
		TreeListNode anchorNode;
		TreeListNode hoverNode;
		TreeListNode dropNode;
		TreeListNode editingNode;
		TextBox editBox;

		BorderStyle borderStyle = BorderStyle.None;
		int itemHeight = 24;
		int headerHeight = 24;

		public event ListContentViewEventHandler NodeMouseClick;
		public event ListContentViewEventHandler NodeEdited;
		public event ListColumnImageEventHandler ImageMouseClick;

		public ListContentView()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			root.view = this;
			root.SetExpanded(true);
			BackColor = Color.White;
			ForeColor = Color.Black;
			HeaderColor = SystemColors.Control;
			HeaderStyle = ColumnHeaderStyle.Clickable;
			RowSelectColor = SystemColors.Highlight;
			RowSelectForeColor = SystemColors.HighlightText;
			RowTrackColor = Color.WhiteSmoke;
			RowExpandColor = Color.Gray;
			RowSpliteColor = Color.WhiteSmoke;
			RowCheckColor = Color.LightGray;
			MultiSelectMode = MultiSelectMode.Single;
			scrollBar.Dock = DockStyle.Right;
			scrollBar.Visible = false;
			scrollBar.ValueChanged += delegate { Invalidate(); };
			Controls.Add(scrollBar);
		}

		#region 属性
		/// <summary>顶层节点（隐藏根节点的子节点，根节点 Text 为 null）。</summary>
		public TreeListNodeCollection Nodes
		{
			get { return root.Nodes; }
		}

		public ToggleColumnHeaderCollection Columns
		{
			get { return columns; }
		}

		/// <summary>当前节点；设置时其余节点取消选中。</summary>
		public TreeListNode SelectedNode
		{
			get { return selectedNode; }
			set
			{
				ClearSelection(root);
				selectedNode = value;
				anchorNode = value;
				if (value != null) value.SetSelected(true);
				Invalidate();
			}
		}

		/// <summary>所有选中的节点，按显示顺序。</summary>
		public TreeListNodeCollection SelectedNodes
		{
			get
			{
				TreeListNodeCollection list = new TreeListNodeCollection(null);
				CollectSelected(root, list);
				return list;
			}
		}

		/// <summary>拖放时的目标节点，画出标记。</summary>
		public TreeListNode DropNode
		{
			get { return dropNode; }
			set
			{
				if (dropNode == value) return;
				dropNode = value;
				Invalidate();
			}
		}

		public VScrollBar vscrollBar
		{
			get { return scrollBar; }
		}

		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		public ImageList SmallImageList { get; set; }
		public ImageList StateImageList { get; set; }
		public ContextMenuStrip HeaderMenu { get; set; }
		public ContextMenuStrip ItemMenu { get; set; }
		public ColumnHeaderStyle HeaderStyle { get; set; }
		public Color HeaderColor { get; set; }
		public Color RowSelectColor { get; set; }
		public Color RowSelectForeColor { get; set; }
		public Color RowTrackColor { get; set; }
		/// <summary>+/- 框的颜色。</summary>
		public Color RowExpandColor { get; set; }
		public Color RowSpliteColor { get; set; }
		public Color RowCheckColor { get; set; }
		public int CheckSize { get; set; }
		/// <summary>行间画分隔线（RowSpliteColor）。</summary>
		public bool SeparateLine { get; set; }
		/// <summary>隔行底色（RowSpliteColor）。</summary>
		public bool SeparateColor { get; set; }
		/// <summary>列宽随列表宽度变化，见 ColumnScaleStyle。</summary>
		public bool ColumnAutoSize { get; set; }
		/// <summary>首列之后的各列只在当前行（选中或鼠标所在行）显示。</summary>
		public bool ActiveShowColumn { get; set; }
		/// <summary>再次单击已选中节点的文本时进入编辑。</summary>
		public bool EditContent { get; set; }
		public bool MultiSelect { get; set; }
		public MultiSelectMode MultiSelectMode { get; set; }

		public int ItemHeight
		{
			get { return itemHeight; }
			set { itemHeight = Math.Max(1, value); Invalidate(); }
		}

		public int Headerheight
		{
			get { return headerHeight; }
			set { headerHeight = Math.Max(0, value); Invalidate(); }
		}
		#endregion

		#region 节点操作
		/// <summary>展开所有节点。</summary>
		public void ExpandAll()
		{
			SetExpandedAll(root.Nodes);
			Invalidate();
		}

		/// <summary>节点所在行，p 为客户区坐标；列头或空白处为 null。</summary>
		public TreeListNode GetNodeAt(Point p)
		{
			int row = RowAt(p.Y);
			if (row < 0) return null;
			List<TreeListNode> rows = VisibleRows();
			return row < rows.Count ? rows[row] : null;
		}

		/// <summary>在节点首列打开编辑框；回车或离开时保存并触发 NodeEdited，Esc 放弃。</summary>
		public void EditNode(TreeListNode node, bool selectAll)
		{
			EndEdit(true);
			if (node == null || !EnsureVisible(node)) return;
			Rectangle text = CellParts(node, 0).Text;
			TextBox box = new TextBox();
			box.BorderStyle = BorderStyle.FixedSingle;
			box.Font = Font;
			box.Text = node.Text ?? "";
			int h = box.PreferredHeight;
			box.Bounds = new Rectangle(text.X, text.Y + (text.Height - h) / 2, Math.Max(60, text.Width), h);
			box.KeyDown += EditBox_KeyDown;
			box.Leave += EditBox_Leave;
			editBox = box;
			editingNode = node;
			Controls.Add(box);
			box.BringToFront();
			box.Focus();
			if (selectAll) box.SelectAll();
			else box.SelectionStart = box.Text.Length;
		}

		void EditBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.SuppressKeyPress = true;
				EndEdit(true);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.SuppressKeyPress = true;
				EndEdit(false);
			}
		}

		void EditBox_Leave(object sender, EventArgs e)
		{
			EndEdit(true);
		}

		void EndEdit(bool save)
		{
			TextBox box = editBox;
			TreeListNode node = editingNode;
			if (box == null) return;
			editBox = null;
			editingNode = null;
			box.KeyDown -= EditBox_KeyDown;
			box.Leave -= EditBox_Leave;
			box.Visible = false;
			Controls.Remove(box);
			if (IsHandleCreated) BeginInvoke(new MethodInvoker(box.Dispose));
			else box.Dispose();
			if (save)
			{
				node.Text = box.Text;
				if (NodeEdited != null) NodeEdited(this, node);
			}
			Invalidate();
		}

		/// <summary>展开上级并滚动到节点所在行；节点不在列表中时为 false。</summary>
		bool EnsureVisible(TreeListNode node)
		{
			if (node.View != this) return false;
			for (TreeListNode p = node.Parent; p != null && p != root; p = p.Parent)
			{
				p.SetExpanded(true);
			}
			List<TreeListNode> rows = VisibleRows();
			int row = rows.IndexOf(node);
			if (row < 0) return false;
			UpdateScroll(rows.Count);
			int shown = RowsShown();
			if (row < scrollBar.Value) scrollBar.Value = row;
			else if (row >= scrollBar.Value + shown) scrollBar.Value = Math.Min(MaxScroll(rows.Count), row - shown + 1);
			return true;
		}

		static void SetExpandedAll(TreeListNodeCollection nodes)
		{
			foreach (TreeListNode node in nodes)
			{
				node.SetExpanded(true);
				SetExpandedAll(node.Nodes);
			}
		}

		static void ClearSelection(TreeListNode parent)
		{
			foreach (TreeListNode node in parent.Nodes)
			{
				node.SetSelected(false);
				ClearSelection(node);
			}
		}

		static void CollectSelected(TreeListNode parent, TreeListNodeCollection list)
		{
			foreach (TreeListNode node in parent.Nodes)
			{
				if (node.Selected) list.Add(node);
				CollectSelected(node, list);
			}
		}
		#endregion

		#region 布局
		/// <summary>展开后可见的节点，按显示顺序。</summary>
		List<TreeListNode> VisibleRows()
		{
			List<TreeListNode> rows = new List<TreeListNode>();
			AddRows(root, rows);
			return rows;
		}

		static void AddRows(TreeListNode parent, List<TreeListNode> rows)
		{
			foreach (TreeListNode node in parent.Nodes)
			{
				rows.Add(node);
				if (node.IsExpanded) AddRows(node, rows);
			}
		}

		bool HasChildNodes()
		{
			foreach (TreeListNode node in root.Nodes)
			{
				if (node.Nodes.Count > 0) return true;
			}
			return false;
		}

		int HeaderBottom
		{
			get { return HeaderStyle == ColumnHeaderStyle.None ? 0 : headerHeight; }
		}

		int ContentWidth
		{
			get { return Math.Max(0, ClientSize.Width - (scrollBar.Visible ? scrollBar.Width : 0)); }
		}

		int RowsShown()
		{
			return Math.Max(1, (ClientSize.Height - HeaderBottom) / itemHeight);
		}

		int MaxScroll(int rowCount)
		{
			return Math.Max(0, rowCount - RowsShown());
		}

		/// <summary>客户区 y 处的行号（含滚动），列头或控件外为 -1。</summary>
		int RowAt(int y)
		{
			if (y < HeaderBottom || y >= ClientSize.Height) return -1;
			return scrollBar.Value + (y - HeaderBottom) / itemHeight;
		}

		void UpdateScroll(int rowCount)
		{
			int shown = RowsShown();
			bool need = rowCount > shown;
			if (scrollBar.Visible != need) scrollBar.Visible = need;
			scrollBar.Minimum = 0;
			scrollBar.Maximum = Math.Max(0, rowCount - 1);
			scrollBar.LargeChange = shown;
			scrollBar.SmallChange = 1;
			int max = need ? MaxScroll(rowCount) : 0;
			if (scrollBar.Value > max) scrollBar.Value = max;
		}

		/// <summary>各列的左边与宽度；没有列时整行为一列。</summary>
		Rectangle[] ColumnBounds()
		{
			int count = Math.Max(1, columns.Count);
			int[] widths = new int[count];
			int total = ContentWidth;
			if (columns.Count == 0)
			{
				widths[0] = total;
			}
			else
			{
				int fixedSum = 0, flexSum = 0, flexCount = 0;
				for (int i = 0; i < columns.Count; i++)
				{
					ToggleColumnHeader col = columns[i];
					widths[i] = col.Visible ? col.Width : 0;
					if (!col.Visible) continue;
					if (IsFixed(col.ScaleStyle)) fixedSum += col.Width;
					else { flexSum += col.Width; flexCount++; }
				}
				if (ColumnAutoSize)
				{
					int rest = total - fixedSum;
					if (flexCount == 0)
					{
						// 全部固定宽度：首列补足剩余宽度
						widths[0] = Math.Max(20, widths[0] + total - fixedSum);
					}
					else
					{
						int given = 0, done = 0;
						for (int i = 0; i < columns.Count; i++)
						{
							ToggleColumnHeader col = columns[i];
							if (!col.Visible || IsFixed(col.ScaleStyle)) continue;
							done++;
							int w;
							if (done == flexCount) w = rest - given;
							else if (col.ScaleStyle == ColumnScaleStyle.Average) w = col.Width + (rest - flexSum) / flexCount;
							else w = flexSum > 0 ? rest * col.Width / flexSum : rest / flexCount;
							w = Math.Max(0, w);
							widths[i] = w;
							given += w;
						}
					}
				}
			}
			Rectangle[] bounds = new Rectangle[count];
			int x = 0;
			for (int i = 0; i < count; i++)
			{
				bounds[i] = new Rectangle(x, 0, widths[i], itemHeight);
				x += widths[i];
			}
			return bounds;
		}

		static bool IsFixed(ColumnScaleStyle style)
		{
			return style == ColumnScaleStyle.None || style == ColumnScaleStyle.Fix || style == ColumnScaleStyle.SpecifyWidth;
		}

		/// <summary>一格中 +/- 框、图片与文本的位置。</summary>
		struct CellLayout
		{
			public Rectangle Cell;
			public Rectangle Glyph;
			public Rectangle Image;
			public Rectangle Text;
			public Image Picture;
			public string Caption;
		}

		/// <summary>节点在第 column 列的格子（客户区坐标）；节点不可见时 Y 在显示区外。</summary>
		CellLayout CellParts(TreeListNode node, int column)
		{
			Rectangle[] bounds = ColumnBounds();
			int row = VisibleRows().IndexOf(node);
			return CellParts(node, column, bounds, HeaderBottom + (row - scrollBar.Value) * itemHeight, HasChildNodes());
		}

		CellLayout CellParts(TreeListNode node, int column, Rectangle[] bounds, int y, bool tree)
		{
			CellLayout c = new CellLayout();
			Rectangle b = column < bounds.Length ? bounds[column] : Rectangle.Empty;
			c.Cell = new Rectangle(b.X, y, b.Width, itemHeight);
			HorizontalAlignment align = column < columns.Count ? columns[column].TextAlign : HorizontalAlignment.Left;
			int x = c.Cell.X + 4;
			if (column == 0)
			{
				x += node.Level * Indent;
				if (tree)
				{
					if (node.Nodes.Count > 0)
					{
						c.Glyph = new Rectangle(x, y + (itemHeight - GlyphSize) / 2, GlyphSize, GlyphSize);
					}
					x += Indent;
				}
				c.Picture = node.Image ?? ListImage(node.ImageIndex);
				c.Caption = node.Text ?? "";
				align = HorizontalAlignment.Left;
			}
			else if (column - 1 < node.SubItems.Count)
			{
				TreeListSubItem item = node.SubItems[column - 1];
				c.Picture = item.Image ?? ListImage(item.ImageIndex);
				c.Caption = item.Text ?? "";
			}
			else
			{
				c.Caption = "";
			}
			int right = c.Cell.Right - 4;
			if (c.Picture != null)
			{
				Size s = FitSize(c.Picture.Size, itemHeight - 4);
				int ix = x;
				if (c.Caption.Trim() == "")
				{
					if (align == HorizontalAlignment.Right) ix = right - s.Width;
					else if (align == HorizontalAlignment.Center) ix = x + (right - x - s.Width) / 2;
				}
				c.Image = new Rectangle(ix, y + (itemHeight - s.Height) / 2, s.Width, s.Height);
				x = c.Image.Right + 4;
			}
			c.Text = new Rectangle(x, y, Math.Max(0, right - x), itemHeight);
			return c;
		}

		Image ListImage(int index)
		{
			ImageList list = SmallImageList;
			if (list == null || index < 0 || index >= list.Images.Count) return null;
			return list.Images[index];
		}

		static Size FitSize(Size size, int max)
		{
			if (max < 1 || size.Height <= max) return size;
			return new Size(Math.Max(1, size.Width * max / size.Height), max);
		}
		#endregion

		#region 绘制
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			List<TreeListNode> rows = VisibleRows();
			UpdateScroll(rows.Count);
			Rectangle[] bounds = ColumnBounds();
			int width = ContentWidth;
			int top = HeaderBottom;
			bool tree = HasChildNodes();

			using (SolidBrush back = new SolidBrush(BackColor))
			{
				g.FillRectangle(back, ClientRectangle);
			}
			for (int row = scrollBar.Value; row < rows.Count; row++)
			{
				int y = top + (row - scrollBar.Value) * itemHeight;
				if (y >= ClientSize.Height) break;
				DrawRow(g, rows[row], row, y, width, bounds, tree);
			}
			if (top > 0) DrawHeader(g, width, bounds);
			if (borderStyle != BorderStyle.None)
			{
				ControlPaint.DrawBorder(g, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
			}
			base.OnPaint(e);
		}

		void DrawHeader(Graphics g, int width, Rectangle[] bounds)
		{
			int h = HeaderBottom;
			using (SolidBrush back = new SolidBrush(HeaderColor))
			{
				g.FillRectangle(back, 0, 0, width, h);
			}
			for (int i = 0; i < columns.Count; i++)
			{
				ToggleColumnHeader col = columns[i];
				if (!col.Visible || bounds[i].Width <= 0) continue;
				Rectangle r = new Rectangle(bounds[i].X + 4, 0, bounds[i].Width - 8, h);
				TextRenderer.DrawText(g, col.Text ?? "", col.Font ?? Font, r, col.ForeColor, TextFlags(col.TextAlign));
			}
			using (Pen line = new Pen(RowSpliteColor))
			{
				g.DrawLine(line, 0, h - 1, width, h - 1);
			}
		}

		void DrawRow(Graphics g, TreeListNode node, int row, int y, int width, Rectangle[] bounds, bool tree)
		{
			Rectangle rowRect = new Rectangle(0, y, width, itemHeight);
			Color fore = ForeColor;
			Color back = BackColor;
			if (node.Selected)
			{
				back = RowSelectColor;
				fore = RowSelectForeColor;
			}
			else if (node == hoverNode)
			{
				back = RowTrackColor;
			}
			else if (SeparateColor && row % 2 == 1)
			{
				back = RowSpliteColor;
			}
			if (back != BackColor)
			{
				using (SolidBrush brush = new SolidBrush(back))
				{
					g.FillRectangle(brush, rowRect);
				}
			}
			if (SeparateLine)
			{
				using (Pen line = new Pen(RowSpliteColor))
				{
					g.DrawLine(line, 0, rowRect.Bottom - 1, width, rowRect.Bottom - 1);
				}
			}
			if (node == dropNode)
			{
				using (Pen mark = new Pen(node.Selected ? fore : RowSelectColor, 2))
				{
					g.DrawLine(mark, 0, y + 1, width, y + 1);
				}
			}
			bool active = node.Selected || node == hoverNode;
			int count = Math.Max(1, columns.Count);
			for (int i = 0; i < count; i++)
			{
				if (bounds[i].Width <= 0) continue;
				if (i > 0 && ActiveShowColumn && !active) continue;
				CellLayout c = CellParts(node, i, bounds, y, tree);
				Region clip = g.Clip;
				g.SetClip(c.Cell);
				if (!c.Glyph.IsEmpty) DrawGlyph(g, c.Glyph, node.IsExpanded);
				if (c.Picture != null) g.DrawImage(c.Picture, c.Image);
				HorizontalAlignment align = i == 0 || i >= columns.Count ? HorizontalAlignment.Left : columns[i].TextAlign;
				TextRenderer.DrawText(g, c.Caption, Font, c.Text, fore, TextFlags(align));
				if (i == 0 && !string.IsNullOrEmpty(node.SubTitle))
				{
					int used = TextRenderer.MeasureText(g, c.Caption, Font, c.Text.Size, TextFlags(align)).Width;
					Rectangle sub = new Rectangle(c.Text.X + used + 4, y, Math.Max(0, c.Text.Right - c.Text.X - used - 4), itemHeight);
					using (Font small = new Font(Font.FontFamily, Math.Max(6f, Font.Size - 1.5f)))
					{
						TextRenderer.DrawText(g, node.SubTitle, small, sub, Color.Gray, TextFlags(HorizontalAlignment.Left));
					}
				}
				g.Clip = clip;
			}
		}

		void DrawGlyph(Graphics g, Rectangle r, bool expanded)
		{
			using (Pen pen = new Pen(RowExpandColor))
			{
				g.DrawRectangle(pen, r);
				int mid = r.Y + r.Height / 2;
				g.DrawLine(pen, r.X + 2, mid, r.Right - 2, mid);
				if (!expanded)
				{
					int c = r.X + r.Width / 2;
					g.DrawLine(pen, c, r.Y + 2, c, r.Bottom - 2);
				}
			}
		}

		static TextFormatFlags TextFlags(HorizontalAlignment align)
		{
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
			if (align == HorizontalAlignment.Right) flags |= TextFormatFlags.Right;
			else if (align == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
			return flags;
		}
		#endregion

		#region 鼠标
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (editBox != null && !editBox.Bounds.Contains(e.Location)) EndEdit(true);
			if (!Focused) Focus();
			TreeListNode node = GetNodeAt(e.Location);
			if (node == null)
			{
				base.OnMouseDown(e);
				return;
			}
			Rectangle[] bounds = ColumnBounds();
			int column = 0;
			for (int i = 0; i < bounds.Length; i++)
			{
				if (e.X >= bounds[i].X && e.X < bounds[i].Right) column = i;
			}
			int y = HeaderBottom + (RowAt(e.Y) - scrollBar.Value) * itemHeight;
			CellLayout c = CellParts(node, column, bounds, y, HasChildNodes());
			if (!c.Glyph.IsEmpty && Rectangle.Inflate(c.Glyph, 3, 3).Contains(e.Location))
			{
				node.SetExpanded(!node.IsExpanded);
				Invalidate();
				base.OnMouseDown(e);
				return;
			}
			bool wasCurrent = node.Selected && node == selectedNode;
			if (e.Button == MouseButtons.Left || !node.Selected) SelectByClick(node);
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			// 处理程序可能弹出对话框或开始拖放：先放开鼠标捕获
			Capture = false;
			if (NodeMouseClick != null) NodeMouseClick(this, node);
			bool onImage = c.Picture != null && (column == 0 ? c.Image.Contains(e.Location) : c.Cell.Contains(e.Location));
			if (onImage)
			{
				if (ImageMouseClick != null) ImageMouseClick(this, node, column);
			}
			else if (EditContent && wasCurrent && column == 0 && c.Text.Contains(e.Location))
			{
				EditNode(node, false);
			}
		}

		void SelectByClick(TreeListNode node)
		{
			bool multi = MultiSelect && MultiSelectMode != MultiSelectMode.None && MultiSelectMode != MultiSelectMode.Single;
			Keys keys = ModifierKeys;
			if (multi && (keys & Keys.Control) == Keys.Control)
			{
				node.SetSelected(!node.Selected);
				anchorNode = node;
				if (node.Selected) selectedNode = node;
				else if (selectedNode == node)
				{
					TreeListNodeCollection selected = SelectedNodes;
					selectedNode = selected.Count > 0 ? selected[0] : null;
				}
			}
			else if (multi && (keys & Keys.Shift) == Keys.Shift && anchorNode != null && anchorNode.View == this)
			{
				List<TreeListNode> rows = VisibleRows();
				int from = rows.IndexOf(anchorNode), to = rows.IndexOf(node);
				ClearSelection(root);
				for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
				{
					if (i >= 0) rows[i].SetSelected(true);
				}
				selectedNode = node;
			}
			else
			{
				ClearSelection(root);
				node.SetSelected(true);
				selectedNode = node;
				anchorNode = node;
			}
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			TreeListNode node = GetNodeAt(e.Location);
			if (node != hoverNode)
			{
				hoverNode = node;
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (hoverNode != null)
			{
				hoverNode = null;
				Invalidate();
			}
			base.OnMouseLeave(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (scrollBar.Visible)
			{
				int max = MaxScroll(VisibleRows().Count);
				scrollBar.Value = Math.Max(0, Math.Min(max, scrollBar.Value - e.Delta / 120 * 3));
			}
			base.OnMouseWheel(e);
		}
		#endregion
	}
}
