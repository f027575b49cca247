/*
 * Turns a hex string back into text. Each pair of hex digits becomes a byte, DES decrypts the
 * bytes in the provider's default CBC mode with PKCS7 padding, and the result is read as UTF-8.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Allerex.Common.Functions
{
    /// <summary>
    /// DES 加密/解密
    /// </summary>
    public static class DESEncrypt
    {
        /// <summary>
        /// 解密十六进制密文
        /// </summary>
        /// <param name="text">十六进制密文</param>
        /// <param name="sKey">密钥（任意长度，取其 MD5 的前 8 位作 Key 和 IV）</param>
        public static string Decrypt(string text, string sKey)
        {
            // With an odd length the last digit is ignored; a pair that is not hex makes
            // Convert.ToByte throw FormatException.
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++)
            {
                input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MD5 md5 = MD5.Create())
            {
                // The key is the ASCII of the first 8 uppercase hex characters of the MD5 of sKey,
                // and the same 8 bytes serve as the IV.
                string hash = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(sKey))).Replace("-", "");
                des.Key = Encoding.ASCII.GetBytes(hash.Substring(0, 8));
                des.IV = des.Key;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(input, 0, input.Length);
                        // FlushFinalBlock removes the padding; a wrong key or damaged text usually
                        // throws CryptographicException here.
                        cs.FlushFinalBlock();
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }
    }
}
