/*
 * Wraps RSA key generation, encryption and decryption exported by the native libcloud.dll,
 * exchanging keys, modulus and ciphertext as strings. Callers pass a modulus and one key per call;
 * OrderTakeout supplies them from the activation config. RasKeyCache holds one fixed key record.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;

namespace Assistant.ScanOrder.BLL {
    /// <summary>
    /// Stores a single RsaKeyInfo under "Certificate", set in the constructor;
    /// Hashtable.Synchronized serializes concurrent access to the table.
    /// </summary>
    internal class RasKeyCache {
        public Hashtable CacheHashTable = Hashtable.Synchronized(new Hashtable());

        public RasKeyCache() {
            CacheHashTable["Certificate"] = new RsaKeyInfo() {
                Modn = "E3B2A7743950A0BCDC757CF3E0236519",
                PrivateKey = "3629DE9D0C5CD5FC397D6548AAE8353B38DE10A1E233A48FDDC2C3DE8D6779336272ECD5DE6D3B673E2E2040DF1D7696CA417B643EA988E43C24C273703B2690A1EEE848D26BE41DA144720F91D62DC41C37233638E532290824163217C0DAEFC049F2D38C94FA3105E2F7471D15BB217131DB7EDC1AFBE32F76FE63949842172FC77ACF68CD1699621280E501B4D1BB0174F9F343389073F1D545851421B2FDAA91C88EB4D93EF94437DC971CBA22F806A2AE712A027DBF417BCE03FE964C2E8EBDB4DE9A490ADA15E4D76A1B556843B071502D1ED25560713A4D56BF00ECE098620BE714C810D7437EDCA2BBEC0FE7D02D110381D52AB4D6059ED0ED2AA5C",
                PublicKey = "3B"
            };
        }
    }


    public class RsaHelper {
        [DllImport("libcloud.dll", CharSet = CharSet.Ansi)]
        static extern bool createRsaKeyPair(StringBuilder lpszPriKey, int dwSizePriKey, StringBuilder lpszPubKey, int dwSizePubKey, StringBuilder lpszModN, int dwSizeModN);

        [DllImport("libcloud.dll", CharSet = CharSet.Ansi)]
        static extern bool RsaEncrypt(string lpszKey, string lpszModN, ref byte lpbData, int dwDataLength, StringBuilder lpszCipherText, int dwCipherTextSize);

        [DllImport("libcloud.dll", CharSet = CharSet.Ansi)]
        static extern bool RsaDecrypt(string lpszKey, string lpszModN, string lpszCipherText, ref byte lpbData, ref int dwDataSize);

        public static RsaKeyInfo CreateKeyPair() {
            // Each buffer holds 1024 characters, and the same figure is passed to the native call
            // as its limit. A false result throws ApplicationException.
            StringBuilder PrivateKey = new StringBuilder(1024);
            StringBuilder PublicKey = new StringBuilder(1024);
            StringBuilder Modn = new StringBuilder(1024);
            bool bRet = createRsaKeyPair(PrivateKey, 1024, PublicKey, 1024, Modn, 1024);
            if (bRet == false) {
                throw new System.ApplicationException("生成RSA密钥对失败!");
            }
            return new RsaKeyInfo() { Modn = Modn.ToString(), PublicKey = PublicKey.ToString(), PrivateKey = PrivateKey.ToString() };
        }

        public static string EncryptString(string Modn, string Key, string data) {
            byte[] btBuf = Encoding.UTF8.GetBytes(data);
            // Sized as (bytes/60 + 1) blocks of 128 characters plus a terminator: 100 UTF-8 bytes
            // give (1+1)*128+1 = 257.
            int nCipherDataLen = (((btBuf.Length) / 60) + 1) * 128 + 1; // 密文缓冲区最大长度N * 128  + 1
            StringBuilder cipherdata = new StringBuilder(nCipherDataLen);
            // An empty data string makes btBuf[0] throw IndexOutOfRangeException before the native
            // call.
            if (RsaEncrypt(Key, Modn, ref btBuf[0], btBuf.Length, cipherdata, nCipherDataLen) == false) {
                throw new System.ApplicationException("加密数据失败!");
            }
            return cipherdata.ToString();
        }

        public static string DecryptString(string Modn, string Key, string lpszCipherText) {
            // Missing key material returns empty instead of throwing, and so does ciphertext that
            // is empty or not a multiple of 128 characters.
            if (string.IsNullOrEmpty(Modn) || string.IsNullOrEmpty(Key)) {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(lpszCipherText) || lpszCipherText.Length % 128 != 0)
                return string.Empty;
            // Each 128-character block allows 64 plaintext bytes: 256 characters give a 128-byte
            // buffer. dwDataSize is passed by ref, and its value after the call bounds the decode.
            int dwDataSize = (lpszCipherText.Length / 128) * 64;
            byte[] lpbData = new byte[dwDataSize];
            if (RsaDecrypt(Key, Modn, lpszCipherText, ref lpbData[0], ref dwDataSize)) {
                var decData = Encoding.UTF8.GetString(lpbData, 0, dwDataSize);
                return decData.TrimEnd('\0');//这个因为长度不足128字节的字符串要补\0，否则还要自己在转编码之前拷贝
            }

            return string.Empty;
        }
    }
}
