using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Assistant.Kernel
{
    /// <summary>DES (CBC) with the first 8 UTF-8 bytes of the key as key and IV, from Base64 text; an empty string when the value cannot be decrypted.</summary>
    public static class DesSecurity
    {
        public static string DESDecrypt(string encryptedValue, string key)
        {
            try
            {
                return Encoding.UTF8.GetString(Run(Convert.FromBase64String(encryptedValue), key));
            }
            catch { }
            return "";
        }

        private static byte[] Run(byte[] input, string key)
        {
            key += "12345678";
            string IV = key + "12345678";
            key = key.Substring(0, 8);
            IV = IV.Substring(0, 8);
            SymmetricAlgorithm sa = new DESCryptoServiceProvider();
            sa.Key = Encoding.UTF8.GetBytes(key);
            sa.IV = Encoding.UTF8.GetBytes(IV);
            ICryptoTransform ct = sa.CreateDecryptor();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
            cs.Write(input, 0, input.Length);
            cs.FlushFinalBlock();
            cs.Close();
            return ms.ToArray();
        }
    }
}
