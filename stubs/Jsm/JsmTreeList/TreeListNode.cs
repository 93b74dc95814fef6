// Replaces the outside library JsmTreeList (not in the repository, served by no registry):
// the node of ListContentView, its child collection and its sub-item cells, with the members
// 002_SolraTro's callers use. Written from those callers.
using System;
using System.Collections;
using System.Drawing;

namespace JsmTreeList.ExtendedTreeList.Core
{
	/// <summary>
	/// 列表/树的一个节点：首列文本与图片，其后各列为 SubItems，子节点在 Nodes 中。
	/// </summary>
	public class TreeListNode
	{
		string text = "";
		bool selected;
		bool expanded;
		TreeListNode parent;
		internal ListContentView view;   // only set on the invisible root of a ListContentView
		readonly TreeListNodeCollection nodes;
		readonly TreeListSubItemCollection subItems;

		public TreeListNode()
		{
			nodes = new TreeListNodeCollection(this);
			subItems = new TreeListSubItemCollection(this);
			ImageIndex = -1;
			SelectedImageIndex = -1;
		}

		public TreeListNode(string text) : this()
		{
			this.text = text;
		}

		public TreeListNode(string text, int imageIndex) : this(text)
		{
			ImageIndex = imageIndex;
			SelectedImageIndex = imageIndex;
		}

		/// <summary>首列文本；列表的隐藏根节点为 null。</summary>
		public string Text
		{
			get { return text; }
			set { text = value; Redraw(); }
		}

		public object Tag { get; set; }

		/// <summary>节点对应的原始数据。</summary>
		public object Info { get; set; }

		public string DataName { get; set; }

		/// <summary>跟在首列文本后的小字说明。</summary>
		public string SubTitle { get; set; }

		/// <summary>SmallImageList 中的图片序号，-1 为无图。</summary>
		public int ImageIndex { get; set; }

		public int SelectedImageIndex { get; set; }

		/// <summary>直接给出的首列图片，优先于 ImageIndex。</summary>
		public Image Image { get; set; }

		public TreeListNode Parent
		{
			get { return parent; }
			internal set { parent = value; }
		}

		public TreeListNodeCollection Nodes
		{
			get { return nodes; }
		}

		public TreeListSubItemCollection SubItems
		{
			get { return subItems; }
		}

		/// <summary>在父节点 Nodes 中的位置，未加入时为 -1。</summary>
		public int Index
		{
			get { return parent == null ? -1 : parent.Nodes.IndexOf(this); }
		}

		public bool IsExpanded
		{
			get { return expanded; }
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; Redraw(); }
		}

		public void Expand()
		{
			expanded = true;
			Redraw();
		}

		internal void SetExpanded(bool value)
		{
			expanded = value;
		}

		internal void SetSelected(bool value)
		{
			selected = value;
		}

		/// <summary>所在的 ListContentView，未加入列表时为 null。</summary>
		internal ListContentView View
		{
			get
			{
				TreeListNode n = this;
				while (n.parent != null) n = n.parent;
				return n.view;
			}
		}

		/// <summary>层级：列表顶层节点为 0。</summary>
		internal int Level
		{
			get
			{
				int level = 0;
				for (TreeListNode n = parent; n != null && n.view == null; n = n.parent) level++;
				return level;
			}
		}

		internal void Redraw()
		{
			ListContentView v = View;
			if (v != null) v.Invalidate();
		}
	}

	/// <summary>
	/// 节点集合。属于某个节点时，加入的节点以它为 Parent；SelectedNodes 返回的集合不属于任何节点。
	/// </summary>
	public class TreeListNodeCollection : CollectionBase
	{
		readonly TreeListNode owner;

		internal TreeListNodeCollection(TreeListNode owner)
		{
			this.owner = owner;
		}

		public TreeListNode this[int index]
		{
			get { return (TreeListNode)List[index]; }
		}

		public void Add(TreeListNode node)
		{
			List.Add(node);
		}

		public void Insert(int index, TreeListNode node)
		{
			List.Insert(index, node);
		}

		public void Remove(TreeListNode node)
		{
			List.Remove(node);
		}

		public int IndexOf(TreeListNode node)
		{
			return List.IndexOf(node);
		}

		protected override void OnInsert(int index, object value)
		{
			TreeListNode node = (TreeListNode)value;
			// 一个节点只在一处：从原来的父节点中移走
			if (owner != null && node.Parent != null && node.Parent != owner && node.Parent.Nodes.IndexOf(node) >= 0) node.Parent.Nodes.Remove(node);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (owner == null) return;
			((TreeListNode)value).Parent = owner;
			owner.Redraw();
		}

		// 移走的节点保留 Parent（调用方先 Remove 再经 Parent.Nodes 插回原处），再加入别处时才改
		protected override void OnRemoveComplete(int index, object value)
		{
			if (owner != null) owner.Redraw();
		}

		protected override void OnClearComplete()
		{
			if (owner != null) owner.Redraw();
		}
	}

	/// <summary>节点首列之后的一格：文本与图片。</summary>
	public class TreeListSubItem
	{
		public TreeListSubItem(string text, int imageIndex)
		{
			Text = text;
			ImageIndex = imageIndex;
		}

		public string Text { get; set; }

		/// <summary>SmallImageList 中的图片序号，-1 为无图。</summary>
		public int ImageIndex { get; set; }

		/// <summary>直接给出的图片，优先于 ImageIndex。</summary>
		public Image Image { get; set; }
	}

	/// <summary>节点的 SubItems：第 i 项显示在第 i+1 列。</summary>
	public class TreeListSubItemCollection : CollectionBase
	{
		readonly TreeListNode owner;

		internal TreeListSubItemCollection(TreeListNode owner)
		{
			this.owner = owner;
		}

		public TreeListSubItem this[int index]
		{
			get { return (TreeListSubItem)List[index]; }
		}

		public TreeListSubItem Add(string text)
		{
			return Add(text, -1);
		}

		public TreeListSubItem Add(string text, int imageIndex)
		{
			TreeListSubItem item = new TreeListSubItem(text, imageIndex);
			List.Add(item);
			owner.Redraw();
			return item;
		}
	}
}
