/*
 * Plain record of one edit held in UndoRedoAll's history; each AddPra overload fills only the
 * fields it takes.
 */
using System.Collections.Generic;
using System.Drawing;

namespace QuadaNor
{
    class UndoRedoPra
    {
        internal string propertyName;
        internal CompateTreeEffect.Forms.TreeListView tree;
        internal int lineNum;
        internal string text_old;
        internal string text_new;
        internal List<int> colorIndex_old;
        internal List<int> colorValue_old;
        internal List<int> colorIndex_new;
        internal List<int> colorValue_new;
        internal Color backColor;
        internal Color foreColor;
        /// <summary>
        /// Array counterparts of lineNum, text_old and text_new, filled by the multi-line AddPra
        /// overload.
        /// </summary>
        internal int[] lineNums;
        internal string[] text_olds;
        internal string[] text_news;
        internal string propertyInfo;
        /// <summary>
        /// These defaults remain whenever an AddPra overload leaves the field unset.
        /// </summary>
        internal bool bInsertNext = true;
        internal int blankCount = 0;
        internal CompateTreeEffect.Forms.TreeListView otherTree = null;
        internal CompateTreeEffect.Forms.TreeListView fllowTree = null;
        internal bool bUp = false;
    }
}
