/*
 * Reads a registry value from a path written as root name, backslash, then subkey. The root is
 * chosen from the text before the first backslash and the rest is opened as a subkey. Unknown root
 * names fall back to HKEY_LOCAL_MACHINE. A multi-string value yields its first entry and any other
 * value its ToString text. If the key or value is missing, or reading fails in the try block, the
 * caller's default is returned.
 */
using System;

namespace Assistant.Service
{
    public class RegistHelper
    {
        /// <summary>
        /// 注册表地址，注册表键，默认值
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regKey"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public static string GetRegistryKey(string regPath, string regKey, string def)
        {
            // The path must contain a backslash. "HKEY_CURRENT_USER\Software\App" splits into
            // "HKEY_CURRENT_USER" and "Software\App". This split runs before the try, so it is not
            // covered by the default fallback.
            string regParent = regPath.Substring(0, regPath.IndexOf('\\'));
            string regSon = regPath.Substring(regPath.IndexOf('\\') + 1);
            try
            {
                Microsoft.Win32.RegistryKey regkey;

                switch (regParent)
                {
                    case "HKEY_LOCAL_MACHINE":
                        regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@regSon);
                        break;
                    case "HKEY_CLASS_ROOT":
                    case "HKEY_CLASSES_ROOT":
                        regkey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@regSon);
                        break;
                    case "HKEY_CURRENT_USER":
                        regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@regSon);
                        break;
                    case "HKEY_USERS":
                        regkey = Microsoft.Win32.Registry.Users.OpenSubKey(@regSon);
                        break;
                    case "HKEY_CURRENT_CONFIG":
                        regkey = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey(@regSon);
                        break;
                    default:
                        regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@regSon);
                        break;
                }
                // OpenSubKey returns null for a missing subkey and GetValue returns null for a
                // missing value. Either way the next dereference throws, and the catch returns
                // def.
                object tmp = regkey.GetValue(regKey);
                switch (tmp.GetType().FullName)
                {
                    //如果注册表中为一个 string 数组则 有效值为数组的第一个数据
                    case "System.String[]":
                        // An empty string array throws here and also ends in the default value.
                        return ((string[])tmp)[0].ToString();
                    default:
                        return tmp.ToString();
                }
            }
            catch
            {
                return def;
            }
        }
    }

}
