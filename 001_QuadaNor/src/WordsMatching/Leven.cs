/*
 * Scores how alike two strings are from their Levenshtein edit distance, divided by the longer
 * string's length.
 */
using System;

namespace WordsMatching
{
    class Leven : ISimilarity
    {
        private int Min3(int a, int b, int c)
        {
            return Math.Min(Math.Min(a, b), c);
        }
        /// <summary>
        /// 根据Wagner和Fischer的动态规划方法计算Levenshtein Distance,这个距离考虑了增加字符的操作。
        /// </summary>
        /// <param name="s">参数1字符串</param>
        /// <param name="t">参数2字符串</param>
        /// <returns>返回动态规划DP矩阵单元格(n,m)的值，作为两个字符串之间的编辑距离。</returns>
        private int ComputeDistance(string s, string t)
        {
            int n = s.Length;
            int m = t.Length;
            int[,] d = new int[n + 1, m + 1];
            int cost = 0;
            // 处理空字符串 
            if (n == 0)
                return m;
            if (m == 0)
                return n;
            // 初始化矩阵
            for (int i = 0; i <= n; d[i, 0] = i++) ;
            for (int j = 0; j <= m; d[0, j] = j++) ;
            // Each cell takes the cheapest of deleting from s, inserting from t, or substituting,
            // which is free when the characters match. Example: "kitten" to "sitting" ends with 3.
            for (int i = 1; i <= n; i++)
            {
                for (int j = 1; j <= m; j++)
                {
                    cost = t.Substring(j - 1, 1) == s.Substring(i - 1, 1) ? 0 : 1;
                    d[i, j] = Min3(d[i - 1, j] + 1, d[i, j - 1] + 1, d[i - 1, j - 1] + cost);
                }
            }
            return d[n, m];
        }

        /// <summary>
        /// Returns a value from 0 to 1, because the distance never exceeds the longer length; two
        /// empty strings count as identical. Example: "abcd" and "abed" have distance 1, giving 1 -
        /// 1/4 = 0.75.
        /// </summary>
        public float GetSimilarity(string string1, string string2)
        {
            float levenstein = ComputeDistance(string1, string2);
            float longest1 = string1.Length;
            if (longest1 < string2.Length)
                longest1 = string2.Length;
            float longest2 = string1.Length;
            if (longest2 > string2.Length)
                longest2 = string2.Length;
            if (longest1 == 0)
                return 1.0f;

            return 1 - (levenstein / longest1);
        }

    }
}
