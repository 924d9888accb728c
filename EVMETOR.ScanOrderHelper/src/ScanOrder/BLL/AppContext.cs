/*
 * Keeps process-wide settings (name, debug flag, working folder, executable name), reads and
 * writes the appSettings of the executable's config file, and converts text to and from Base64
 * with DES. It also splits and joins SQL Server names and builds connection strings. Every config
 * method reopens the file at WorkPath + "\\" + ExeFileName, so both fields must be set before the
 * first config call, and a value saved by one call is seen by the next read. The one-argument DES
 * overloads return "" for null or empty input and otherwise pass on to the two-argument ones.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Configuration;

namespace Assistant.ScanOrder.BLL
{
    public class AppContext
    {
        public static string BuildDate = "2015.03.25";
        /// <summary>
        /// 程序的名称
        /// </summary>
        public static string Name = "服务程序";
        /// <summary>
        /// 是否处于DEBUG状态
        /// </summary>
        public static bool IsDebug = false;
        /// <summary>
        /// 工作路径
        /// </summary>
        public static string WorkPath = string.Empty;
        /// <summary>
        /// EXE文件名
        /// </summary>
        public static string ExeFileName = string.Empty;

        /// <summary>
        /// 初始化配置项
        /// </summary>
        public static void InitConfigValue()
        {
            //使用NET 来获取 APP.config
            Configuration appConfig = ConfigurationManager.OpenExeConfiguration(AppContext.WorkPath + "\\" + ExeFileName);
            // Defaults are written only when the appSettings section has no keys at all; a file
            // that already holds any one key gets none of the missing ones added.
            string[] keys = appConfig.AppSettings.Settings.AllKeys;
            if (keys.Length == 0)
            {
                appConfig.AppSettings.Settings.Add("DbServer", "");
                appConfig.AppSettings.Settings.Add("DbName", "");
                appConfig.AppSettings.Settings.Add("DbUser", "");
                appConfig.AppSettings.Settings.Add("DbPass", "");
                appConfig.AppSettings.Settings.Add("ServerPort", "17003");
                appConfig.AppSettings.Settings.Add("IsDebug", "False");
                // Modified mode writes the added settings back to the config file on disk.
                appConfig.Save(ConfigurationSaveMode.Modified);
            }
        }

        /// <summary>
        /// 获取配置值
        /// </summary>
        /// <param name="keyName">键名</param>
        /// <returns></returns>
        public static string GetConfigValue(string keyName,string defaultValue)
        {
            string value = defaultValue;
            Configuration appConfig = ConfigurationManager.OpenExeConfiguration(AppContext.WorkPath + "\\" + ExeFileName);
            string[] keys = appConfig.AppSettings.Settings.AllKeys;
            foreach (var key in keys)
            {
                // Keys match after trimming and ignoring case, so a stored " dbserver " answers a
                // request for "DbServer". The first match wins and its value is returned even when
                // empty, while no match returns defaultValue.
                if (key.Trim().Equals(keyName, StringComparison.InvariantCultureIgnoreCase))
                {
                    value = appConfig.AppSettings.Settings[key].Value;
                    return value;
                }
            }
            return value;
        }

        /// <summary>
        /// 保存配置值
        /// </summary>
        /// <param name="keyName">键名</param>
        /// <param name="value">值</param>
        public static void SaveConfigValue(string keyName, string value)
        {
            Configuration appConfig = ConfigurationManager.OpenExeConfiguration(AppContext.WorkPath + "\\" + ExeFileName);
            string[] keys = appConfig.AppSettings.Settings.AllKeys;
            bool hasKey = false;
            foreach (var key in keys)
            {
                // Uses the same trimmed, case-insensitive match as GetConfigValue; when no key
                // matches, a new entry named exactly keyName is added.
                if (key.Trim().Equals(keyName, StringComparison.InvariantCultureIgnoreCase))
                {
                    hasKey = true;
                    break;
                }
            }
            if (hasKey)
            {
                appConfig.AppSettings.Settings[keyName].Value = value;
            }
            else
            {
                appConfig.AppSettings.Settings.Add(keyName, value);
            }
            // Every call saves, so each value is written at once, and a caller writing several
            // keys opens and saves the file once per key.
            appConfig.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// 使用默认密钥字符串DES加密
        /// </summary>
        /// <param name="originalValue"></param>
        /// <returns></returns>
        public static string DESEncrypt(string originalValue)
        {
            if (string.IsNullOrEmpty(originalValue))
            {
                return "";
            }
            return DESEncrypt(originalValue, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// 使用指定密钥字符串DES加密
        /// </summary>
        /// <param name="originalValue"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string DESEncrypt(string originalValue, string key)
        {
            try
            {
                // Appending eight characters guarantees at least eight, so Substring(0, 8) cannot
                // throw: key "abc" becomes "abc12345678" and is cut to "abc12345". IV is built
                // from the already padded key, so its first eight characters are the same, and key
                // and IV always hold equal bytes. DESDecrypt repeats these steps and must stay in
                // step with them.
                key += "12345678";
                string IV = key + "12345678";
                key = key.Substring(0, 8);
                IV = IV.Substring(0, 8);
                SymmetricAlgorithm sa = new DESCryptoServiceProvider();
                // DES needs an 8-byte key; if the eight characters take more than eight UTF-8
                // bytes, this assignment throws and the catch turns the result into "".
                sa.Key = System.Text.Encoding.UTF8.GetBytes(key);
                sa.IV = System.Text.Encoding.UTF8.GetBytes(IV);
                ICryptoTransform ct = sa.CreateEncryptor();
                byte[] byt = Encoding.UTF8.GetBytes(originalValue);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                cs.Write(byt, 0, byt.Length);
                // FlushFinalBlock writes the last padded block into the MemoryStream before its
                // bytes are read for Base64.
                cs.FlushFinalBlock();
                cs.Close();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch { }
            return "";
        }

        /// <summary>
        /// 使用默认密钥DES解密
        /// </summary>
        /// <param name="encryptedValue"></param>
        /// <returns></returns>
        public static string DESDecrypt(string encryptedValue)
        {
            if (string.IsNullOrEmpty(encryptedValue))
            {
                return "";
            }
            return DESDecrypt(encryptedValue, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// 使用指定字符串DES解密
        /// </summary>
        /// <param name="encryptedValue"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string DESDecrypt(string encryptedValue, string key)
        {
            try
            {
                key += "12345678";
                string IV = key + "12345678";
                key = key.Substring(0, 8);
                IV = IV.Substring(0, 8);
                SymmetricAlgorithm sa = new DESCryptoServiceProvider();
                sa.Key = System.Text.Encoding.UTF8.GetBytes(key);
                sa.IV = System.Text.Encoding.UTF8.GetBytes(IV);
                ICryptoTransform ct = sa.CreateDecryptor();
                // Text that is not valid Base64, or ciphertext made under another key (which
                // usually fails on padding at FlushFinalBlock), throws and ends up as "".
                byte[] byt = Convert.FromBase64String(encryptedValue);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
                cs.Write(byt, 0, byt.Length);
                cs.FlushFinalBlock();
                cs.Close();
                return System.Text.Encoding.UTF8.GetString(ms.ToArray());
            }
            catch { }
            return "";
        }

        public static void splitServerName(string serverName, ref string hostName, ref string instNamePort)
        {
            // For "db1\SQL1,1435", hostName is cut at the comma to "db1\SQL1" and then at the
            // backslash to "db1", and instNamePort becomes "\SQL1,1435". For "db1,1435" the
            // results are "db1" and ",1435". A name with neither separator gives itself and "".
            // The instance-and-port part keeps its leading separator. A null serverName throws.
            instNamePort = string.Empty;
            hostName = serverName;
            int index = hostName.IndexOf(",");
            if (index > 0)
            {
                hostName = hostName.Substring(0, index);
            }
            index = hostName.IndexOf("\\");
            if (index > 0)
            {
                hostName = hostName.Substring(0, index);
            }

            index = serverName.IndexOf("\\");
            if (index >= 0)
            {
                instNamePort = serverName.Substring(index);
                return;
            }
            index = serverName.IndexOf(",");
            if (index > 0)
            {
                instNamePort = serverName.Substring(index);
            }
        }
        /// <summary>
        /// The arguments are placed into the string as given; Application Name carries AppId and
        /// Workstation ID carries the local DNS host name.
        /// </summary>
        public static string GetConnectString(string AppId, string dbServer, string dbName, string dbUser, string dbPass)
        {
            string connectStr = "";
            //SQLServer2008连接字符串中连接超时为10秒
            connectStr = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};Connect Timeout=10;Application Name={4};Workstation ID={5}", dbServer, dbName, dbUser, dbPass, AppId,System.Net.Dns.GetHostName());
            return connectStr;
        }

        public static string splitServerName2(string orgServerName, string port)
        {
            string serverName = orgServerName;
            // Appends the port only when it is set and is not the default 1433: ("db1", "1435")
            // gives "db1,1435", while ("db1", "1433") or ("db1", " ") gives "db1".
            if (!string.IsNullOrWhiteSpace(port) && port != "1433")
            {
                serverName = string.Format("{0},{1}", orgServerName, port);
            }
            return serverName;
        }
    }
}
