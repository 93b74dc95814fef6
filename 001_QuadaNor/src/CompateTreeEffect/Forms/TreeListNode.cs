using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace CompateTreeEffect.Forms
{
    /// <summary>
    /// 树列表的一行。Text 显示在第一列（行号，形如 "12:"），SubItems[0] 显示在第二列（行的文本）。
    /// A node under a folded range sits in the Nodes of that range's first line. Top-level nodes
    /// have the tree's hidden root as Parent, whose Text is null.
    /// </summary>
    public class TreeListNode
    {
        private string text;
        private readonly TreeListNodeCollection nodes;
        private readonly TreeListSubItemCollection subItems = new TreeListSubItemCollection();
        private bool expanded;
        internal TreeListNode parent;
        /// <summary>The tree that owns this node; set only on a tree's hidden root.</summary>
        internal TreeListView owner;
        /// <summary>Last known position in the parent's list, checked before use.</summary>
        internal int index = -1;

        public TreeListNode(string text)
        {
            this.text = text;
            nodes = new TreeListNodeCollection(this);
            ImageIndex = -1;
            SelectedImageIndex = -1;
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public TreeListSubItemCollection SubItems
        {
            get { return subItems; }
        }

        /// <summary>行背景色；Empty 时用树的 BackColor。</summary>
        public Color BackColor { get; set; }

        /// <summary>行文字颜色；Empty 时用树的 ForeColor。</summary>
        public Color ForeColor { get; set; }

        /// <summary>SmallImageList 中的图标，-1 为无图标。</summary>
        public int ImageIndex { get; set; }

        /// <summary>选中时显示的图标。</summary>
        public int SelectedImageIndex { get; set; }

        /// <summary>Sub-items have no colours of their own: they are always drawn in the row's.</summary>
        public bool UseItemStyleForSubItems { get; set; }

        public bool Selected { get; set; }

        /// <summary>Position in the parent's list, -1 once removed from it.</summary>
        public int Index
        {
            get { return parent == null ? -1 : parent.Nodes.IndexOf(this); }
        }

        /// <summary>
        /// The node whose Nodes hold this one. Removing a node keeps this link, so a caller can
        /// still reach the siblings it was taken from.
        /// </summary>
        public TreeListNode Parent
        {
            get { return parent; }
        }

        public TreeListNodeCollection Nodes
        {
            get { return nodes; }
        }

        public bool IsExpanded
        {
            get { return expanded; }
        }

        /// <summary>展开节点（不引发 AfterExpand，那只在用户操作时引发）</summary>
        public void Expand()
        {
            SetExpanded(true);
        }

        /// <summary>收缩节点</summary>
        public void Collapse()
        {
            SetExpanded(false);
        }

        internal void SetExpanded(bool value)
        {
            expanded = value;
            TreeListView tree = TreeView;
            if (tree != null)
            {
                tree.AdjustScrollbars();
                tree.Invalidate();
            }
        }

        internal TreeListView TreeView
        {
            get
            {
                TreeListNode node = this;
                while (node.parent != null) node = node.parent;
                return node.owner;
            }
        }

        /// <summary>0 for a top-level row, 1 for a row folded under it.</summary>
        internal int Level
        {
            get
            {
                int level = -1;
                for (TreeListNode node = parent; node != null; node = node.parent) level++;
                return level;
            }
        }
    }

    /// <summary>
    /// 节点集合。The indexer gives null for an index outside the list, which callers test for.
    /// </summary>
    public class TreeListNodeCollection : IEnumerable
    {
        private readonly TreeListNode owner;
        private readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListNodeCollection(TreeListNode owner)
        {
            this.owner = owner;
        }

        public TreeListNode this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : null; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>这些节点及其所有子节点的总数，即行数</summary>
        public int TotalCount
        {
            get
            {
                int count = list.Count;
                foreach (TreeListNode node in list) count += node.Nodes.TotalCount;
                return count;
            }
        }

        public int Add(TreeListNode node)
        {
            node.parent = owner;
            list.Add(node);
            return list.Count - 1;
        }

        public void Insert(int index, TreeListNode node)
        {
            node.parent = owner;
            list.Insert(index, node);
        }

        public void Remove(TreeListNode node)
        {
            list.Remove(node);
        }

        public void Clear()
        {
            list.Clear();
            if (owner.owner != null) owner.owner.SelectedNode = null;
        }

        internal int IndexOf(TreeListNode node)
        {
            if (node.index < 0 || node.index >= list.Count || list[node.index] != node)
            {
                node.index = list.IndexOf(node);
            }
            return node.index;
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// 节点的子项：一列的文本，以及字符级差异的高亮段。ColorIndex 为每段起始字符的位置，
    /// ColorValue 为该段的标记（1 为不同的字符，画成高亮）。
    /// </summary>
    public class TreeListSubItem
    {
        public TreeListSubItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public List<int> ColorIndex { get; set; }

        public List<int> ColorValue { get; set; }
    }

    public class TreeListSubItemCollection
    {
        private readonly List<TreeListSubItem> list = new List<TreeListSubItem>();

        public TreeListSubItem this[int index]
        {
            get { return list[index]; }
        }

        internal int Count
        {
            get { return list.Count; }
        }

        public TreeListSubItem Add(string text)
        {
            TreeListSubItem item = new TreeListSubItem(text);
            list.Add(item);
            return item;
        }
    }
}
