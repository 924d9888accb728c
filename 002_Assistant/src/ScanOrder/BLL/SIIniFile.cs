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
        /// Win32 import with no CharSet, so strings are marshaled as ANSI; a path or value outside
        /// the system code page may not survive the round trip.
        /// </summary>
        [DllImport("kernel32")]//返回0表示失败，非0为成功   
        private static extern long WritePrivateProfileString(string strSection, string strKey, string strVal, string strFilePath);

        [DllImport("kernel32")]//返回取得字符串缓冲区的长度   
        private static extern int GetPrivateProfileString(string strSection, string strKey, string strDef, StringBuilder retVal, int intSize, string strfilePath);

        /// <summary>
        /// 写值
        /// </summary>
        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            // Returns 0 on failure; callers must check it, nothing here throws.
            return WritePrivateProfileString(section, key, value, filePath);
        }

        /// <summary>
        /// 读值
        /// </summary>
        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            // Values are capped by the 255-char buffer; longer ones come back truncated, and a
            // missing key returns def.
            StringBuilder temp = new StringBuilder(255);

            GetPrivateProfileString(section, key, def, temp, 255, filePath);
            return temp.ToString();
        }
    }
}
