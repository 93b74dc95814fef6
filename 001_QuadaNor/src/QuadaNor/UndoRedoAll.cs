/*
 * Keeps a linear undo/redo history of edit records for tree list views. Each AddPra overload
 * builds an UndoRedoPra from the fields that one kind of edit needs and passes it to Add. Add
 * stores the record at the cursor and cuts off any redoable tail. Undo and Redo only move the
 * cursor, so what a caller reads through getPra depends on whether it reads before or after
 * moving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;

namespace QuadaNor
{
    #region 堆栈版
    class UndoRedoAll
    {
        ArrayList _actions = new ArrayList();
        /// <summary>
        /// Number of records currently applied; the next Add writes into this slot and getPra reads
        /// the slot just before it.
        /// </summary>
        int _index = 0;
        /// <summary>
        /// Count of undos not yet redone; Undo raises it, Redo lowers it, and only Flush sets it
        /// back to zero.
        /// </summary>
        int _cnt = 0;

        /// <summary>
        /// Returns the latest applied record, or null when none is applied. Example: after adding
        /// A, B, C the cursor is 3 and this returns C; after one Undo it returns B.
        /// </summary>
        public UndoRedoPra getPra()
        {
            if (_index == 0)
                return null;
            else
                return (UndoRedoPra)_actions[_index-1];
        }

        /// <summary>
        /// Fields an overload does not take keep UndoRedoPra's defaults. The color lists are kept
        /// as the same List objects the caller passed, so later changes to them show up in the
        /// record.
        /// </summary>
        public void AddPra(string propertyName, CompateTreeEffect.Forms.TreeListView tree, int lineNum,
            string text_old, string text_new, List<int> colorIndex, List<int> colorValue, Color backColor,Color foreColor,string info)
        {
            UndoRedoPra Pra = new UndoRedoPra();
            Pra.propertyName = propertyName;
            Pra.tree = tree;
            Pra.lineNum = lineNum;
            Pra.text_old = text_old;
            Pra.text_new = text_new;
            Pra.colorIndex_old = colorIndex;
            Pra.colorValue_old = colorValue;
            Pra.backColor = backColor;
            Pra.foreColor = foreColor;
            Pra.propertyInfo = info;
            this.Add(Pra);
        }
        public void AddPra(string propertyName, CompateTreeEffect.Forms.TreeListView tree, int lineNum,
            string text_old, string text_new, Color backColor, Color foreColor, string info)
        {
            UndoRedoPra Pra = new UndoRedoPra();
            Pra.propertyName = propertyName;
            Pra.tree = tree;
            Pra.lineNum = lineNum;
            Pra.text_old = text_old;
            Pra.text_new = text_new;
            Pra.backColor = backColor;
            Pra.foreColor = foreColor;
            Pra.propertyInfo = info;
            this.Add(Pra);
        }
        public void AddPra(string propertyName, CompateTreeEffect.Forms.TreeListView tree, int lineNum,
            string text_old, string text_new, Color backColor, Color foreColor, bool bInsertNext, string info)
        {
            UndoRedoPra Pra = new UndoRedoPra();
            Pra.propertyName = propertyName;
            Pra.tree = tree;
            Pra.lineNum = lineNum;
            Pra.text_old = text_old;
            Pra.text_new = text_new;
            Pra.backColor = backColor;
            Pra.foreColor = foreColor;
            Pra.bInsertNext = bInsertNext;
            Pra.propertyInfo = info;
            this.Add(Pra);
        }
        /// <summary>
        /// Multi-line variant: fills lineNums, text_olds and text_news instead of the single-value
        /// fields.
        /// </summary>
        public void AddPra(string propertyName, CompateTreeEffect.Forms.TreeListView tree, int[] lineNums,
            string[] text_olds, string[] text_news, List<int> colorIndex, List<int> colorValue, Color backColor, Color foreColor,string info)
        {
            UndoRedoPra Pra = new UndoRedoPra();
            Pra.propertyName = propertyName;
            Pra.tree = tree;
            Pra.lineNums = lineNums;
            Pra.text_olds = text_olds;
            Pra.text_news = text_news;
            Pra.colorIndex_old = colorIndex;
            Pra.colorValue_old = colorValue;
            Pra.backColor = backColor;
            Pra.foreColor = foreColor;
            Pra.propertyInfo = info;
            this.Add(Pra);
        }
        public void AddPra(string propertyName, CompateTreeEffect.Forms.TreeListView tree, int lineNum, int blankCount, string info)
        {
            UndoRedoPra Pra = new UndoRedoPra();
            Pra.propertyName = propertyName;
            Pra.tree = tree;
            Pra.lineNum = lineNum;
            Pra.blankCount = blankCount;
            Pra.propertyInfo = info;
            this.Add(Pra);
        }
        public void AddPra(string propertyName, CompateTreeEffect.Forms.TreeListView tree,CompateTreeEffect.Forms.TreeListView otherTree,
            CompateTreeEffect.Forms.TreeListView fllowTree, bool up, int lineNum, int blankCount, string info)
        {
            UndoRedoPra Pra = new UndoRedoPra();
            Pra.propertyName = propertyName;
            Pra.tree = tree;
            Pra.otherTree = otherTree;
            Pra.fllowTree = fllowTree;
            Pra.bUp = up;
            Pra.lineNum = lineNum;
            Pra.blankCount = blankCount;
            Pra.propertyInfo = info;
            this.Add(Pra);
        }
        /// <summary>
        /// Overwrites the slot at the cursor, advances it and nulls every later slot, so an edit
        /// made after undos ends the redo chain without shrinking the list. Example: [A,B,C] with
        /// cursor 1; adding D gives [A,D,null] with cursor 2.
        /// </summary>
        public void Add(UndoRedoPra sa)
        {
            if (_actions.Count <= _index)
            {
                _actions.Add(sa);
            }
            else
            {
                _actions[_index] = sa;
            }
            _index++;
            for (int i = _index; i < _actions.Count; i++)
            {
                _actions[i] = null;
            }
        }
        public bool CanUndo()
        {
            return _index > 0;
        }
        public bool CanRedo()
        {
            // Add leaves _cnt unchanged, so it can stay positive after an undo followed by a new
            // edit; the null check on the slot at the cursor is then what returns false.
            return _cnt > 0 && _actions.Count > _index && _actions[_index] != null;
        }
        /// <summary>
        /// Only steps the cursor back; the record to revert must be read through getPra.
        /// </summary>
        public void Undo()
        {
            if (CanUndo())
            {
                _cnt++;
                _index--;
            }
        }
        public void Redo()
        {
            if (CanRedo())
            {
                _cnt--;
                _index++;
            }
        }
        public void Flush()
        {
            _actions.Clear();
            _cnt = 0;
            _index = 0;

        }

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
        /// Hands out the internal list itself, so changes made through it alter the history
        /// directly.
        /// </summary>
        public ArrayList Actions
        {
            get
            {
                return _actions;
            }
        }
    } 
    #endregion
}
