/*
 * Turns lists of objects or string dictionaries into rows of a ListContentView tree, and offers
 * small edits on its nodes. Each public display method funnels into ShowObject, which asks
 * CreateNodes to build one node per item, keyed by the item's id value. It then places each node
 * under the node whose id matches its parent value, or into the target collection when there is no
 * such node. During that build the parent value rides in the node Tag as "parent||id" and is
 * stripped afterwards, so callers only see the id in Tag. Column values are read by reflection
 * over dotted property paths or by dictionary key, and a missing value becomes an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JsmTreeList;
using JsmTreeList.ExtendedTreeList.Core;


namespace SolraTro.TreeListHelper
{
    /// <summary>
    /// TreeView操作
    /// </summary>
    public class CListHelper
    {
        /// <summary>
        ///  通过反射，获取指定对象对应的列的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ob"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        static private string GetObjectValue(Type type, object ob, string name)
        {
            // Splits a dotted path at its first dot: for "Owner.Name" this call reads Owner and
            // hands "Name" to the recursive call on Owner's value.
            int pos = name.IndexOf(".");
            string sonName = "";
            if (pos > 0)
            {
                sonName = name.Substring(name.IndexOf(".") + 1);
                name = name.Substring(0, name.IndexOf("."));
            }
            // An empty field name, as when no parent field is given, yields an empty string
            // without touching reflection.
            if (name == "") return "";

            // The name must be a public property of type; otherwise property is null and the next
            // line throws.
            PropertyInfo property = type.GetProperty(name);

            object obm = property.GetValue(ob, null);
            string value = "";
            // A null value at any step of the path ends the walk with an empty string.
            if (obm != null)
            {
                if (sonName != "")
                {
                    // The recursion uses the runtime type of the intermediate value, not the
                    // property's declared type.
                    value = GetObjectValue(obm.GetType(), obm, sonName);
                }
                else
                {
                    value = property.GetValue(ob, null).ToString();
                }
            }
            else
            {
                value = "";
            }
            return value;
        }

        /// <summary>
        /// 获取字典数据
        /// </summary>
        /// <param name="row"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        static private string GeDicValue(Dictionary<string, string> row, string name)
        {
            string value = "";
            // Missing keys and null or empty values all come back as an empty string, so absent
            // columns show blank.
            if (row.ContainsKey(name) && !string.IsNullOrEmpty(row[name]))
            {
                value = row[name];
            }

            return value;

        }

        #region 将单个对象显示在TreeView上
        /// <summary>
        /// 将单个对象显示在TreeView上
        /// </summary>
        /// <param name="tree"> TreeView</param>
        /// <param name="ob">要显示的对象</param>
        /// <param name="scol">字段集合</param>
        /// <param name="id">对象Id</param>
        /// <param name="imageIndex">图片序号</param>
        static public Dictionary<string, TreeListNode> TreeShowObject(ListContentView tree, object ob, List<string> scol, string id, string fatherId, int imageIndex)
        {
            // Wrapping the single object in a list reuses the list overload, which clears the tree
            // first.
            List<object> list = new List<object>();
            list.Add(ob);
            return TreeShowObject(tree, list, scol, id, fatherId, imageIndex);
        }
        #endregion

        #region 将对象列表显示在TreeView上
        /// <summary>
        /// 将对象列表显示在TreeView上
        /// </summary>
        /// <param name="tree"> TreeView</param>
        /// <param name="lstObject"> 对象列表</param>
        /// <param name="scol">显示的列字段</param>
        /// <param name="id">对象Id</param>
        /// <param name="imageIndex">图片序号</param>
        static public Dictionary<string, TreeListNode> TreeShowObject(ListContentView tree, System.Collections.Generic.IEnumerable<object> lstObject, List<string> scol, string id, string fatherId, int imageIndex)
        {
            //先删除树中已有的全部节点
            for (int i = tree.Nodes.Count - 1; i >= 0; i--)
            {
                // Removing from the end keeps the indexes of the remaining nodes valid during the
                // loop.
                tree.Nodes.RemoveAt(i);
            }
            // The rebuilt nodes go into the top-level collection, and parents are linked only
            // among items of this list.
            Dictionary<string, TreeListNode> dpNode = ShowObject(lstObject, tree.Nodes, scol, id, fatherId, imageIndex);
            tree.Invalidate();
            return dpNode;
        }
        #endregion

        #region 将对象增加到TreeView上
        /// <summary>
        /// 将对象增加到TreeView上
        /// </summary>
        /// <param name="tree">TreeView</param>
        /// <param name="ob">要增加的对象</param>
        /// <param name="scol">显示的列字段</param>
        /// <param name="id">对象Id</param>
        /// <param name="imageIndex">图片序号</param>
        static public TreeListNode TreeAddObject(ListContentView tree, object ob, List<string> scol, string id, string fatherId, int imageIndex)
        {

            // Existing nodes stay. With one item its parent can never be found in the batch, so
            // the new node always lands in tree.Nodes as a top-level node.
            Dictionary<string, TreeListNode> dpNode = ShowObject(new List<object>() { ob }, tree.Nodes, scol, id, fatherId, imageIndex);
            tree.Invalidate();
            if (dpNode.Count == 0) return null;
            // The dictionary holds the one new node, keyed by its id value.
            return dpNode[dpNode.Keys.First()];
        }
        #endregion

        #region 将对象列表增加到TreeView上
        /// <summary>
        /// 将对象列表增加到TreeView上
        /// </summary>
        /// <param name="tree">TreeView</param>
        /// <param name="lstObject">对象列表</param>
        /// <param name="scol">字符串列表</param>
        /// <param name="id">对象Id</param>
        /// <param name="imageIndex">图片序号</param>
        static public Dictionary<string, TreeListNode> TreeAddObjects(ListContentView tree, IEnumerable<object> lstObject, List<string> scol, string id, string fatherId, int imageIndex)
        {
            // Appends without clearing. Items whose parent id is not in this same list become
            // top-level nodes, even if that parent already sits in the tree.
            Dictionary<string, TreeListNode> dpNode = ShowObject(lstObject, tree.Nodes, scol, id, fatherId, imageIndex);
            tree.Invalidate();
            return dpNode;
        }
        #endregion

        #region 将对象显示在TreeView节点上
        /// <summary>
        /// 将对象显示在TreeView节点上
        /// </summary>
        /// <param name="nodes">节点集合</param>
        /// <param name="lstObject">对象列表</param>
        /// <param name="scol">字段集合</param>
        /// <param name="id">当前列的字段</param>
        /// <param name="fatherId">链接父列的字段</param>
        /// <param name="imageIndex">图片序号</param>
        static public Dictionary<string, TreeListNode> NodeShowObject(TreeListNodeCollection nodes, IEnumerable<object> lstObject, List<string> scol, string id, string fatherId, int imageIndex)
        {
            // Targets any node collection, such as a node's children, and leaves repainting to the
            // caller.
            return ShowObject(lstObject, nodes, scol, id, fatherId, imageIndex);
        }
        #endregion

        //创建节点
        static private string CreateNodeForObject(TreeListNode node, object row, Type type, List<string> scol, string id, string fatherId, int imageIndex)
        {
            string value = "";
            string fatherValue = "";
            // The id value becomes the dictionary key in CreateNodes and the final Tag. The parent
            // value lives only in Tag until ShowObject strips it: parent "3" and id "7" give the
            // temporary Tag "3||7".
            value = GetObjectValue(type, row, id);
            fatherValue = GetObjectValue(type, row, fatherId);

            // The first field in scol fills the node text and each later field adds one subitem,
            // in order; an empty scol leaves text and subitems untouched.
            for (int j = 0; j < scol.Count; j++)
            {
                string t = GetObjectValue(type, row, scol[j]);
                if (j == 0)
                {
                    node.Text = t;
                }
                else
                {
                    node.SubItems.Add(t);
                }
            }


            //记录父节点id，节点id用TAG属性
            node.Tag = fatherValue + "||" + value;

            node.Info = row;//记录原始数据

            // DataName records the reflected type name, which tells object rows apart from
            // dictionary rows.
            node.DataName = type.Name;

            node.ImageIndex = node.SelectedImageIndex = imageIndex;
            return value;
        }
        //创建节点
        static private string CreateNodeForDic(TreeListNode node, Dictionary<string, string> row, List<string> scol, string id, string fatherId, int imageIndex)
        {
            string value = "";
            string fatherValue = "";
            // Same layout as the object version, but every value is a dictionary lookup by field
            // name, so missing keys give blanks instead of throwing.
            value = GeDicValue(row, id);
            fatherValue = GeDicValue(row, fatherId);

            for (int j = 0; j < scol.Count; j++)
            {
                string t = GeDicValue(row, scol[j]);
                if (j == 0)
                {
                    node.Text = t;
                }
                else
                {
                    node.SubItems.Add(t);
                }
            }


            //记录父节点id，节点id用TAG属性
            node.Tag = fatherValue + "||" + value;

            node.Info = row;//记录原始数据

            // A fixed data name marks rows backed by dictionaries.
            node.DataName = "Dictoinary";

            node.ImageIndex = node.SelectedImageIndex = imageIndex;
            return value;
        }

        /// <summary>
        /// Builds unattached nodes keyed by id value; null or empty input gives an empty
        /// dictionary.
        /// </summary>
        static private Dictionary<string, TreeListNode> CreateNodes(IEnumerable<object> lstObject, List<string> scol, string id, string fatherId, int imageIndex)
        {
            Dictionary<string, TreeListNode> dpNode = new Dictionary<string, TreeListNode>();

            // The sequence is enumerated several times here and below, so it must yield the same
            // items each time.
            if (lstObject != null && lstObject.Count() > 0)
            {
                object ob = lstObject.First();
                Type type = ob.GetType();
                // Only the first item's exact type picks the path. A list starting with a
                // Dictionary<string, string> is read entirely as dictionaries, and any other list
                // through the first item's type.
                if (type == typeof(Dictionary<string, string>))//如果是字典的话
                {
                    foreach (object row in lstObject)
                    {
                        Dictionary<string, string> drow = row as Dictionary<string, string>;
                        TreeListNode node = new TreeListNode();
                        string value = CreateNodeForDic(node, drow, scol, id, fatherId, imageIndex);

                        // Items sharing an id keep only the first node; later duplicates are built
                        // but never reach the tree.
                        if (!dpNode.ContainsKey(value))
                        {
                            dpNode.Add(value, node);
                        }
                    }
                }
                else
                {
                    foreach (object row in lstObject)
                    {
                        TreeListNode node = new TreeListNode();
                        // Every row is read through the first row's type, so all items need that
                        // type for the property lookups to apply.
                        string value = CreateNodeForObject(node, row, type, scol, id, fatherId, imageIndex);
                        if (!dpNode.ContainsKey(value))
                        {
                            dpNode.Add(value, node);
                        }
                    }
                }
            }

            return dpNode;
        }

        static Dictionary<string, TreeListNode> ShowObject(IEnumerable<object> lstObject, TreeListNodeCollection nodes, List<string> scol, string id, string fatherId, int imageIndex)
        {
            Dictionary<string, TreeListNode> dpNode = CreateNodes(lstObject, scol, id, fatherId, imageIndex);

            //再局部修正父子关系
            foreach (string value in dpNode.Keys)
            {
                TreeListNode node = dpNode[value];
                // Tag still holds "parent||id" as built by CreateNodeForObject or
                // CreateNodeForDic.
                string fullId = node.Tag.ToString();//节点id
                string fatherValue = "";//父节点Id
                int pos = fullId.IndexOf("||");
                // pos is 0 when the parent value is empty, for example Tag "||7", which leaves
                // fatherValue empty.
                if (pos != 0)
                {
                    fatherValue = fullId.Substring(0, pos);
                }

                // An empty, "0" or self-referencing parent value marks a top-level node.
                if (fatherValue == "" || fatherValue == "0" || fatherValue == value)//取消法节点的循环指向,不用修正
                {
                    nodes.Add(dpNode[value]);
                }
                else
                {
                    //修正父子关系

                    if (!dpNode.ContainsKey(fatherValue))
                    {
                        // A parent id absent from this batch also makes the node top-level.
                        nodes.Add(dpNode[value]);//没有找到父节点的情况下
                    }
                    else
                    {
                        TreeListNode fatherNode = dpNode[fatherValue];
                        if (fatherNode == null)
                        {
                            nodes.Add(dpNode[value]);//在字典里的值为空的时候
                        }
                        else
                        {
                            // A child attaches to its father even before the father itself is
                            // placed, since both are plain node objects; sibling order follows the
                            // key enumeration of dpNode.
                            dpNode[fatherValue].Nodes.Add(dpNode[value]);
                        }
                    }


                }


            }
            //最终修改Tag
            foreach (string value in dpNode.Keys)
            {
                TreeListNode node = dpNode[value];
                string fullId = node.Tag.ToString();//节点id
                int pos = fullId.IndexOf("||");
                // This runs only after every link is made, because the loop above reads the parent
                // from Tag; "3||7" becomes "7".
                node.Tag = fullId.Substring(pos + 2);//去掉父节点Id
            }

            return dpNode;

        }
        /// <summary>
        /// 刷新树上的某个节点
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="o"></param>
        /// <param name="node"></param>
        /// <param name="scol"></param>
        /// <param name="id"></param>
        static public Dictionary<string, TreeListNode> NodeRefreshObject(ListContentView tree, Object o, TreeListNode node, List<string> scol, string id, string fatherId, int imageIndex)
        {
            // Rewrites an existing node in place without moving it. The returned dictionary maps
            // its id to the node, or is empty when o is null.
            Dictionary<string, TreeListNode> toRet = new Dictionary<string, TreeListNode>();
            // Subitems are cleared first because node creation appends to them, while Text is
            // simply overwritten.
            node.SubItems.Clear();
            // With a null object only the subitems are cleared; Text, Tag and Info keep their old
            // values.
            if (o != null)
            {
                Type type = o.GetType();//类型
                if (type == typeof(Dictionary<string, string>))//如果是字典的话
                {
                    Dictionary<string, string> drow = o as Dictionary<string, string>;

                    // The parent value is computed but does not move the node, and it is dropped
                    // when Tag is trimmed below.
                    string value = CreateNodeForDic(node, drow, scol, id, fatherId, imageIndex);
                    toRet.Add(value, node);
                }
                else
                {
                    var value = CreateNodeForObject(node, o, type, scol, id, fatherId, imageIndex);
                    toRet.Add(value, node);
                }
            }
            //修正Tag

            foreach (string value in toRet.Keys)
            {
                TreeListNode temp = toRet[value];
                string fullId = temp.Tag.ToString();//节点id
                int pos = fullId.IndexOf("||");
                temp.Tag = fullId.Substring(pos + 2);//去掉父节点Id
            }
            tree.Invalidate();
            return toRet;
        }

        #region 删除TreeView上的某个节点
        /// <summary>
        /// 删除TreeView上的某个节点
        /// </summary>
        /// <param name="tree">TreeView</param>
        /// <param name="node">节点</param>
        static public void TreeNodeDelete(ListContentView tree, TreeListNode node)
        {
            // A parent whose Text is null counts as no parent, so the node is removed from the
            // tree's top-level collection instead.
            if (node.Parent != null && node.Parent.Text != null)
            {
                node.Parent.Nodes.Remove(node);
            }
            else
            {
                tree.Nodes.Remove(node);
            }
            tree.Invalidate();
        }
        #endregion

        #region 向上移一节点
        /// <summary>
        /// 向上移一节点
        /// </summary>
        /// <param name="node">节点</param>
        static public void TreeNodeMoveUp(ListContentView tree, TreeListNode node)
        {
            if (node.Index == 0) return;
            // Index is captured before removal, and re-inserting at index - 1 puts the node ahead
            // of its former previous sibling; index 2 becomes 1.
            int index = node.Index;
            if (node.Parent != null && node.Parent.Text != null)           //是否有父节点
            {
                node.Parent.Nodes.Remove(node);
                node.Parent.Nodes.Insert(index - 1, node);
            }
            else
            {
                tree.Nodes.Remove(node);
                tree.Nodes.Insert(index - 1, node);
            }
            tree.Invalidate();
        }
        #endregion

        #region 向下移一节点
        /// <summary>
        /// 向下移一节点
        /// </summary>
        /// <param name="node">节点</param>
        static public void TreeNodeMoveDown(ListContentView tree, TreeListNode node)
        {
            int index = node.Index;
            if (node.Parent != null && node.Parent.Text != null)           //是否有父节点
            {
                if (node.Index == node.Parent.Nodes.Count - 1) return;
                // Removing the second-to-last node shrinks the list so that index + 1 equals the
                // new count, and Add appends it there; index 3 of 5 ends at 4.
                if (index == node.Parent.Nodes.Count - 2)
                {
                    node.Parent.Nodes.Remove(node);
                    node.Parent.Nodes.Add(node);
                }
                else
                {
                    // Otherwise index + 1 after removal lands just past the former next sibling;
                    // index 1 of 5 ends at 2.
                    node.Parent.Nodes.Remove(node);
                    node.Parent.Nodes.Insert(index + 1, node);
                }

            }
            else
            {
                // Same steps for a top-level node, measured against tree.Nodes.
                if (node.Index == tree.Nodes.Count - 1) return;
                if (index == tree.Nodes.Count - 2)
                {
                    tree.Nodes.Remove(node);
                    tree.Nodes.Add(node);
                }
                else
                {
                    tree.Nodes.Remove(node);
                    tree.Nodes.Insert(index + 1, node);
                }
            }
            tree.Invalidate();
        }
        #endregion

        #region 确认某节点是可视的，并被选择
        /// <summary>
        /// 确认某节点是可视的，并被选择
        /// </summary>
        /// <param name="tree">TreeView</param>
        /// <param name="childNode">节点</param>
        static public void EnsureNodeVisible(ListContentView tree, TreeListNode childNode)
        {
            // Expands each collapsed ancestor, stopping at a parent with null Text, so the node is
            // visible before it is selected.
            for (TreeListNode parentNode = childNode.Parent; parentNode != null && parentNode.Text != null; parentNode = parentNode.Parent)
            {
                if (!parentNode.IsExpanded)
                {
                    parentNode.Expand();
                }
            }
            childNode.Selected = true;
            tree.SelectedNode = childNode;
        }
        #endregion

        #region 根据树中的关系,查找根节点
        /// <summary>
        /// Links nodes to their parents by id and returns those left at the top. Unlike ShowObject,
        /// it reads the parent id from Tag as a Dictionary&lt;string, string&gt; under fatherName,
        /// so every Tag must hold such a dictionary, not the id string that ShowObject leaves.
        /// </summary>
        static public List<TreeListNode> LoadRootNode(string fatherName, Dictionary<string, TreeListNode> dpNode)
        {
            List<TreeListNode> lst = new List<TreeListNode>();
            foreach (string value in dpNode.Keys)
            {
                TreeListNode node = dpNode[value];
                Dictionary<string, string> dic = node.Tag as Dictionary<string, string>;
                string fatherValue = "";//父节点Id
                // A missing key or an empty value gives no parent.
                if (dic.ContainsKey(fatherName) && dic[fatherName] != "")
                {
                    fatherValue = dic[fatherName];
                }
                // Same root rules as ShowObject: an empty parent, "0", a self-reference, or a
                // parent absent from dpNode.
                if (fatherValue == "" || fatherValue == "0" || fatherValue == value)//取消法节点的循环指向,不用修正
                {
                    lst.Add(dpNode[value]);
                }
                else
                {
                    //查看是否匹配了，不匹配的话就添加到根下面去
                    if (!dpNode.ContainsKey(fatherValue))
                    {
                        lst.Add(dpNode[value]);//没有找到父节点的情况下
                    }
                    else
                    {
                        TreeListNode fatherNode = dpNode[fatherValue];
                        if (fatherNode == null)
                        {
                            lst.Add(dpNode[value]);//在字典里的值为空的时候
                        }
                        else
                        {
                            // Children are attached as a side effect, and only the returned roots
                            // still need adding to a collection.
                            dpNode[fatherValue].Nodes.Add(dpNode[value]);
                        }
                    }


                }
            }

            return lst;

        }
        #endregion

    }
}
