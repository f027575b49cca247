/*
 * Reduces a phone number to its digits and strips the 86 country prefix.
 */
using System.Text.RegularExpressions;

namespace Allerex.Common.Functions
{
    /// <summary>
    /// 电话号码处理
    /// </summary>
    public static class checkNumberType
    {
        /// <summary>
        /// 取出号码里的数字，去掉国家代码 86（+86、0086，或 86 加 11 位手机号），
        /// 去掉 86 后的固话号码补回长途字头 0
        /// </summary>
        public static string GetNumberString(string number)
        {
            if (string.IsNullOrEmpty(number))
                return string.Empty;
            string digits = Regex.Replace(number, @"\D", string.Empty);
            // The +86 test uses the raw text, since its + is gone from digits. Example: "+86 10
            // 1234 5678" keeps "1012345678", and "0086 13812345678" keeps "13812345678". A
            // 13-digit "8613812345678" returns "13812345678" directly; anything else returns its
            // bare digits.
            if (number.TrimStart().StartsWith("+86"))
                digits = digits.Substring(2);
            else if (digits.StartsWith("0086"))
                digits = digits.Substring(4);
            else if (digits.Length == 13 && digits.StartsWith("861"))
                return digits.Substring(2);
            else
                return digits;
            // Only a number that had a prefix removed reaches here. An 11-digit mobile or a number
            // already starting with 0 is kept, so "1012345678" becomes "01012345678".
            if ((digits.Length == 11 && digits.StartsWith("1")) || digits.StartsWith("0"))
                return digits;
            return "0" + digits;
        }
    }
}
