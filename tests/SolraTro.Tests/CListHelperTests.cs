/*
 * Checks CListHelper.TreeShowObject and its node helpers against a ListContentView that has no
 * window. Dictionary rows or plain objects go in with a column list, an id field and a father id
 * field. The returned id-to-node map is the way later calls reach single nodes. The last test runs
 * the move and delete helpers on one parent's children in sequence, so each assertion depends on
 * every call before it.
 */
using System.Collections;
using System.Collections.Generic;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;
using SolraTro.TreeListHelper;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// CListHelper fills every list and category tree of the program from data rows: columns become
    /// the node text and sub-items, the father id field links children under their parents.
    /// </summary>
    public class CListHelperTests
    {
        /// <summary>
        /// Builds a row keyed by the same field names the tests pass as columns, id and father id;
        /// every value is a string.
        /// </summary>
        static Dictionary<string, string> Row(string guid, string father, string content, string date)
        {
            return new Dictionary<string, string> { { "GUID", guid }, { "FatherGUID", father }, { "WorkContent", content }, { "WorkDate", date } };
        }

        [Fact]
        public void RowsBecomeATreeOfNodesWithSubItems()
        {
            ListContentView tree = new ListContentView();
            // A node already in the tree before the fill: the count of 2 below shows
            // TreeShowObject replaces the old nodes instead of appending to them.
            tree.Nodes.Add(new TreeListNode("旧内容", 0));
            var child = Row("c1", "p1", "子任务", "2024-01-02");
            // The child row comes before its parent row, so linking can't rely on row order. The
            // third row's father id matches no row's GUID.
            var rows = new List<object> { child, Row("p1", "0", "父任务", "2024-01-01"), Row("o1", "gone", "孤儿", "") };

            // The first listed column becomes the node Text and the rest become SubItems from
            // index 0. The id value goes to Tag and is the key in the returned map. The last
            // argument goes to ImageIndex on each node.
            Dictionary<string, TreeListNode> nodes = CListHelper.TreeShowObject(tree, rows, new List<string> { "WorkContent", "WorkDate" }, "GUID", "FatherGUID", 7);

            Assert.Equal(2, ((CollectionBase)tree.Nodes).Count);
            TreeListNode parent = tree.Nodes[0];
            Assert.Equal("父任务", parent.Text);
            Assert.Equal("p1", parent.Tag.ToString());
            Assert.Equal("2024-01-01", parent.SubItems[0].Text);
            Assert.Equal(7, parent.ImageIndex);
            Assert.Same(nodes["c1"], parent.Nodes[0]);
            Assert.Same(parent, nodes["c1"].Parent);
            Assert.Same(child, nodes["c1"].Info);
            Assert.Equal("2024-01-02", nodes["c1"].SubItems[0].Text);
            // A father id that is not in the rows leaves the node at the top level.
            Assert.Equal("孤儿", tree.Nodes[1].Text);
            // A top-level node's Parent is not null here: it is a node whose Text is null.
            Assert.Null(tree.Nodes[1].Parent.Text);

            // Expands the node's ancestors and selects it, as the next two asserts check.
            CListHelper.EnsureNodeVisible(tree, nodes["c1"]);
            Assert.True(parent.IsExpanded);
            Assert.Same(nodes["c1"], tree.SelectedNode);
        }

        [Fact]
        public void ObjectsFillColumnsByPropertyName()
        {
            ListContentView list = new ListContentView();
            var devices = new List<DeviceInfo>
            {
                new DeviceInfo { Num = 1, id = "a", DeviceType = "PC", DeviceModel = "办公室" },
                new DeviceInfo { Num = 2, id = "b", DeviceType = "android", DeviceModel = null },
            };

            // An empty father field gives a flat list. Properties are read by name, so the int Num
            // 1 becomes "1" and a null DeviceModel becomes "". DataName takes the object's type
            // name.
            var nodes = CListHelper.TreeShowObject(list, devices, new List<string> { "Num", "DeviceType", "DeviceModel" }, "id", "", 0);

            Assert.Equal(2, ((CollectionBase)list.Nodes).Count);
            Assert.Equal("1", nodes["a"].Text);
            Assert.Equal(new[] { "PC", "办公室" }, new[] { nodes["a"].SubItems[0].Text, nodes["a"].SubItems[1].Text });
            Assert.Equal("", nodes["b"].SubItems[1].Text);
            Assert.Equal("DeviceInfo", nodes["b"].DataName);
        }

        [Fact]
        public void MovingAndDeletingKeepsNodesAmongTheirSiblings()
        {
            ListContentView tree = new ListContentView();
            var rows = new List<object> { Row("p", "", "P", ""), Row("a", "p", "A", ""), Row("b", "p", "B", ""), Row("c", "p", "C", "") };
            var nodes = CListHelper.TreeShowObject(tree, rows, new List<string> { "WorkContent" }, "GUID", "FatherGUID", 0);
            TreeListNodeCollection children = nodes["p"].Nodes;

            // Children start as A, B, C. Moving B down gives A, C, B. Moving A up leaves the order
            // unchanged because A is already first.
            CListHelper.TreeNodeMoveDown(tree, nodes["b"]);
            CListHelper.TreeNodeMoveUp(tree, nodes["a"]);
            Assert.Equal(new[] { "A", "C", "B" }, new[] { children[0].Text, children[1].Text, children[2].Text });

            // Deleting C leaves A, B, and moving A down swaps them to B, A. The root still holds
            // only P, since the moves stay among siblings.
            CListHelper.TreeNodeDelete(tree, nodes["c"]);
            CListHelper.TreeNodeMoveDown(tree, nodes["a"]);
            Assert.Equal(new[] { "B", "A" }, new[] { children[0].Text, children[1].Text });
            Assert.Equal(1, ((CollectionBase)tree.Nodes).Count);
        }
    }
}
