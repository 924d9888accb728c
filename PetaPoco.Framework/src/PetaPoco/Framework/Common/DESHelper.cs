/*
 * Encrypts and decrypts strings with DES, carrying the ciphertext as Base64 text. The one-argument
 * methods return "" for null or empty input and otherwise pass a built-in key to the two-argument
 * ones. Those pad or cut the key to 8 characters and use UTF-8 for key and text. Every exception
 * is swallowed and "" returned, so an empty result may mean empty input, a bad key or bad
 * ciphertext.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
namespace PetaPoco.Framework.Common
{
    /// <summary>
    /// DESHelper 的摘要说明
    /// </summary>
    public class DESHelper
    {
        /// <summary>
        /// Encrypt
        /// </summary>
        public static string DESEncrypt(string originalValue)
        {
            if (string.IsNullOrEmpty(originalValue))
            {
                return "";
            }

            return DESEncrypt(originalValue, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Encrypt
        /// </summary>
        public static string DESEncrypt(string originalValue, string key)
        {
            try
            {
                // Padding gives at least 8 characters before the cut, and a null key becomes
                // "12345678"; e.g. "abc" gives "abc12345".
                key = "" + key + "12345678";
                // tempIV is built from the already padded key, so its first 8 characters equal the
                // key's; e.g. "abc" also gives IV "abc12345".
                string tempIV = key + "12345678";
                key = key.Substring(0, 8);
                tempIV = tempIV.Substring(0, 8);
                SymmetricAlgorithm desProvider;
                desProvider = new DESCryptoServiceProvider();
                // DES needs exactly 8 key bytes; non-ASCII characters among the first 8 give more
                // UTF-8 bytes, the setter throws, and "" is returned.
                desProvider.Key = Encoding.UTF8.GetBytes(key);
                desProvider.IV = Encoding.UTF8.GetBytes(tempIV);
                ICryptoTransform myICryptoTransform;
                myICryptoTransform = desProvider.CreateEncryptor();
                MemoryStream ms;
                CryptoStream cs;
                byte[] originalBuffer = Encoding.UTF8.GetBytes(originalValue);
                ms = new MemoryStream();
                cs = new CryptoStream(ms, myICryptoTransform, CryptoStreamMode.Write);
                cs.Write(originalBuffer, 0, originalBuffer.Length);
                // FlushFinalBlock writes the last padded block; without it the output's tail would
                // be lost.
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
        /// Decrypt
        /// </summary>
        public static string DESDecrypt(string encryptedValue)
        {
            if (string.IsNullOrEmpty(encryptedValue))
            {
                return "";
            }

            return DESDecrypt(encryptedValue, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Decrypt
        /// </summary>
        public static string DESDecrypt(string encryptedValue, string key)
        {
            try
            {
                key = "" + key + "12345678";
                string tempIV = key + "12345678";
                key = key.Substring(0, 8);
                tempIV = tempIV.Substring(0, 8);
                SymmetricAlgorithm desProvider;
                desProvider = new DESCryptoServiceProvider();
                desProvider.Key = Encoding.UTF8.GetBytes(key);
                desProvider.IV = Encoding.UTF8.GetBytes(tempIV);
                ICryptoTransform myICryptoTransform;
                myICryptoTransform = desProvider.CreateDecryptor();
                MemoryStream ms;
                CryptoStream cs;
                // Text that is not valid Base64 throws here, and a wrong key normally fails the
                // padding check in FlushFinalBlock; both end in "".
                byte[] encryptedBuffer = Convert.FromBase64String(encryptedValue);
                ms = new MemoryStream();
                cs = new CryptoStream(ms, myICryptoTransform, CryptoStreamMode.Write);
                cs.Write(encryptedBuffer, 0, encryptedBuffer.Length);
                cs.FlushFinalBlock();
                cs.Close();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
            catch
            {
            }
            return "";
        }
    }
}
