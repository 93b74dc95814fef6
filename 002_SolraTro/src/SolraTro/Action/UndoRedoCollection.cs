/*
 * Keeps a linear history of actions with a cursor: _index counts the actions now applied, and _cnt
 * counts undone steps that can still be redone. Undo and Redo only move the cursor and never run
 * an action, so the caller reads the current entry through getPra afterwards. Adding after an undo
 * overwrites the slot at the cursor and nulls every later slot, which drops the redo branch.
 */
using System;
using System.Collections;

namespace SolraTro.Action
{
    /// <summary>
    /// 撤销重做集合
    /// </summary>
    public class UndoRedoCollection
    {
        private ArrayList _actions = new ArrayList();

        public ArrayList Actions
        {
            get
            {
                return _actions;
            }
        }
        private int _index = 0;
        private int _cnt = 0;
        //解释，显示是哪一个Action
        public string Explain = "";
        /// <summary>
        /// 撤销重做集合个数
        /// </summary>
        public int Cnt
        {
            get
            {
                return _cnt;
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
        }
        /// <summary>
        /// 获取撤销重做实体
        /// </summary>
        /// <returns>撤销重做实体</returns>
        public IUndoRedoAction getPra()
        {
            // When nothing is applied there is no current action, and the manager relies on this
            // null after the first entry is undone.
            if (_index == 0) return null;
            return (IUndoRedoAction)_actions[_index - 1];
        }
        /// <summary>
        /// 添加撤销重做实体
        /// </summary>
        /// <param name="sa">撤销重做实体对象</param>
        public void Add(IUndoRedoAction sa)
        {
            // For example, after adding A, B and C and undoing twice, _index is 1. Adding D writes
            // slot 1, _index becomes 2, slot 2 is set to null, and the list keeps its length of 3.
            if (_actions.Count > _index)
            {
                _actions[_index] = sa;
            }
            else
            {
                _actions.Add(sa);
            }
            _index++;
            // A new action always clears the redo count, so CanRedo stays false until the next
            // Undo.
            _cnt = 0;
            for (int i = _index; i < _actions.Count; i++)
            {
                _actions[i] = null;
            }
        }
        /// <summary>
        /// 判断是否能撤销
        /// </summary>
        /// <returns></returns>
        public bool CanUndo()
        {
            return _index > 0;
        }
        public bool CanRedo()
        {
            // Slots are nulled rather than removed, so the list length alone cannot show whether a
            // redo target exists.
            return _cnt > 0 && _actions.Count > _index && _actions[_index] != null;
        }
        /// <summary>
        /// 撤销
        /// </summary>
        public void Undo()
        {
            if (CanUndo())
            {
                _cnt++;
                _index--;
            }
        }
        /// <summary>
        /// 重做
        /// </summary>
        public void Redo()
        {
            if (CanRedo())
            {
                _cnt--;
                _index++;
            }
        }
        /// <summary>
        /// 清空撤销重做集合
        /// </summary>
        public void Flush()
        {
            _actions.Clear();
            _cnt = 0;
            _index = 0;
        }
    }
}
