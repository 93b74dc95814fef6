/*
 * Computes Levenshtein edit distance and a similarity score from it for ISimilarity.
 * ComputeDistance fills an (n+1)×(m+1) table whose cell i,j holds the fewest single-character
 * edits turning s's first i characters into t's first j. GetSimilarity returns 1 minus the
 * distance divided by the longer length.
 */
using System;

namespace WordsMatching
{
    class Leven: ISimilarity
    {
        /// <summary>
        /// 求3者最小值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        private int Min3(int a, int b, int c)
        {
            return Math.Min(Math.Min(a, b), c);
        }

        /// <summary>
        /// 求2个字符编辑距离
        /// </summary>
        /// <param name="s"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private int ComputeDistance(string s, string t)
        {
            int n = s.Length;
            int m = t.Length;
            int[,] d = new int[n + 1, m + 1];
            int temp = 0;
            //初始化步骤
            if (n == 0)
                return m;
            if (m == 0)
                return n;
            //初始化第一列
            for (int i = 0; i <= n; i++)
                d[i, 0] = i;
            //初始化第一行
            for (int j = 0; j <= m; j++)
                d[0, j] = j;

            //编辑距离算法
            for (int i = 1; i <= n; i++)
                for (int j = 1; j <= m; j++)
                {
                    if (t.Substring(j - 1, 1) == s.Substring(i - 1, 1))
                        temp = 0;
                    else
                        temp = 1;
                    // Each cell takes the cheapest of deletion, insertion or substitution, where
                    // substitution costs 0 when the characters are equal.
                    d[i, j] = Min3(d[i - 1, j] + 1, d[i, j - 1] + 1, d[i - 1, j - 1] + temp);

                }
            return d[n, m];

        }
        /// <summary>
        /// 求2个字符串的相似度
        /// </summary>
        /// <param name="string1"></param>
        /// <param name="string2"></param>
        /// <returns></returns>
        public System.Single GetSimilarity(string string1, string string2)
        {
            float maxLenth = 0;
            float distance = ComputeDistance(string1, string2);
            maxLenth = string1.Length;
            if (maxLenth < string2.Length)
                maxLenth = string2.Length;
            float minLenth = string1.Length;
            if (minLenth > string2.Length)
                minLenth = string2.Length;

            // Two empty strings give 1. Example: "kitten" and "sitting" have distance 3 and longer
            // length 7, giving 1 - 3/7 ≈ 0.571. The score stays within 0..1.
            if (maxLenth == 0)
                return 1;
            return 1f - (float)distance / maxLenth;
        }
    }
}
