/*
 * Holds system settings and decides whether the software is registered. Writes of settings, the
 * logo and the registration code go straight to the same-named data-access class. IsRegist loads
 * the settings model and checks the exact lengths of the registration and machine codes. It then
 * builds a hash-derived string from the series number, company name and user count, and asks
 * Validation whether the registration code carries a valid RSA SHA1 signature over that string.
 * Validation depends on GetDecryptData running first, because that method fills the _depubkey
 * field that holds the public key XML.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;
using Allerex.Common.Functions;

namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 系统设置表
	/// </summary>
	public class sys_base
	{
		private readonly Allerex.SMS.DAL.sys_base dal=new Allerex.SMS.DAL.sys_base();
		public sys_base()
		{}

        #region  ExtensionMethod
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns></returns>
        public bool Update(Allerex.SMS.Model.sys_base model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 更新LOGO
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public bool UpdateLOGO(byte[] bytes)
        {
            return dal.UpdateLOGO(bytes);
        }
        /// <summary>
        /// 获得LOGO
        /// </summary>
        /// <param name="companyname"></param>
        /// <returns></returns>
        public byte[] GetLogo(ref string companyname)
        {
            // companyname is passed by ref so the data layer can return it alongside the logo
            // bytes.
            return dal.GetLogo(ref companyname);
        }
        /// <summary>
        /// 获得系统基本信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetBaseData()
        {
            return dal.GetBaseData();
        }
        /// <summary>
        /// 获得系统基本信息
        /// </summary>
        /// <returns></returns>
        public Allerex.SMS.Model.sys_base GetModel()
        {
            return dal.GetModel();
        }
        /// <summary>
        /// 更新注册码
        /// </summary>
        /// <returns></returns>
        public bool Update(string regcode)
        {
            return dal.Update(regcode);
        }
        /// <summary>
        /// 软件是否已经注册
        /// </summary>
        /// <returns></returns>
        public int IsRegist()
        {
            // The result is 0 when the registration code has the wrong length or fails
            // verification, -1 when the machine code has the wrong length, and 1 when the
            // signature checks out.
            Allerex.SMS.Model.sys_base model = GetModel();
            // Both lengths must match exactly before any decryption runs, so input of the wrong
            // length never reaches Validation.
            if (model.regcode.Length != 35)
            {
                return 0;
            }
            else if (model.machinecode.Length != 1136)
            {
                return -1;
            }
            else
            {
                // The signed text is the series number, the trimmed company name and the user
                // count joined with no separator; for example, 7, " Shop " and 50 give "7Shop50".
                StringBuilder str = new StringBuilder();
                str.Append(model.seriesno.ToString());
                str.Append(model.companyName.Trim());
                str.Append(model.regusers.ToString());
                // HashPasswordForStoringInConfigFile returns the MD5 digest as 32 hex characters,
                // and Substring(8, 19) keeps characters 8 through 26, so data is always 19
                // characters long.
                string data = FormsAuthentication.HashPasswordForStoringInConfigFile(str.ToString(), "MD5")
                                      .Substring(8, 19);
                if (Validation(data, model.regcode, model.machinecode))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// RSA算法 验证数据签名
        /// data:原始数据
        /// registcode:注册码
        /// pkey:加密的公钥
        /// </summary>
        public bool Validation(string data, string registcode, string pkey)
        {
            // Any failure, such as bad Base64, malformed key XML or a decryption error, is caught
            // and reported as false.
            try
            {
                //----解密验证信息---
                string node = GetDecryptData(registcode, pkey);

                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(_depubkey);

                    RSAPKCS1SignatureDeformatter f = new RSAPKCS1SignatureDeformatter(rsa);
                    // The signature is checked as PKCS#1 v1.5 over a SHA1 digest, so the hash
                    // computed below must also be SHA1.
                    f.SetHashAlgorithm("SHA1");

                    byte[] signData = Convert.FromBase64String(node);
                    SHA1Managed sha1 = new SHA1Managed();
                    // data is hex text, so its ASCII bytes match its characters one for one.
                    byte[] s = sha1.ComputeHash(Encoding.ASCII.GetBytes(data));
                    if (f.VerifySignature(s, signData))
                        return true;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Carries the public key XML from GetDecryptData to Validation. Because it is instance
        /// state, concurrent calls on one instance can overwrite each other's key.
        /// </summary>
        private string _depubkey;
        /// <summary>
        /// 加密数据解密
        /// </summary>
        private string GetDecryptData(string registcode, string pkey)
        {
            // Dashes are removed from the registration code before the second piece is appended.
            string code = registcode.Replace("-", "");
            // The decrypted machine code holds the key XML, then '|', then a remainder. Without a
            // '|', IndexOf returns -1 and Substring throws, which Validation turns into false.
            string decdata4 = DESEncrypt.Decrypt(pkey, "DES_KEY_PLACEHOLDER");

            _depubkey = decdata4.Substring(0, decdata4.IndexOf("|"));
            // The text after '|' is appended to the dash-free code, and the combined text is
            // decrypted again to give the signature.
            code += decdata4.Substring(decdata4.IndexOf("|") + 1);
            string decdata2 = DESEncrypt.Decrypt(code, "DES_KEY_PLACEHOLDER");
            return decdata2;
        }
        #endregion  ExtensionMethod
    }
}
