/*
 * Static pass-through that reads and writes INI values by forwarding every argument unchanged to
 * Kernel.IniFileHelper.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// ini读取类
    /// </summary>
    public static class SIIniFile
    {
        /// <summary>
        /// 写值
        /// </summary>
        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            // The helper's long result is returned as is, with no check here.
            return Kernel.IniFileHelper.SetLocalSysParam(section, key, value, filePath);
        }

        /// <summary>
        /// 读值
        /// </summary>
        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            // The def argument is forwarded as given, along with section, key and path.
            return Kernel.IniFileHelper.GetLocalSysParam(section, key, def, filePath);
        }
    }
}
