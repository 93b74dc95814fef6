/*
 * Normalizes text lines and picks which lines to leave out of a comparison, using rule lists and
 * flags taken from the shared CompareRule instance when the object is built. TransForm rewrites
 * one line: it first records, in Importantstart and Importantend, the spans lying between each
 * opener/closer pair of SeperateChar_String. With no span it runs the full rule set of DoIgnore;
 * otherwise DoPriorityCheck decides whether its own result stands or the line is rebuilt with the
 * blank and case rules applied only between the spans. CheckText walks a whole IDiffList and
 * returns the indices to ignore: blocks between SeperateChar_Text pairs, lines that begin with a
 * tail marker or match a regex, blank lines and fixed index ranges.
 */
using System;
using System.Collections.Generic;
using DifferenceEngine;
using System.Text.RegularExpressions;

namespace QuadaNor
{
    class CheckIgnoreText     
    {
        /// <summary>
        /// SeperateChar_* and columnRang_* hold flat pairs (opener and closer, or a from and to
        /// index) at positions i and i+1, so their loops step by two; SeperateCharAtEnd_Text is
        /// also walked in steps of two, but only its even entries are used as markers.
        /// </summary>
        public List<string> SeperateChar_Text;
        public List<string> SeperateCharAtEnd_Text;
        public List<string> Regex_Text;
        public List<int> columnRang_Text;
        public List<string> SeperateChar_String;
        public List<string> SeperateCharAtEnd_String;
        public List<string> Regex_String;
        public List<int> columnRang_String;

        /// <summary>
        /// Each CheckText call fills a new list and returns it, so a later call never changes a
        /// list already handed out.
        /// </summary>
        private List<int> IgnoreLineId;
        /// <summary>
        /// Scratch value for the blank-middle step: the line with outer blanks trimmed, used only
        /// for its position and length.
        /// </summary>
        private string replace = "";

        private Boolean ignoreBlank_Middle= false ;
        private Boolean preblankIgnore= false ;
        private Boolean sufblankIgnore= false ;
        private Boolean ignoreEnter= false ;
        private Boolean IgnoreCaps= false ;
        private Boolean blankLineIgnore= false;

        /// <summary>
        /// Start and end positions of the spans FindImportantString finds in the line currently
        /// inside TransForm; entries at the same index form one span, and end is the position of
        /// the closer's first character. CheckIsPriorityHigher and DoPriorityCheck read them, so
        /// they are only meaningful during one TransForm call.
        /// </summary>
        private List<int> Importantstart = new List<int>();
        private List<int> Importantend = new List<int>();
        /// <summary>
        /// Field initializers run before the constructor body, so cr holds whatever CompareRule
        /// instance is current when this object is created; a later CompareRule.Load puts a new
        /// instance in place but does not change the references taken here.
        /// </summary>
        CompareRule cr = CompareRule.getInstance();
        
        public CheckIgnoreText()
        {
            // The lists are shared by reference with the rule object, so later edits to those
            // lists show up here; the Boolean flags below are copied and keep the values they had
            // at this moment.
            SeperateChar_Text = cr.SeperateChar_Text;
            SeperateCharAtEnd_Text = cr.SeperateCharAtEnd_Text;
            Regex_Text = cr.Regex_Text;
            columnRang_Text = cr.columnRang_Text;
            SeperateChar_String = cr.SeperateChar_String;
            SeperateCharAtEnd_String = cr.SeperateCharAtEnd_String;
            Regex_String = cr.Regex_String;
            columnRang_String = cr.columnRang_String;

            ignoreBlank_Middle = cr.IgnoreBlank_Middle;
            preblankIgnore = cr.PreBlankIgnore;
            sufblankIgnore = cr.SufBlankIgnore;
            ignoreEnter = cr.IgnoreEnter;
            IgnoreCaps = cr.IgnoreCaps;
            blankLineIgnore = cr.BlankIgnoreLine;
            
        }

        /// <summary>
        /// 决定忽略项应用的优先级内容是否高于特殊字符之间的内容
        /// </summary>
        /// <param name="IgnoreIndex"></param>
        /// <returns></returns>
        private Boolean CheckIsPriorityHigher(int IgnoreIndex)
        {
            // True unless the position lies strictly inside a recorded span; a position equal to a
            // span's start or end counts as outside. Example: with a span 3..10, position 5 gives
            // false, while positions 3 and 10 give true.
            Boolean order = true;

            for (int i = 0; i < Importantstart.Count; i++)
            {
                if (IgnoreIndex > Importantstart[i] && IgnoreIndex < Importantend[i])
                {
                    order = false;
                    break;
                }
            }
            return order;
        }

