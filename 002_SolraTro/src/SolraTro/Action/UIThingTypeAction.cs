/*
 * Holds a snapshot of one view of the thing phone panel: which loader to call and, for a list, the
 * name, type and value to load it with. Both Undo and Redo reload that same view, since the undo
 * manager chooses which snapshot to run.
 */
using System;
using System.Collections.Generic;

namespace SolraTro.Action
{
    /// <summary>
    /// 事件转换记录
    /// </summary>
    public class UIThingTypeAction:IUndoRedoAction
    {
        Phone.UcPhoneThing ucPhoneThing = null;
        /// <summary>
        /// Only "Type", "Tag" and "List" call a loader, so any other string leaves the panel
        /// untouched.
        /// </summary>
        public string actionType = "";
        public string currentUIName = "收集箱";
        public string currentUIType = DB.CaldebexWorkData.UI_Type_Thing_Collector;
        public string currentUIValue = DB.CaldebexWorkData.UI_Type_Thing_Collector;
        public UIThingTypeAction(SolraTro.Phone.UcPhoneThing ucPhoneThing, string actionType, string currentUIName, string currentUIType, string currentUIValue)
        {
            this.ucPhoneThing = ucPhoneThing;
            this.actionType = actionType;
            this.currentUIName = currentUIName;
            this.currentUIType = currentUIType;
            this.currentUIValue = currentUIValue;
        }
        /// <summary>
        /// This does exactly what Redo does, because the action is a view snapshot rather than a
        /// change that must be reversed.
        /// </summary>
        public void Undo()
        {
            if (actionType == "Type")
            {
                ucPhoneThing.LoadWorkType();
            }
            else if (actionType == "Tag")
            {
                ucPhoneThing.LoadWorkTag();
            }
            else if(actionType=="List")
            {
                ucPhoneThing.LoadWorkList(currentUIName, currentUIType, currentUIValue);
            }
        }
        public void Redo()
        {
            if (actionType == "Type")
            {
                ucPhoneThing.LoadWorkType();
            }
            else if (actionType == "Tag")
            {
                ucPhoneThing.LoadWorkTag();
            }
            else if (actionType == "List")
            {
                ucPhoneThing.LoadWorkList(currentUIName, currentUIType, currentUIValue);
            }
        }
    }
}
