/*
 * Records one view of the person phone panel so that undo and redo can bring it back. The action
 * type picks which loader to call, and for "List" the stored name, type and value are passed to
 * that loader. Undo and Redo run the same reload, because the manager chooses which recorded
 * action to replay and the action only restores its own view.
 */
using System;
using System.Collections.Generic;

namespace SolraTro.Action
{
    /// <summary>
    /// 从个人列表切换动作 人员标签
    /// </summary>
    public class UIPersonTypeActioncs:IUndoRedoAction
    {
        Phone.UcPhonePerson ucPhonePerson = null;
        /// <summary>
        /// Only "Type", "Tag" and "List" are acted on, and any other value, including the empty
        /// default, makes Undo and Redo do nothing.
        /// </summary>
        public string actionType = "";
        /// <summary>
        /// The constructor always replaces these defaults, and they are used only in the "List"
        /// case, as the arguments to LoadWorkList.
        /// </summary>
        public string currentUIName = "收集箱";
        public string currentUIType = DB.CaldebexWorkData.UI_Type_Thing_Collector;
        public string currentUIValue = DB.CaldebexWorkData.UI_Type_Thing_Collector;
        public UIPersonTypeActioncs(SolraTro.Phone.UcPhonePerson ucPhonePerson, string actionType, string currentUIName, string currentUIType, string currentUIValue)
        {
            this.ucPhonePerson = ucPhonePerson;
            this.actionType = actionType;
            this.currentUIName = currentUIName;
            this.currentUIType = currentUIType;
            this.currentUIValue = currentUIValue;
        }
        /// <summary>
        /// 撤销处理
        /// </summary>
        public void Undo()
        {
            if (actionType == "Type")
            {
                ucPhonePerson.LoadWorkType();
            }
            else if (actionType == "Tag")
            {
                ucPhonePerson.LoadWorkTag();
            }
            else if (actionType == "List")
            {
                ucPhonePerson.LoadWorkList(currentUIName, currentUIType, currentUIValue);
            }
        }
        /// <summary>
        /// 重做处理
        /// </summary>
        public void Redo()
        {
            if (actionType == "Type")
            {
                ucPhonePerson.LoadWorkType();
            }
            else if (actionType == "Tag")
            {
                ucPhonePerson.LoadWorkTag();
            }
            else if (actionType == "List")
            {
                ucPhonePerson.LoadWorkList(currentUIName, currentUIType, currentUIValue);
            }
        }
    }
}