        /// <summary>
        /// 传统的忽略项处理方式
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        private string DoIgnore(string Text)
        {
            // Full rule set for a line with no spans: blank, newline and case handling first, then
            // tail-marker and regex removal. Lowercasing runs before the marker search, so when
            // IgnoreCaps is set the markers are matched against the lowercased line.
            int start;
            string pattern;
            Regex reg;

            if (ignoreBlank_Middle)
            {
                replace = Text.Trim();
                // start is the index of the first non-blank character; Replace begins there,
                // leaves the leading blanks before it as they are, and performs at most
                // replace.Length replacements of the \s* pattern, with empty matches counting
                // toward that limit.
                start = Text.IndexOf(replace);
                pattern = @"\s*";
                reg = new Regex(pattern, RegexOptions.IgnoreCase);
                Text = reg.Replace(Text, "", replace.Length, start);
            }
            if (preblankIgnore)
            {
                Text = Text.TrimStart();
            }
            if (sufblankIgnore)
            {
                Text = Text.TrimEnd();
            }
            if (ignoreEnter)
            {
                // Only the line-feed character is removed; carriage returns stay in the text.
                Text = Text.Replace("\n", "");
            }
            if (IgnoreCaps)
            {
                Text = Text.ToLower();
            }

            if (SeperateCharAtEnd_Text.Count != 0)
            {
                // A marker that is not at the start of the trimmed line cuts the line from its
                // first occurrence to the end. A marker that is absent gives -1 and changes
                // nothing. Example: marker "//" on "x = 1; // note" leaves "x = 1; ".
                for (int i = 0; i < SeperateCharAtEnd_Text.Count; i += 2)
                {
                    if (Text.Trim().IndexOf(SeperateCharAtEnd_Text[i]) != 0)
                    {
                        int result = Text.IndexOf(SeperateCharAtEnd_Text[i]);
                        if (result != -1)
                        {
                            string Shutdown = Text.Substring(result);
                            // Replace removes the cut tail text wherever it occurs in the line.
                            Text = Text.Replace(Shutdown, "");
                        }
                    }
                }
            }

            if (Regex_Text.Count != 0)
            {
                for (int i = 0; i < Regex_Text.Count; i++)
                {
                    // A failed Match has Index 0, so the test below also skips lines the pattern
                    // does not match at all; the test looks at the trimmed line, but Replace then
                    // removes every match from the untrimmed text.
                    reg = new Regex(Regex_Text[i], RegexOptions.IgnoreCase);
                    // As with the markers, a match at the start of the trimmed line is kept,
                    // because IsRowIgnore ignores that whole line instead.
                    if (reg.Match(Text.Trim()).Index > 0)
                    {
                        Text = reg.Replace(Text, "");
                    }
                }
            }  
            return Text;
        }

        /// <summary>
        /// 对特殊字符之间的文本行内容忽略
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="IgnoreHigher"></param>
        /// <returns></returns>
        private string DoPriorityCheck(string Text,ref Boolean IgnoreHigher)
        {
            // Marker and regex steps used when spans exist: a tail marker cuts the line only when
            // its position lies outside every span, and IgnoreHigher reports that outcome back to
            // TransForm. The blank and case rules are not applied here.
            int result;
            if (SeperateCharAtEnd_Text.Count != 0)
            {
                for (int i = 0; i < SeperateCharAtEnd_Text.Count; i += 2)
                {
                    if (Text.Trim().IndexOf(SeperateCharAtEnd_Text[i]) != 0)
                    {
                        result = Text.IndexOf(SeperateCharAtEnd_Text[i]);
                        if (result != -1)
                        {
                            // Deliberate assignment: IgnoreHigher takes the result for each marker
                            // found, so the last one found decides it, and with no marker it keeps
                            // the false passed in. Example: a span 3..10 and a marker at 5 give
                            // false, so TransForm throws this result away and rebuilds the line.
                            if (IgnoreHigher = CheckIsPriorityHigher(result))//检查Importantstart数组，以确定忽略项忽略特殊字符段部分还是整行
                            {
                                string Shutdown = Text.Substring(result);
                                Text = Text.Replace(Shutdown, "");
                            }
                        }
                    }
                }
            }
            Regex reg;
            if (Regex_Text.Count != 0)
            {
                for (int i = 0; i < Regex_Text.Count; i++)
                {
                    // Regexes are applied regardless of the spans, with the same start-of-line and
                    // no-match test as in DoIgnore.
                    reg = new Regex(Regex_Text[i], RegexOptions.IgnoreCase);
                    // As with the markers, a match at the start of the trimmed line is kept,
                    // because IsRowIgnore ignores that whole line instead.
                    if (reg.Match(Text.Trim()).Index > 0)
                    {
                        Text = reg.Replace(Text, "");
                    }
                }
            }
            return Text;
        }

