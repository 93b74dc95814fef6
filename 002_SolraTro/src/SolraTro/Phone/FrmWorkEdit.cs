/*
 * Dialog centred on its parent that hosts the work editor, takes its title from the WorkContent
 * entry when present, and hands the dictionary to the editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolraTro.Phone
{
    /// <summary>
    /// 手机界面中编辑事务：承载 UcWorkEdit，编辑结果经 ucWorkEdit.workEdited 交给调用方。
    /// </summary>
    public partial class FrmWorkEdit : Form
    {
        public FrmWorkEdit(Dictionary<string, string> workData)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            // With null data or no WorkContent key the designer title stays; LoadWorkInfo still
            // receives workData, even when null.
            if (workData != null && workData.ContainsKey("WorkContent"))
            {
                this.Text = workData["WorkContent"] + "-编辑事务";
            }
            ucWorkEdit.LoadWorkInfo(workData);
        }
    }
}
