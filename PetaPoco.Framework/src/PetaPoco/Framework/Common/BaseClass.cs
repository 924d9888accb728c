/*
 * Extension helpers that treat null or whitespace as empty and turn loose values into strings,
 * numbers and dates. Parsing goes through TryParse under the current culture, so bad text yields
 * the type's default instead of an exception.
 */
using System;

namespace PetaPoco.Framework.Common
{
    public static class BaseClass
    {
        /// <summary>
        /// 检查对象是否为空值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool IsNull(this object data)
        {
            if (data == null)
            {
                return true;
            }
            // Only strings get the blank check; e.g. "  " counts as null, but 0 does not.
            if (data.GetType() == typeof(string) && string.IsNullOrEmpty(data.ToString().Trim()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 检查字符串是否为空值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool IsNull(string data)
        {
            if (data == null)
            {
                return true;
            }
            // data is already typed string, so this is true for null, empty or whitespace-only
            // text.
            if (data.GetType() == typeof(string) && string.IsNullOrEmpty(data.ToString().Trim()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 转换为string
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string ConvertToString(this object s) {
            if (s == null) {
                return "";
            }
            return Convert.ToString(s);
        }

        /// <summary>
        /// 转换为32位int值
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Int32 ConvertToInt32(this string s)
        {
            int id = 0;
            if (s == null) {
                return 0;
            }
            // On failure TryParse sets id to 0; e.g. "12a" and "3000000000" (beyond Int32) both
            // give 0.
            Int32.TryParse(s, out id);
            return id;
        }

        /// <summary>
        /// 转换为double值
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Double ConvertToDouble(this object s)
        {
            double id = 0;
            if (s == null)
            {
                return 0;
            }
            double.TryParse(s.ToString(), out id);
            return id;
        }
        /// <summary>
        /// 转换为datetime
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static DateTime ConvertToDateTime(this string s) {
            DateTime d = new DateTime();

            // Null or empty gives the current time, but unparsable text such as " " or "x" gives
            // DateTime.MinValue from TryParse.
            if (s == null || s=="") {
                return DateTime.Now;
            }

            DateTime.TryParse(s, out d);

            return d;
        }

        /// <summary>
        /// 转换为datetime
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string ConvertToDateTime(this string s, string y)
        {
            // No null check here: a failed parse leaves DateTime.MinValue, which is then formatted
            // with pattern y.
            DateTime d = new DateTime();
            DateTime.TryParse(s, out d);
            return d.ToString(y);
        }
        /// <summary>
        /// 转换成decimal类型
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static decimal ConvertToDecimal(this object s) { 
          decimal id=0;
            if(s==null || s==""){
                return 0;
            }
            // Other values are parsed from their ToString text; e.g. "1,5x" gives 0.
            decimal.TryParse(s.ToString(), out id);
            return id;
        }
    }

}
