/*
 * Checks text against one regular expression per Type; null text, or a Type with no case, gives
 * false.
 */
using System.Text.RegularExpressions;

namespace Allerex.Common.Functions
{
    /// <summary>
    /// 文本验证
    /// </summary>
    public static class MyValidate
    {
        /// <summary>
        /// 验证类型
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// 不带国家代码 86 的电话号码：固话（可带区号）或手机
            /// </summary>
            PhoneNumberNo86
        }

        /// <summary>
        /// 按类型验证文本
        /// </summary>
        public static bool TextValidate(string text, Type type)
        {
            if (text == null)
                return false;
            switch (type)
            {
                case Type.PhoneNumberNo86:
                    // Matches either 7 or 8 digits not starting with 0, optionally preceded by a 3
                    // or 4 digit area code that starts with 0 and an optional hyphen
                    // (010-12345678), or 11 digits starting 13 to 19.
                    return Regex.IsMatch(text, @"^((0\d{2,3}-?)?[1-9]\d{6,7}|1[3-9]\d{9})$");
            }
            return false;
        }
    }
}
