/*
 * Removes everything from a < to the next >, turns each whitespace run, newlines included, into
 * one space, then trims. A < with no later > is kept, and null or empty input gives an empty
 * string.
 */
using System.Text.RegularExpressions;

namespace Allerex.Common.Functions
{
    /// <summary>
    /// 输入文本处理
    /// </summary>
    public static class StringInput
    {
        /// <summary>
        /// 清理输入文本：去掉标记，连续空白并成一个空格，去掉首尾空白
        /// </summary>
        public static string InputText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            text = Regex.Replace(text, @"\s+", " ");
            return text.Trim();
        }
    }
}