        /// <summary>
        /// 对特殊字符段外面的内容进行操作
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        private string DoNormalIgnore(string Text)
        {
            // Only the blank, newline and case rules; TransForm runs it on each stretch between
            // spans, so the spans themselves keep their original text.
            int start;
            string pattern;
            Regex reg;

            if (ignoreBlank_Middle)
            {
                replace = Text.Trim();
                start = Text.IndexOf(replace);
                pattern = @"\s*";
                reg = new Regex(pattern, RegexOptions.IgnoreCase);
                Text = reg.Replace(Text, "", replace.Length, start);
            }
            if (preblankIgnore)
            {
                Text = Text.TrimStart();
            }
            if (sufblankIgnore)
            {
                Text = Text.TrimEnd();
            }
            if (ignoreEnter)
            {
                Text = Text.Replace("\n", "");
            }
            if (IgnoreCaps)
            {
                Text = Text.ToLower();
            }
            return Text;
        }
        
        /// <summary>
        /// 找到处于两个特殊字符之间的文本段并记录下他们的位置。
        /// 递归调用
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="FindStartIndex"></param>
        /// <param name="i"></param>
        private void FindImportantString(String Text,int FindStartIndex,int i)
        {
            // Finds the opener of pair i from FindStartIndex and then its closer from one past the
            // opener, so an opener and closer that are the same string do not match the opener
            // itself. It records both positions and recurses past the closer for further spans of
            // the same pair. Example: with the pair '"','"', the line a "b c" d gives start 2 and
            // end 6.
            int index = Text.IndexOf(SeperateChar_String[i], FindStartIndex);
            if (index != -1)
            {
                int result = Text.IndexOf(SeperateChar_String[i + 1], index + 1);
                if (result != -1)
                {
                        Importantstart.Add(index);
                        Importantend.Add(result);
                        // The search stops when the closer sits in the last four characters: for a
                        // line of length 20, a closer at 16 ends the recursion, and later spans on
                        // that line are not recorded.
                        if (result < Text.Length-4)
                        {
                            FindImportantString(Text, result + 1, i);//递归调用
                        }     
                }
            }
        }

        /// <summary>
        /// 对行文本进行忽略处理
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public string TransForm(string Text)
        {
            // Spans come from the SeperateChar_String pairs, while markers and regexes come from
            // the _Text lists.
            string Temp = "";
            if (SeperateChar_String.Count > 0)
            {
                // Cleared on each call so that spans of the previous line do not carry over to
                // this one.
                Importantstart.Clear();
                Importantend.Clear();
                // Spans are appended pair by pair, so the lists are ordered by pair first and by
                // position only within a pair.
                for (int j = 0; j < SeperateChar_String.Count; j+=2)
                {
                    FindImportantString(Text, 0, j);
                }

                if (Importantstart.Count > 0)
                {
                    Boolean DoIgnorePriorityHigher = false;
                    // When a marker lies outside all spans, this result (tail cut and regexes,
                    // without the blank or case rules) is returned as it is; otherwise it is
                    // discarded below.
                    Temp = DoPriorityCheck(Text,ref DoIgnorePriorityHigher);

                    // The normal rules apply between the spans, and each span itself is kept as
                    // it was. A span that starts inside one already taken is skipped.
                    if (!DoIgnorePriorityHigher)
                    {
                        int from = 0;
                        Temp = "";
                        for (int k = 0; k < Importantstart.Count; k++)
                        {
                            // Because the lists are not sorted across pairs, a span of a later
                            // pair that lies earlier in the line also fails this test and is
                            // skipped.
                            if (Importantstart[k] < from) continue;
                            Temp += DoNormalIgnore(Text.Substring(from, Importantstart[k] - from));
                            // Example: span 2..6 copies 5 characters. The length covers only the
                            // closer's first character, so the rest of a multi-character closer
                            // falls into the next stretch and gets the normal rules.
                            Temp += Text.Substring(Importantstart[k], Importantend[k] - Importantstart[k] + 1);
                            from = Importantend[k] + 1;
                        }
                        Temp += DoNormalIgnore(Text.Substring(from));
                    }
                    
                }
                else
                {
                    Temp = DoIgnore(Text);
                }
            }
            else
            {
                Temp = DoIgnore(Text);
            }
            return Temp;
        }

