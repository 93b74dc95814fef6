/*
 * Lists the fixed work states and returns the one the user clicks. A state set through WorkState
 * beforehand starts selected.
 */
using System;
using System.Windows.Forms;

using JsmTreeList.ExtendedTreeList.Core;

namespace SolraTro
{
    /// <summary>
    /// 选择完成状态
    /// </summary>
    public partial class FrmSelectState : Form
    {
        /// <summary>
        /// The default state is used when the caller sets none.
        /// </summary>
        private string workState = "未开始";
        /// <summary>
        /// 设置后打开窗体时选中该状态，确定后为选择的状态
        /// </summary>
        public string WorkState
        {
            get { return workState; }
            set { workState = value; }
        }

        public FrmSelectState()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
        }

        void FrmSelectState_Load(object sender, EventArgs e)
        {
            this.LoadState();
        }

        private void LoadState()
        {
            // 顺序与列表中状态图标的序号一致
            string[] states = new string[] { "未开始", "完成", "进行中", "延迟", "暂停", "取消" };
            for (int i = 0; i < states.Length; i++)
            {
                // The index i is passed as the node's image index. The state text is stored in Tag
                // and read back on click.
                TreeListNode node = new TreeListNode(states[i], i);
                node.Tag = states[i];
                // If WorkState matches no listed state, no node starts selected.
                if (states[i] == workState)
                {
                    this.lstViewState.SelectedNode = node;
                    node.Selected = true;
                }
                this.lstViewState.Nodes.Add(node);
            }
            this.lstViewState.Invalidate();
        }

        private void lstViewState_NodeMouseClick(object sender, TreeListNode e)
        {
            if (e == null || e.Tag == null)
                return;

            this.workState = e.Tag.ToString();
            // Clicking a node ends the modal dialog at once with OK, so a single click is the
            // confirmation.
            this.DialogResult = DialogResult.OK;
        }
    }
}
