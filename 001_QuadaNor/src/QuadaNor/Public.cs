using System;
using CompateTreeEffect.Forms;

namespace QuadaNor
{
    /// <summary>
    /// Line lookups shared by the two panes. Each row is labelled "N:" with its line number; when
    /// rows are folded (显示不同 / 显示相同) they hang as children under the first row of their
    /// range, and both trees always have the same shape.
    /// </summary>
    static class Public
    {
        /// <summary>
        /// The row labelled with line, top-level or folded child; null when there is none.
        /// </summary>
        public static TreeListNode FindParentNode(int line, TreeListView tree)
        {
            // With every row shown, line N is row N - 1.
            if (line >= 1 && line <= tree.Nodes.Count && LineOf(tree.Nodes[line - 1]) == line)
                return tree.Nodes[line - 1];
            for (int i = 0; i < tree.Nodes.Count; i++)
            {
                TreeListNode node = tree.Nodes[i];
                if (LineOf(node) == line)
                    return node;
                for (int j = 0; j < node.Nodes.Count; j++)
                {
                    if (LineOf(node.Nodes[j]) == line)
                        return node.Nodes[j];
                }
            }
            return null;
        }

        /// <summary>
        /// The line number of the displayed row displayRow (0 = first row under the header), with
        /// the children of expanded rows counted; 0 when no row is there.
        /// </summary>
        public static int FindLine(int displayRow, TreeListView tree)
        {
            int row = 0;
            for (int i = 0; i < tree.Nodes.Count; i++)
            {
                TreeListNode node = tree.Nodes[i];
                if (row++ == displayRow)
                    return LineOf(node);
                if (node.IsExpanded)
                {
                    for (int j = 0; j < node.Nodes.Count; j++)
                    {
                        if (row++ == displayRow)
                            return LineOf(node.Nodes[j]);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The row at the same place in the other tree (null for no row).
        /// </summary>
        public static TreeListNode FindMatchNode(TreeListNode node, TreeListView otherTree)
        {
            if (node == null)
                return null;
            if (node.Parent != null && node.Parent.Text != null)
                return otherTree.Nodes[node.Parent.Index].Nodes[node.Index];
            return otherTree.Nodes[node.Index];
        }

        /// <summary>
        /// After a row was taken out, lowers by one the line number of node and of every row after
        /// it; node is the row that now stands where the removed one stood (null: nothing follows).
        /// </summary>
        public static void ReduceLineNumAfterNode(TreeListView tree, TreeListNode node)
        {
            if (node == null)
                return;
            int topIndex = node.Index;
            if (node.Parent != null && node.Parent.Text != null)
            {
                TreeListNode parent = node.Parent;
                for (int i = node.Index; i < parent.Nodes.Count; i++)
                {
                    ReduceLineNum(parent.Nodes[i]);
                }
                topIndex = parent.Index + 1;
            }
            for (int i = topIndex; i < tree.Nodes.Count; i++)
            {
                ReduceLineNum(tree.Nodes[i]);
                for (int j = 0; j < tree.Nodes[i].Nodes.Count; j++)
                {
                    ReduceLineNum(tree.Nodes[i].Nodes[j]);
                }
            }
        }

        private static void ReduceLineNum(TreeListNode node)
        {
            node.Text = (LineOf(node) - 1) + ":";
        }

        /// <summary>
        /// The number of a "N:" label, 0 when the label holds none.
        /// </summary>
        private static int LineOf(TreeListNode node)
        {
            int line;
            if (node.Text == null || !int.TryParse(node.Text.TrimEnd(':'), out line))
                return 0;
            return line;
        }
    }
}
