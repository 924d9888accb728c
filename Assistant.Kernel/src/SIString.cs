using System;
using Assistant.Kernel;

namespace Assistant
{
    /// <summary>Reads database and request values as text, numbers and dates without throwing (null and DBNull give the default).</summary>
    public static class SIString
    {
        public static string TryStr(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        /// <summary>The text, or defaultValue when the value is null, DBNull or empty.</summary>
        public static string TryStr(object value, string defaultValue)
        {
            string text = TryStr(value);
            return text.Length == 0 ? defaultValue : text;
        }

        public static decimal TryDec(object value)
        {
            return value.TryConvert(0m);
        }

        public static int TryInt(object value)
        {
            return value.TryConvert(0);
        }

        public static DateTime TryDateTime(object value, DateTime defaultValue)
        {
            return value.TryConvert(defaultValue);
        }
    }
}