        /// <summary>
        /// 查找该文本中所需要忽略的只恩本行
        /// </summary>
        /// <param name="who"></param>
        /// <returns></returns>
        public List<int> CheckText(DifferenceEngine.IDiffList who)
        {
            // Each line is checked in this order: a block from CheckIgnoreSection, then
            // IsRowIgnore, then the blank-line test when BlankIgnoreLine was set.
            IgnoreLineId = new List<int>();
            int Seperate_indexEnd = 0;
            
            int who_index = 0;
            
            while (who_index < who.Count())
            {
                Seperate_indexEnd = CheckIgnoreSection(who, who_index); 

                if (Seperate_indexEnd > who_index)
                {
                    for (int i = who_index; i <= Seperate_indexEnd; i++)
                    {
                        IgnoreLineId.Add(i);
                    }
                    who_index = Seperate_indexEnd;
                }
                else if (IsRowIgnore(who, who_index))
                {
                    IgnoreLineId.Add(who_index);
                }
                else if (blankLineIgnore)
                {
                    if (IsIgnoreBlankLine(who, who_index))
                    {
                        IgnoreLineId.Add(who_index);
                    }
                    else
                    { }
                }
                else
                { }
                who_index++;
            }
            //columnRang
            for (int i = 0; i < columnRang_Text.Count; i += 2)
            {
                // Each columnRang_Text pair is an inclusive range: 3,5 adds 3, 4 and 5 even if
                // they are already present, so the returned list can hold an index twice and need
                // not be in order.
                who_index = columnRang_Text[i];
                for (; who_index <= columnRang_Text[i + 1]; who_index++)
                {
                    IgnoreLineId.Add(who_index);
                }
            }
            return IgnoreLineId;
        }

        /// <summary>
        /// 判断忽略行
        /// </summary>
        /// <param name="who"></param>
        /// <param name="whoIndex"></param>
        /// <returns></returns>
        private Boolean IsRowIgnore(DifferenceEngine.IDiffList who, int whoIndex)
        {
            // A line is dropped whole when an even-position tail marker starts its trimmed text,
            // or when any regex matches anywhere in the raw line. Markers are compared
            // case-sensitively on the untransformed line, while the regexes ignore case.
            Boolean b = false;
            string line = who.GetByTransIndex(whoIndex).Line;

            if (SeperateCharAtEnd_Text.Count != 0)
            {
                for (int i = 0; i < SeperateCharAtEnd_Text.Count; i += 2)
                {
                    if (line.Trim().IndexOf(SeperateCharAtEnd_Text[i]) == 0)//第一个就要成立
                    {
                        return true;
                    }
                }
            }

            if (Regex_Text.Count != 0)
            {
                for (int i = 0; i < Regex_Text.Count; i++)
                {
                    Regex reg = new Regex(Regex_Text[i], RegexOptions.IgnoreCase);
                    if (reg.IsMatch(line,0))
                    {
                        if (b = reg.IsMatch(line))
                        {
                            return true;
                        }
                    }
                }
            }
            return b;
        }
        /// <summary>
        /// 判断是否是之间的忽略段
        /// </summary>
        /// <param name="who"></param>
        /// <param name="whoIndex"></param>
        /// <returns></returns>
        private int CheckIgnoreSection(DifferenceEngine.IDiffList who, int whoIndex)
        {
            // Returns the index of the line that closes a block opened at whoIndex, or whoIndex
            // itself when no block starts there.
            if (SeperateChar_Text.Count == 0)
            {
                return whoIndex;
            }
            else
            {
                int start = 0;
                int ori_index = whoIndex;
                string line = who.GetByTransIndex(whoIndex).Line;

                Boolean b = false;
                // Only the first pair whose opener appears in the line is followed. The opening
                // line is itself tested for the closer, so an opener and closer on the same line
                // return whoIndex and are not treated as a block.
                for (int i = 0; i < SeperateChar_Text.Count; i+=2)
                {
                    if(b = line.Contains(SeperateChar_Text[i]))
                    {
                        start = i;
                        while (!line.Contains(SeperateChar_Text[start + 1]))
                        { 
                            whoIndex++;
                            // If no later line holds the closer, the index falls back to the
                            // start, so an unclosed opener does not mark any block.
                            if (whoIndex >= who.Count())
                            {
                                whoIndex = ori_index;
                                break;
                            }
                            line = who.GetByTransIndex(whoIndex).Line;
                        }
                        break;
                    }  
                }
                return whoIndex;
            }
     }    
        /// <summary>
        /// 判断是否整行都是空格
        /// </summary>
        /// <param name="who"></param>
        /// <param name="whoIndex"></param>
        /// <returns></returns>
    private Boolean IsIgnoreBlankLine(DifferenceEngine.IDiffList who, int whoIndex)
    {
        Boolean b = false;
        string line = who.GetByTransIndex(whoIndex).Line;
        // Trim removes all white space, so empty lines and whitespace-only lines both count as
        // blank.
        if (line.Trim() == "")
        {
            b = true;
        }
        return b;
    }
  }
}
