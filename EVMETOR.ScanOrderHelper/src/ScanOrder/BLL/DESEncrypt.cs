/*
 * Encrypts and decrypts strings with DES, exchanging ciphertext as uppercase hexadecimal text.
 * Both directions derive the 8-byte key and the IV in the same way, from the first eight
 * characters of the MD5 hex digest of the key string. The one-argument overloads use a fixed
 * built-in key. Plain text is converted with Encoding.Default on both sides, so a value
 * round-trips only where both ends share that code page.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;

namespace Assistant.ScanOrder.BLL
{
    public class DESEncrypt
    {
        #region 构造函数
        public DESEncrypt()
        {
        }
        #endregion

        #region 加密
        /// <summary>  
        /// DES加密  
        /// </summary>  
        /// <param name="Text"></param>  
        /// <returns></returns>  
        public static string Encrypt(string Text

            )
        {
            // Text encrypted here reads back only through the one-argument Decrypt or by passing
            // the same key explicitly.
            return Encrypt(Text, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>  
        /// DES加密  
        /// </summary>  
        /// <param name="Text"></param>  
        /// <param name="sKey"></param>  
        /// <returns></returns>  
        public static string Encrypt(string Text, string sKey)
        {
            //实例化一个对称算法的DES算法对象...  
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            //把字符串放到byte数组中  
            byte[] inputByteArray = Encoding.Default.GetBytes(Text);
            //建立加密对象的密钥和偏移量,使用 ASCII 字符编码对指定字符数组中的字节进行解码 
            des.Key = Encoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            //原文使用ASCIIEncoding.ASCII方法的GetBytes方法  
            //使得输入密码必须输入英文文本  
            des.IV = Encoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            // The digest helper returns hex text, so its first eight characters become exactly
            // eight ASCII bytes, the DES key and block size.
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock pads and writes the last block; without it ms would lack the final
            // bytes. With the default padding the output grows to the next multiple of 8 above the
            // input length: 5 bytes give 8, and 8 bytes give 16.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Two uppercase hex digits per byte, so the string is twice the ciphertext length.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }
        #endregion
        #region 解密
        /// <summary>  
        /// DES解密  
        /// </summary>  
        /// <param name="Text"></param>  
        /// <returns></returns>  
        public static string Decrypt(string Text)
        {
            return Decrypt(Text, "DES_KEY_PLACEHOLDER");
        }
        /// <summary>  
        /// DES解密  
        /// </summary>  
        /// <param name="Text"></param>  
        /// <param name="sKey"></param>  
        /// <returns></returns>  
        public static string Decrypt(string Text, string sKey)
        {
            // Blank or whitespace-only input returns an empty string; a null Text throws on Trim.
            if (Text.Trim().Length == 0)
            { return ""; }
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            int len;
            // Each character pair becomes one byte, so an odd trailing character is ignored, and a
            // non-hex pair makes Convert.ToInt32 throw a FormatException.
            len = Text.Length / 2;
            byte[] inputByteArray = new byte[len];
            int x, i;
            for (x = 0; x < len; x++)
            {
                i = Convert.ToInt32(Text.Substring(x * 2, 2), 16);
                inputByteArray[x] = (byte)i;
            }
            // Key and IV must be derived exactly as in Encrypt, or the bytes will not decrypt.
            des.Key = Encoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = Encoding.ASCII.GetBytes(FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // A wrong key or altered ciphertext normally fails the padding check here with a
            // CryptographicException.
            cs.FlushFinalBlock();
            return Encoding.Default.GetString(ms.ToArray());
        }
        #endregion
    }
}
