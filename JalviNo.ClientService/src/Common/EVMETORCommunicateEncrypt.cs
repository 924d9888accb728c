using Assistant.Kernel;
using Newtonsoft.Json;
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalviNo.ClientService.Common
{
    public class EVMETORCommunicateEncrypt
    {
        /// <summary>
        /// TON6AppContext.StringDecrypt writes its output into a StringBuilder, and len is used
        /// both as the builder's capacity and as the size limit passed to that call.
        /// </summary>
        public static decimal DecryptAmount(string sourceValue)
        {
            int len = 200;
            StringBuilder bufResult = new StringBuilder(len);

            TON6AppContext.StringDecrypt(sourceValue, bufResult, len);
            var result = bufResult.ToString().TryConvert<decimal>();

            return result;
        }




        public static string RsaEncryptStr(string str)
        {
            string publickey = "<RSAKeyValue><Modulus>1C/cjfbf9uhE8Ms8X//sd7t1+0hVylIIGGjWbdjLqFCkjwfMTm7HhmH5Ez5pc9NxKEaENoRXuNif+z+eGfdrGAS7/492Xp5DNoutRelFhiW5GR71+Zx6jVn9RBRQCIuF1mmY2XaFWxnWSSUOOxx1BFmqw9Tz0BH8MZ2Fw00mgGU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);
            rsa.FromXmlString(publickey);
            byte[] dataSToEncrypt = Encoding.UTF8.GetBytes(@str);


            int dataSLen = dataSToEncrypt.Length;
            // Ceiling division by 117, then times 128. A 250-byte input gives (250+116)/117 = 3
            // blocks, so 384 output bytes. An empty input gives 0 bytes and an empty Base64
            // string.
            int sLen = ((dataSLen + 117 - 1) / 117) * 128;
            byte[] encryptedData1 = new byte[sLen];
            Array.Clear(encryptedData1, 0, encryptedData1.Length);
            int count = 0;
            int blockLength = 0;
            byte[] block;
            count = 0;
            for (; count < (sLen / 128); count++)
            {
                // Every chunk is 117 bytes, so a short final chunk is padded with zero bytes. For
                // 250 bytes the third chunk holds 250-234 = 16 data bytes.
                block = new byte[117];
                Array.Clear(block, 0, block.Length);
                if (117 * (1 + count) > dataSLen)
                {
                    blockLength = dataSLen - 117 * count;
                }
                else
                {
                    blockLength = 117;
                }
                Array.Copy(dataSToEncrypt, 117 * count, block, 0, blockLength);
                // false selects PKCS#1 v1.5 padding, whose 11-byte overhead is why 117 bytes fit
                // one 128-byte block.
                byte[] encry =
rsa.Encrypt(block, false);
                Array.Copy(encry, 0,encryptedData1, 128 * count, encry.Length);
            }
            return Convert.ToBase64String(encryptedData1);
        }
        public static string RSADecrypt(string content)
        {

            string privatekey = "<RSAKeyValue><Modulus>RSA_MODULUS_PLACEHOLDER</Modulus><Exponent>RSA_EXPONENT_PLACEHOLDER</Exponent><P>RSA_P_PLACEHOLDER</P><Q>RSA_Q_PLACEHOLDER</Q><DP>RSA_DP_PLACEHOLDER</DP><DQ>RSA_DQ_PLACEHOLDER</DQ><InverseQ>RSA_INVERSEQ_PLACEHOLDER</InverseQ><D>RSA_D_PLACEHOLDER</D></RSAKeyValue>";

            RSACryptoServiceProvider rsaProvider =
             new RSACryptoServiceProvider(1024);
            rsaProvider.FromXmlString(privatekey);


            byte[] dataSToDecrypt = Convert.FromBase64String(content);
            // Input must be whole 128-byte blocks, otherwise ApplicationException is thrown before
            // any decryption.
            if (dataSToDecrypt.Length % 128 != 0)
                throw new ApplicationException("#7789 数据错误!");


            int decBlocks = dataSToDecrypt.Length / 128;
            byte[] decryptedData = new byte[decBlocks * 117];
            byte[] outinfo = new byte[128];
            Array.Clear(decryptedData, 0, decryptedData.Length);
            byte[] encryptedByteArray = null;
            for (int i = 0; i < decBlocks; i++)
            {
                Array.Clear(outinfo, 0, outinfo.Length);
                Array.Copy(dataSToDecrypt, i * 128, outinfo, 0, 128);
                encryptedByteArray =
                rsaProvider.Decrypt(outinfo, false);
                Array.Copy(encryptedByteArray, 0, decryptedData, i * 117,
                encryptedByteArray.Length);
            }

            // The bytes are decoded only after all blocks are joined, so a UTF-8 character split
            // across two chunks comes back intact. TrimEnd then strips the zero padding added by
            // RsaEncryptStr.
            string v = Encoding.UTF8.GetString(decryptedData);
            return v.TrimEnd('\0');
        }





        public static string GetRequestString(object requestParameter)
        {

            string requestString = JsonConvert.SerializeObject(requestParameter);

            requestString = "{127.0.0.1}" + requestString;


            requestString = RsaEncryptStr(requestString);

            return requestString;



        }

    }
}
