/*
 * Borderless splash form; its constructor only builds the designer layout.
 */
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// 启动画面
    /// </summary>
    public partial class Flash : Form
    {
        public Flash()
        {
            InitializeComponent();
        }
    }
}
