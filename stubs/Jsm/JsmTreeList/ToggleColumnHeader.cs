// Replaces the outside library JsmTreeList (not in the repository, served by no registry):
// the column header of ListContentView, its collection, and the enums 002_SolraTro's callers
// name (both ColumnScaleStyle.Percent and Percentage are used). Written from those callers.
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace JsmTreeList.ExtendedTreeList.Core
{
	/// <summary>列宽如何随列表宽度变化（ColumnAutoSize 为 true 时）。</summary>
	public enum ColumnScaleStyle
	{
		/// <summary>固定宽度</summary>
		None,
		/// <summary>固定宽度</summary>
		Fix,
		/// <summary>固定为指定宽度</summary>
		SpecifyWidth,
		/// <summary>按宽度比例分配剩余宽度</summary>
		Auto,
		/// <summary>按宽度比例分配剩余宽度</summary>
		Slide,
		/// <summary>按宽度比例分配剩余宽度</summary>
		Percent,
		/// <summary>按宽度比例分配剩余宽度</summary>
		Percentage,
		/// <summary>多出或不足的宽度平均分给各列</summary>
		Average
	}

	/// <summary>列表的一列。</summary>
	public class ToggleColumnHeader
	{
		public ToggleColumnHeader()
		{
			Text = "";
			Width = 100;
			Visible = true;
			ForeColor = Color.Black;
			TextAlign = HorizontalAlignment.Left;
			ScaleStyle = ColumnScaleStyle.None;
		}

		public string Text { get; set; }
		public int Width { get; set; }
		public int Index { get; set; }
		public bool Visible { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public Image Image { get; set; }
		public HorizontalAlignment TextAlign { get; set; }
		public ColumnScaleStyle ScaleStyle { get; set; }
		public bool Hovered { get; set; }
		public bool Pressed { get; set; }
		public bool Selected { get; set; }
		public bool ShowProgress { get; set; }
	}

	/// <summary>ListContentView.Columns</summary>
	public class ToggleColumnHeaderCollection : CollectionBase
	{
		public ToggleColumnHeader this[int index]
		{
			get { return (ToggleColumnHeader)List[index]; }
		}

		public void AddRange(ToggleColumnHeader[] columns)
		{
			foreach (ToggleColumnHeader column in columns)
			{
				List.Add(column);
			}
		}
	}
}

namespace JsmTreeList.ExtendedTreeList.Base
{
	/// <summary>
	/// 选择方式。MultiSelect 为 true 且为 CtrlShift、NormalMulti 或 RowsAndFirstColumn 时可用 Ctrl/Shift 多选，
	/// 其余情况单选。
	/// </summary>
	public enum MultiSelectMode
	{
		None,
		Single,
		CtrlShift,
		NormalMulti,
		RowsAndFirstColumn
	}
}
