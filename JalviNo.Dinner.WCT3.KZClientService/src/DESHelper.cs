/*
 * Provides two kinds of reversible encoding. DESEncrypt and DESDecrypt run DES over UTF-8 text
 * with a key padded or cut to eight characters, exchange ciphertext as Base64, and return an empty
 * string on empty input or on any failure. MemAmountEncrypt and MemAmountDecrypt handle member
 * amounts: they read ClientContext.instance.ProductCode and choose a native DLL call, a SQL Server
 * scalar function, IssO2O, or plain text. Unknown product codes are logged through
 * ClientLogger.Error and then thrown. TON6AppContext declares the native entry points that the
 * first branch uses.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using JalviNo.Dinner.WCT3.KZClientService.Common;
using Dapper;
using System.Data.SqlClient;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.WCT3.KZClientService;

namespace JalviNo.Dinner.WCT3.KZClientService
{
    public class DESHelper
    {
        /// <summary>
		/// 对字符串进行DES加密
		/// </summary>
		/// <param name="originalValue">待加密的字符串</param>
		/// <returns>加密后的字符串</returns>
        public static string DESEncrypt(string originalValue)
        {
            if (string.IsNullOrEmpty(originalValue))
            {
                return "";
            }
            return DESEncrypt(originalValue, "<DESKEY>");
        }
        public static string DESEncrypt(string originalValue, string key)
        {
            try
            {
                // The key is padded with "12345678" and cut to eight characters, and the IV is the
                // padded key padded again and cut, so both come out the same: a key "ab" becomes
                // "ab123456" for key and IV alike, and longer keys are simply truncated.
                key = key + "12345678";
                string iv = key + "12345678";

                //应强制长度
                key = key.Substring(0, 8);
                iv = iv.Substring(0, 8);

                //以下为对称算法加密
                SymmetricAlgorithm sa = new DESCryptoServiceProvider();
                // DES needs exactly 8 key bytes; non-ASCII characters expand to more bytes in
                // UTF-8, so the assignment throws and the catch returns an empty string.
                sa.Key = Encoding.UTF8.GetBytes(key);
                sa.IV = Encoding.UTF8.GetBytes(iv);
                ICryptoTransform ct = sa.CreateEncryptor();

                byte[] byt = Encoding.UTF8.GetBytes(originalValue);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                cs.Write(byt, 0, byt.Length);
                // FlushFinalBlock writes the padded last block; ToArray still returns the
                // MemoryStream contents after closing the CryptoStream has closed it.
                cs.FlushFinalBlock();
                cs.Close();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
            }
            return "";
        }
        /// <summary>
		/// 对字符串进行DES解密
		/// </summary>
		/// <param name="encryptedValue">待解密的字符串</param>
		/// <returns>解密后的字符串</returns>

        public static string DESDecrypt(string encryptedValue)
        {
            if (string.IsNullOrEmpty(encryptedValue))
            {
                return "";
            }
            return DESDecrypt(encryptedValue, "<DESKEY>)");
        }
        public static string DESDecrypt(string encryptedValue, string key)
        {
            try
            {
                key = key + "12345678";
                string iv = key + "12345678";

                //应强制长度
                key = key.Substring(0, 8);
                iv = iv.Substring(0, 8);

                //对称算法解密
                SymmetricAlgorithm sa = new DESCryptoServiceProvider();
                sa.Key = Encoding.UTF8.GetBytes(key);
                sa.IV = Encoding.UTF8.GetBytes(iv);
                ICryptoTransform ct = sa.CreateDecryptor();

                // Input that isn't valid Base64, or ciphertext whose padding fails to check out
                // under this key, throws and falls through to the empty-string return.
                byte[] byt = Convert.FromBase64String(encryptedValue);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                cs.Write(byt, 0, byt.Length);
                cs.FlushFinalBlock();
                cs.Close();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
            catch
            {
            }
            return "";
        }


        /// <summary>
        /// 会员消费加解密处理，该方法会自动判断数据库连接
        /// </summary>
        /// <param name="inputAmt"></param>
        /// <returns></returns>
        public static string MemAmountEncrypt(decimal inputAmt)
        {

            // A null ProductCode throws at ToLower; each comparison lowercases the code, so
            // matching is case-insensitive.
            var productcode = ClientContext.instance.ProductCode;

            if (productcode.ToLower() == "issrestv6" || productcode.ToLower() == "issrestv8")
            {
                int bufSize = 200;
                StringBuilder sb = new StringBuilder(bufSize);
                // The native call fills the StringBuilder, which is created with 200 characters of
                // capacity, and the same size is passed so the DLL knows the buffer limit.
                TON6AppContext.StringEncrypt(inputAmt.ToString(), sb, bufSize);
                String value = sb.ToString();
                return value;
            }
            else if (productcode.ToLower() == "issfoodv6" || productcode.ToLower() == "isskyv6" || productcode.ToLower() == "issplazav5")
            {
                var connection = ClientContext.instance.ConnectionString;
                using (SqlConnection conn = new SqlConnection(connection))
                {
                    var sql = "select dbo.f_m_encrypt(@input)";
                    // Dapper opens the closed connection for the call; the database function does
                    // the encryption, and its scalar result is returned as text.
                    var result = conn.ExecuteScalar(sql, new { input = inputAmt.ToString() });
                    return result.ToString() ;
                }
            }
            else if (productcode.ToLower() == "isscyms3" || productcode.ToLower() == "isscymsbs3")
            {
                decimal n = decimal.Parse(inputAmt.ToString());
                var wbcEncrypt = IssO2O.AmountEncrypt(n);
                return wbcEncrypt;
            }
            else if (productcode.ToLower() == "okjkv13" || productcode.ToLower() == "okcyv13")
            {
                // These products keep amounts in plain text, so the decimal's string form is
                // returned unchanged.
                return inputAmt.ToString();
            }
            else
            {
                ClientLogger.Error("未支持的产品类型");
                // Unknown product codes are logged and then thrown, so callers must handle the
                // exception.
                throw new Exception("未支持的产品类型");
            }
            
        }
        public static decimal MemAmountDecrypt(string inputStr)
        {

            var productCode = ClientContext.instance.ProductCode;

            if (productCode.ToLower() == "issrestv6" || productCode.ToLower() == "issrestv8")
            {
                int bufSize = 200;
                StringBuilder sb = new StringBuilder(bufSize);
                TON6AppContext.StringDecrypt(inputStr, sb, bufSize);
                var decMoney = sb.ToString();
                if (string.IsNullOrEmpty(decMoney))
                {
                    // An empty native result is treated as zero rather than being passed to
                    // Convert.ToDecimal, where it would fail.
                    decMoney = "0";
                }
                return Convert.ToDecimal(decMoney);
            }
            else if (productCode.ToLower() == "issfoodv6" || productCode.ToLower() == "isskyv6" || productCode.ToLower() == "issplazav5")
            {
                var connection = ClientContext.instance.ConnectionString;
                using (SqlConnection conn = new SqlConnection(connection))
                {
                    var sql = "select dbo.f_m_dencrypt(@input)";
                    var result = conn.ExecuteScalar(sql, new { input = inputStr });
                    var decryptMemAmount = result.ToString();
                    // A result that isn't a numeric string makes Convert.ToDecimal throw a
                    // FormatException, which reaches the caller.
                    return Convert.ToDecimal(decryptMemAmount);
                }
            }
            else if (productCode.ToLower() == "isscyms3" || productCode.ToLower() == "isscymsbs3")
            {
                decimal n = 0;
                // Inputs that already parse as zero, such as "0" or "0.00", return 0 without
                // calling IssO2O.
                if (decimal.TryParse(inputStr, out n) && n == 0)
                    return 0;

                var wbcDecrypt = IssO2O.AmountDecrypt(inputStr);
                return wbcDecrypt;
            }
            else if (productCode.ToLower() == "okjkv13" || productCode.ToLower() == "okcyv13")
            {
                // Convert.ToDecimal returns 0 for a null string and throws on non-numeric text.
                return Convert.ToDecimal(inputStr);
            }
            else
            {
                ClientLogger.Error("未支持的产品类型");
                throw new Exception("未支持的产品类型");
            }
            
        }
    }

    public class TON6AppContext
    {
        /// <summary>
        /// Both imports marshal strings as ANSI, and the DLL has to be loadable from the process's
        /// search path when it is first called.
        /// </summary>
        [DllImport("issWCT.dll", CharSet = CharSet.Ansi)]
        public static extern bool StringEncrypt(string source, StringBuilder sbBuffer, int size);

        [DllImport("issWCT.dll", CharSet = CharSet.Ansi)]
        public static extern bool StringDecrypt(string source, StringBuilder sbBuffer, int size);
    }
}
