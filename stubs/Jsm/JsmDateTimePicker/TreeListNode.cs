// Replaces the outside library JsmDateTimePicker (not in the repository, served by no registry):
// TreeListNode, one day cell of the week strip as the designer code of 002_SolraTro writes it.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace JsmDateTimePicker
{
	public class TreeListNode
	{
		readonly List<TreeListNode> nodes = new List<TreeListNode>();

		public List<TreeListNode> Nodes { get { return nodes; } }
		public TreeListNode Parent { get; set; }
		public DateTime Date { get; set; }
		public int Year { get; set; }
		public int Month { get; set; }
		public int Week { get; set; }
		public int Day { get; set; }
		public int Row { get; set; }
		public int Col { get; set; }
		public int Index { get; set; }
		public bool IsToday { get; set; }
		public bool IsHoliady { get; set; }
		public bool IsBusyDay { get; set; }
		public bool IsBlankNode { get; set; }
		public object ChinesDate { get; set; }
		public string Text { get; set; }
		public string FullPath { get; set; }
		public string DataName { get; set; }
		public object Info { get; set; }
		public object Tag { get; set; }
		public Font Font { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public bool Checked { get; set; }
		public bool Focused { get; set; }
		public bool Hovered { get; set; }
		public bool Selected { get; set; }
		public bool LoadedChildNode { get; set; }
		public bool UseItemStyleForSubItems { get; set; }
		public int ImageIndex { get; set; }
		public int SelectedImageIndex { get; set; }
		public int StateImageIndex { get; set; }
	}
}
