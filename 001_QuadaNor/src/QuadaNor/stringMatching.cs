/*
 * Finds substrings shared by two strings once the pair is similar enough by edit distance. Match
 * scores the pair with Leven against a threshold of SomeElseSet's Semblance times 0.1, runs com2
 * only above it, and keeps runs of at least 4 characters.
 */
using System;
using WordsMatching;
using System.Collections;

namespace QuadaNor
{
    public class stringMatching
    {
        private string str1;
        private string str2;
        public stringMatching(string source, string destination)
        {
            str1 = source;
            str2 = destination;
        }

        public ArrayList Match()    //匹配函数
        {
            Leven oLeven = new Leven();
            float floSimilarity = oLeven.GetSimilarity(str1, str2);
            float similitude = (float)SomeElseSet.getInstance().Semblance * 0.1f;

            // Stays null, not an empty list, when the pair falls below the threshold.
            ArrayList distance = null;
            if (floSimilarity >= similitude)
            {
                ArrayList list = com2(str1, str2);
                distance = new ArrayList();
                foreach (object obj in list)
                {
                    object[] o = (object[])obj;
                    if ((int)o[2] >= 4)
                    {
                        distance.Add(new object[] { (int)o[0], (int)o[1], (int)o[2] });
                    }
                }
            }

            return distance;
        }
        /// <summary>
        /// Greedy scan of str2: at each position it takes the longest substring found anywhere in
        /// strold, records [first index in strold, index in str2, length] and jumps past it.
        /// Characters absent from strold are skipped one at a time. Example: strold "abcdef" and
        /// str2 "xcdey" yield only [2, 1, 3].
        /// </summary>
        public ArrayList com2(string strold, string str2)
        {
            int len;
            ArrayList posMatchPosition = new ArrayList();
            int i = 0;
            while (i < str2.Length)
            {
                len = str2.Length - i;
                for (; len > 0; len--)
                {
                    string tmpss = str2.Substring(i, len);
                    int s1 = strold.IndexOf(tmpss);
                    if (s1 != -1)
                    {
                        string tmpss2 = str2.Substring(i - 1 + 1, len);//相同部分的串
                        int s12 = strold.IndexOf(tmpss2, 0);
                        posMatchPosition.Add(new object[] { s12, i, len });
                        i = i + len - 1;
                        break;
                    }
                }
                i++;
            }

            return posMatchPosition;

        }

    }
}
