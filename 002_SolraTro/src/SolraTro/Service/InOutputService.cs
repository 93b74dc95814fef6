/*
 * Keeps the column choices for output and input, where each Chinese display label maps to a record
 * field name; for example, the label 内容 maps to WorkContent. Each Init method first fills the full
 * label-to-field dictionary, but only if it is empty. It then loads a default selection into
 * OutputColumn or InputColumn only when that list is still empty, so a selection that is already
 * present is kept. All of this state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;

namespace SolraTro.Service
{
    public class InOutputService
    {
        /// <summary>
        /// Selected output labels, in display order. A label resolves to a field only if it is also
        /// a key of dcAllOutputColumn.
        /// </summary>
        public static List<String> OutputColumn = new List<string>();
        public static List<String> InputColumn = new List<string>();

        public static Dictionary<String, String> dcAllOutputColumn = new  Dictionary<string,string>();

        public static Dictionary<String, String> dcAllInputColumn = new Dictionary<string, string>();

        public static void InitOutputColumn()
        {
            SetAllOutPutColumn();
            if (OutputColumn.Count == 0)
            {
                SetDefaultOutPutColumn();
            }
        }
        public static void InitInputColumn()
        {
            SetAllInputColumn();
            if (InputColumn.Count == 0)
            {
                SetDefaultIutPutColumn();
            }
        }
        private static void SetAllOutPutColumn()
        {
            // Filling only when empty makes repeated Init calls harmless. Adding the same key a
            // second time would throw.
            if (dcAllOutputColumn.Count == 0)
            {
                dcAllOutputColumn=new  Dictionary<string,string>();
                dcAllOutputColumn.Add("内容", "WorkContent");
                dcAllOutputColumn.Add("重要度", "Important");
                dcAllOutputColumn.Add("工作时间", "WorkDate");
                dcAllOutputColumn.Add("创建时间", "CreatedAt");
                dcAllOutputColumn.Add("创建人", "UserID");
                dcAllOutputColumn.Add("完成状态", "WorkState");
                dcAllOutputColumn.Add("完成时间", "FinishTime");
                dcAllOutputColumn.Add("位置", "Location");
                dcAllOutputColumn.Add("删除时间", "DeleteTime");
            }
        }
        private static void SetAllInputColumn()
        {
            if (dcAllInputColumn.Count == 0)
            {
                dcAllInputColumn=new  Dictionary<string,string>();
                dcAllInputColumn.Add("内容", "WorkContent");
                dcAllInputColumn.Add("重要度", "Important");
                dcAllInputColumn.Add("工作时间", "WorkDate");
                dcAllInputColumn.Add("完成状态", "WorkState");
                dcAllInputColumn.Add("完成时间", "FinishTime");
            }
        }
        /// <summary>
        /// Clearing first means a call resets any earlier selection to these five labels, all of
        /// which are keys of dcAllOutputColumn.
        /// </summary>
        public static void SetDefaultOutPutColumn()
        {
            OutputColumn.Clear();
            OutputColumn.Add("内容");
            OutputColumn.Add("重要度");
            OutputColumn.Add("工作时间");
            OutputColumn.Add("创建时间");
            OutputColumn.Add("创建人");
        }
        public static void SetDefaultIutPutColumn()
        {
            InputColumn.Clear();
            InputColumn.Add("内容");
            InputColumn.Add("重要度");
            InputColumn.Add("工作时间");
        }
    }
}
