/*
 * Converts full-width characters in a string to half-width ASCII. ToBj walks the string and uses
 * IsQjChar to pick which characters to shift down by the fixed full-width offset.
 */
using System;
using System.Text;

namespace SelsaNia
{
    public class TurnToEnglish
    {
        /// <summary>是否是半角字符
        /// 
        /// </summary>
        public static bool IsBjChar(char c)
        {
            int z = (int)c;
            if ((32 <= z) && (z <= 126))
            {
                return true;
            }
            return false;
        }
        /// <summary>是否是全角字符
        /// 
        /// </summary>
        public static bool IsQjChar(char c)
        {
            // 12288 is the ideographic space; subtracting the offset would go negative, so it
            // needs its own check.
            if (c == 12288)
            {
                return true;
            }
            // Full-width forms sit 65248 above ASCII, e.g. 'Ａ' (65313) minus 65248 gives 'A' (65);
            // results below 32, including negatives for ordinary characters, have no ASCII
            // counterpart.
            int zz = (int)c - 65248;
            if (zz < 32)
            {
                return false;
            }
            return IsBjChar((char)zz);
        }

        /// <summary>全角转半角
        /// 
        /// </summary>
        public static string ToBj(string s)
        {
            // Null and all-whitespace input return unchanged, so such strings keep any ideographic
            // spaces.
            if ((s == null) || (s.Trim() == string.Empty))
                return s;
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == 12288)
                {
                    sb.Append(' ');
                    continue;
                }
                if (IsQjChar(s[i]))
                {
                    sb.Append((char)(s[i] - 65248));
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
