/*
 * Declares one operation that scores how alike two strings are.
 */
namespace WordsMatching
{
    /// <summary>
    /// 求字符串相似度的算法接口
    /// </summary>
    interface ISimilarity
    {
        float GetSimilarity(string string1, string string2);
    }
}
