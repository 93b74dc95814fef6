/*
 * Finds substrings of four or more characters shared by the stored text str1 and the new text
 * str2. Match computes the Levenshtein similarity, then runs com2 and keeps the triples {position
 * in str1, position in str2, length} whose length is at least 4, as object arrays in an ArrayList.
 */
using System;
using System.Collections.Generic;
using WordsMatching;
using System.Collections;

namespace WordsMatching
{
    /// <summary>
    /// 用于检测两个字符串之间的公共片段，基于Levenshtein相似度算法。
    /// </summary>

    public class stringMatching
    {
        private string str1;						//第一个提交的字符(在数据库中检测的)
        private string str2;						//第二个提交的字符(新输入的)


        public stringMatching(string source, string destination)
        {
            str1 = source;
            str2 = destination;
        }
        /// <summary>
        /// 查找两个字符串中长度不小于4的公共片段
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList  Match()
        {
            Leven l = new Leven();
            float a = l.GetSimilarity(str1, str2);
            float f = 0;
            ArrayList diff = null;
            if (a >= f)
            {
                ArrayList List = com2(str1, str2);
                diff = new ArrayList();
                foreach (object similar in List)
                {
                    object[] sim = (object[])similar;
                    if ((int)sim[2] >= 4)
                    {
                        diff.Add(new object[] { (int)sim[0], (int)sim[1], (int)sim[2] });
                    }
                }
            }
            return diff;
        }
        /// <summary>
        /// 公共字符串详细分析
        /// </summary>
        /// <param name="strold"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public ArrayList com2(string strold, string str2)
        {
            int i;
            ArrayList sharingInfo = new ArrayList();

            // A greedy scan: for each start j in str2, it tries the longest substring first and
            // shrinks it until strold contains it. A hit records the first position in strold and
            // jumps j past the match. Example: strold "abcdef" and str2 "xcdey" yield only
            // {2,1,3}, which Match then drops because 3 < 4.
            for (int j = 0; j < str2.Length; j++)
            {
                i = str2.Length - j;


                while (i > 0)
                {
                    string ss = str2.Substring(j, i);
                    int p = strold.IndexOf(ss);

                    if (p == -1)
                    {
                        i--;
                    }
                    else
                    {
                        string s1 = str2.Substring(j + 1 - 1, i);
                        int p1 = strold.IndexOf(s1, 0);
                        sharingInfo.Add(new object[] { p1, j, i });
                        j = j + i - 1;
                        break;
                    }
                }
            }
            return sharingInfo;

        }

    }
}
