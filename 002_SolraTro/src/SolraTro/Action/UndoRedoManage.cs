/*
 * Wraps an UndoRedoCollection, runs the recorded view action once the cursor has moved, and then
 * raises EnableUndoRedoRefreshed so that listeners can update their undo and redo controls. With A
 * and B added, Undo moves the cursor to A and calls A.Undo to reload A's view, and Redo moves it
 * back and calls B.Redo. The event fires after every add and every flush, and after each Undo or
 * Redo that actually moved the cursor.
 */
using System;
using System.Windows.Forms;

namespace SolraTro.Action
{
    /// <summary>
    /// 撤销重做管理类
    /// </summary>
    public class UndoRedoManage
    {
        public event EventHandler EnableUndoRedoRefreshed;
        UndoRedoCollection undoRedoCollection = new UndoRedoCollection();
        /// <summary>
        /// 撤销
        /// </summary>
        public void Undo()
        {
            if (undoRedoCollection.CanUndo())
            {
                undoRedoCollection.Undo();
                // The cursor has already stepped back, so this is the action before the one
                // undone. After undoing the first entry it is null and no view is reloaded.
                IUndoRedoAction sa = undoRedoCollection.getPra();
                if (sa != null)
                {
                    sa.Undo();
                }
                RefreshUndoRedoEnable();
            }
        }
        /// <summary>
        /// 重做
        /// </summary>
        public void Redo()
        {
            if (undoRedoCollection.CanRedo())
            {
                undoRedoCollection.Redo();
                // After the step forward, this is the action that was undone earlier, so its view
                // is shown again.
                IUndoRedoAction sa = undoRedoCollection.getPra();
                if (sa != null)
                {
                    sa.Redo();
                }
                RefreshUndoRedoEnable();
            }
        }
        /// <summary>
        /// 清空撤销重做集合
        /// </summary>
        public void Flush()
        {
            undoRedoCollection.Flush();
            RefreshUndoRedoEnable();
        }
        /// <summary>
        /// 判断是否能撤销
        /// </summary>
        /// <returns></returns>
        public bool CanUndo()
        {
            return undoRedoCollection.CanUndo();
        }
        /// <summary>
        /// 判断是否能重做
        /// </summary>
        /// <returns></returns>
        public bool CanRedo()
        {
            return undoRedoCollection.CanRedo();
        }
        /// <summary>
        /// 获取撤销重做集合对象
        /// </summary>
        /// <returns>撤销重做集合对象</returns>
        public UndoRedoCollection GetUndoRedoCollection()
        {
            // The same instance is returned, so changes made through it raise no refresh event.
            return undoRedoCollection;
        }
        /// <summary>
        /// 添加撤销重做实体
        /// </summary>
        /// <param name="action">撤销重做实体对象</param>
        public void AddPra(IUndoRedoAction action)
        {
            undoRedoCollection.Add(action);
            RefreshUndoRedoEnable();
        }
        /// <summary>
        /// 刷新撤销和重做是否可用
        /// </summary>
        public void RefreshUndoRedoEnable()
        {
            if (EnableUndoRedoRefreshed != null)
            {
                EnableUndoRedoRefreshed(this, EventArgs.Empty);
            }
        }

    }
}
