/*
 * Dialog centred on its parent that fills the hosted person editor from the given dictionary
 * before it is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolraTro.Phone
{
    /// <summary>
    /// 手机界面中编辑人员：承载 UcPersonEdit，编辑结果经 ucPersonEdit.personEdited 交给调用方。
    /// </summary>
    public partial class FrmPersonEdit : Form
    {
        public FrmPersonEdit(Dictionary<string, string> personData)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            ucPersonEdit.LoadPersonInfo(personData);
        }
    }
}
