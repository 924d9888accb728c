/*
 * Keeps registration records in an in-memory list and answers lookups against it through one
 * shared instance exposed by Current. GetRegData asks ReloadRegConfigData to refill the list when
 * it is empty, while GetTargetRegData searches the list as it stands. Private static helpers read
 * and write registry values addressed by full paths such as HKEY_CURRENT_USER\Software\App, and
 * open HKEY_LOCAL_MACHINE subkeys under the view that matches the system's bitness.
 */
using Assistant.Kernel;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Assistant.Service
{
    /// <summary>
    /// 类描述：注册表数据上下文类
    /// </summary>
    public class RegIssmstj6Context
    {
        public RegIssmstj6Context()
        {
            // Runs the reload at construction, so the instance that Current creates has already
            // tried to fill the record list before any lookup.
            ReloadRegConfigData();
        }

        /// <summary>
        /// 注册记录
        /// </summary>
        private IList<RegRecordItem> _regList = new List<RegRecordItem>();

        /// <summary>
        /// 获取所有注册数据
        /// </summary>
        /// <returns></returns>
        public IList<RegRecordItem> GetRegData()
        {
            IList<RegRecordItem> rtList = new List<RegRecordItem>();
            // An empty list triggers one reload attempt; if the list is still empty afterwards,
            // the method returns an empty, non-null list.
            if (this._regList.Count == 0)
            {
                this.ReloadRegConfigData();
            }
            if (this._regList.Count > 0)
            {
                this._regList.ForEach(reg =>
                {
                    // Each record is passed through JsonUtility.DeserializeObject, and callers
                    // receive that call's result rather than the list entry itself.
                    var item = JsonUtility.DeserializeObject<RegRecordItem>(reg);
                    rtList.Add(item);
                });
            }
            return rtList;
        }

        /// <summary>
        /// 获取目标
        /// </summary>
        /// <param name="key">商户唯一标示、助手唯一标示、数据库名称</param>
        /// <returns></returns>
        public RegRecordItem GetTargetRegData(string key)
        {
            // Matching runs in a fixed order: merchant code, then assistant code, then database
            // name, and the first record found wins. Only the merchant-code comparison trims the
            // key, so " A01 " can match merchant code "A01" but not an assistant code or database
            // name. A null key throws from Trim whenever the list has entries.
            RegRecordItem rt = this._regList.FirstOrDefault(f=>f.MerchantCode== key.Trim());

            if (rt == null)
            {
                rt = this._regList.FirstOrDefault(f => f.AssistantCode == key);
                if (rt == null)
                    rt = this._regList.FirstOrDefault(f => f.DBName == key);
            }

            if (rt != null)
            {
                return JsonUtility.DeserializeObject<RegRecordItem>(rt);
            }

            return null;
        }

        /// <summary>
        /// 重新加载所有注册数据
        /// </summary>
        public void ReloadRegConfigData()
        {
        }

        /// <summary>
        /// Writes a string value under a "HIVE\subpath" key, creating the subkey when it is absent.
        /// Returns 1 on success, or 0 when any exception occurs while opening or writing.
        /// </summary>
        private static long SetRegistryKey(string regPath, string regKey, string val)
        {


            // The split happens at the first backslash, so "HKEY_CURRENT_USER\Software\App" gives
            // hive "HKEY_CURRENT_USER" and subpath "Software\App". A path with no backslash makes
            // IndexOf return -1, and Substring then throws here, outside the try.
            string path = regPath.Substring(0, regPath.IndexOf('\\'));
            string sPath = regPath.Substring(regPath.IndexOf('\\') + 1);
            RegistryKey rk = null;
            try
            {
                switch (path)
                {
                    case "HKEY_LOCAL_MACHINE":
                        rk = Registry.LocalMachine.CreateSubKey(sPath);
                        break;
                    case "HKEY_CLASS_ROOT":
                        rk = Registry.ClassesRoot.CreateSubKey(sPath);
                        break;

                    case "HKEY_CURRENT_USER":
                        rk = Registry.CurrentUser.CreateSubKey(sPath);
                        break;

                    case "HKEY_USERS":
                        rk = Registry.Users.CreateSubKey(sPath);
                        break;

                    case "HKEY_CURRENT_CONFIG":
                        rk = Registry.CurrentConfig.CreateSubKey(sPath);
                        break;

                    // Hive names are matched exactly and case-sensitively against the five listed
                    // strings, and any other text falls back to LocalMachine.
                    default:
                        rk = Registry.LocalMachine.CreateSubKey(sPath);
                        break;
                }
                rk.SetValue(regKey, val);
            }
            catch
            {
                return 0;
            }
            return 1;
        }



        /// <summary>
        /// Reads a registry value as a string, returning def whenever anything inside the try
        /// throws.
        /// </summary>
        private static string GetRegistryKey(string regPath, string regKey, string def)
        {
            string path = regPath.Substring(0, regPath.IndexOf('\\'));
            string sPath = regPath.Substring(regPath.IndexOf('\\') + 1);
            RegistryKey rk = null;
            object rt;
            string sRt;
            try
            {
                switch (path)
                {
                    case "HKEY_LOCAL_MACHINE":
                        rk = Registry.LocalMachine.OpenSubKey(sPath);
                        break;
                    case "HKEY_CLASS_ROOT":
                        rk = Registry.ClassesRoot.OpenSubKey(sPath);
                        break;

                    case "HKEY_CURRENT_USER":
                        rk = Registry.CurrentUser.OpenSubKey(sPath);
                        break;

                    case "HKEY_USERS":
                        rk = Registry.Users.OpenSubKey(sPath);
                        break;

                    case "HKEY_CURRENT_CONFIG":
                        rk = Registry.CurrentConfig.OpenSubKey(sPath);
                        break;

                    default:
                        rk = Registry.LocalMachine.OpenSubKey(sPath);
                        break;
                }
                // A missing subkey leaves rk null and a missing value leaves rt null; either case
                // throws inside the try and ends in def.
                rt = rk.GetValue(regKey);
                // For a multi-string value only the first entry is returned, and an empty array
                // throws, which yields def. Other types use ToString, so a DWORD of 5 becomes "5".
                if (rt.GetType().FullName == "System.String[]")
                {
                    sRt = ((string[])rt)[0].ToString();
                }
                else
                {
                    sRt = rt.ToString();
                }
            }
            catch
            {
                return def;
            }
            return sRt;
        }


        /// <summary>
        /// 获取目标子项
        /// </summary>
        /// <param name="location">HKEY_LOCAL_MACHINE</param>
        /// <returns></returns>
        private static RegistryKey GetLocalMachineSubRegistItem(string location)
        {
            RegistryKey subKey = null;
            try
            {
                // On a 64-bit system, location is resolved under SOFTWARE\Wow6432Node of the
                // 64-bit view, so "App" means HKLM\SOFTWARE\Wow6432Node\App. On a 32-bit system it
                // is relative to the HKLM root.
                if (Environment.Is64BitOperatingSystem)//判断系统类型 
                {
                    subKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    subKey = subKey.OpenSubKey(@"SOFTWARE\Wow6432Node");
                }
                else
                {
                    subKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                }
                if (subKey != null)
                {
                    return subKey.OpenSubKey(location);
                }
            }
            catch
            {

            }
            // After an exception, this returns whichever key had been opened before the failure;
            // when Wow6432Node is absent, it returns null.
            return subKey;
        }




        #region 单例

        /// <summary>
        /// 获取单例
        /// </summary>
        public static RegIssmstj6Context Current
        {
            get
            {
                // The first access creates the instance and stores it in
                // Singleton<RegIssmstj6Context>.Instance, so later reads share that object and its
                // record list.
                if (Singleton<RegIssmstj6Context>.Instance == null)
                {
                    Assistant.Kernel.Singleton<RegIssmstj6Context>.Instance = new RegIssmstj6Context();
                }
                return Assistant.Kernel.Singleton<RegIssmstj6Context>.Instance;
            }
        }
        #endregion

    }


}
