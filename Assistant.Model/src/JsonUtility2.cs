/*
 * JSON helpers over Newtonsoft.Json, plus two extension methods for membership and non-empty
 * checks. SerializeJson is the hub: it builds a JsonSerializer, adds either the caller's
 * converters or a fixed date converter, and writes into a StringBuilder. DeserializeObject reuses
 * it to convert one object into another type by round-tripping through JSON. SerializeObject and
 * SerializeList call JsonConvert with default settings instead, so their date output differs from
 * that of SerializeJson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Converters;

namespace Assistant.Model
{
    public static class JsonUtility2
    {
        /// <summary>
        /// Uses default equality through Contains; for example, 3.IsIn(1, 2, 3) is true, and a call
        /// with no values returns false.
        /// </summary>
        public static bool IsIn<T>(this T thisValue, params T[] values)
        {
            return values.Contains(thisValue);
        }

        /// <summary>
        /// Returns false for null and DBNull; otherwise it compares ToString with the empty string.
        /// So 0 gives true because it prints "0", and " " also counts as valuable.
        /// </summary>
        public static bool IsValuable(this object thisValue)
        {
            if (thisValue == null || thisValue == DBNull.Value)
                return false;
            return thisValue.ToString() != "";
        }

        /// <summary>
        /// 对象转JSON
        /// </summary>
        /// <param name="o">对象</param>
        /// <returns>json字符串</returns>
        public static string SerializeObject(object o)
        {
            string json = JsonConvert.SerializeObject(o);
            return json;
        }

        /// <summary>
        /// 将一个对象经Json转换为指定类型的对象
        /// </summary>
        /// <param name="obj">源对象</param>
        /// <returns>对象</returns>
        public static T DeserializeObject<T>(object obj) where T : class
        {
            // Round-trips obj through JSON, so members carry over by name, and dates pass through
            // SerializeJson's yyyy-MM-dd HH:mm:ss format.
            string strJson = SerializeJson(obj);

            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(strJson);
            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(T));
            // as returns null instead of throwing when the result is not a T, and also when obj
            // serializes to null.
            T t = o as T;
            return t;
        }


        #region json 到 List<T>

        /// <summary>
        /// json串到List
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static List<T> DeserializeJsonToList<T>(string json) where T : class
        {
            JsonSerializer serializer = new JsonSerializer();
            StringReader sr = new StringReader(json);
            object o = serializer.Deserialize(new JsonTextReader(sr), typeof(List<T>));
            // A JSON text of null yields null here, not an empty list.
            List<T> list = o as List<T>;
            return list;
        }
        #endregion

        #region List<T> 到 json

        /// <summary>
        /// 实体类列表转Json
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string SerializeList<T>(List<T> list) where T : class
        {
            string strJson = JsonConvert.SerializeObject(list);
            return strJson;
        }
        #endregion

        #region 匿名类json处理

        public static T DeserializeAnonymousType<T>(string json, T anonymousTypeObject)
        {
            // anonymousTypeObject only supplies the target type; its values are not read.
            T t = JsonConvert.DeserializeAnonymousType(json, anonymousTypeObject);
            return t;
        }

        #endregion

        public static string SerializeJson(object obj, params JsonConverter[] converters)
        {
            return SerializeJson(obj, false, converters);
        }


        public static string SerializeJson(object obj, bool formatjson, params JsonConverter[] converters)
        {
            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb))
            {
                JsonSerializer serializer = new JsonSerializer();
                // Any caller-supplied converter replaces the date converter entirely, so DateTime
                // values then use the library's default format.
                if (converters != null && converters.Length > 0)
                {
                    converters.ToList().ForEach(c =>
                    {
                        serializer.Converters.Add(c);
                    });
                }
                else
                {
                    // Default path: dates are written as yyyy-MM-dd HH:mm:ss, with no time zone
                    // and no fractional seconds.
                    IsoDateTimeConverter timeConverter = new IsoDateTimeConverter();
                    timeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
                    serializer.Converters.Add(timeConverter);
                }

                JsonWriter writer = new JsonTextWriter(sw);
                if (formatjson)
                {
                    writer.Formatting = Formatting.Indented;
                }
                serializer.Serialize(writer, obj);
            }
            // Read after the using block; disposing the StringWriter leaves the StringBuilder's
            // text intact.
            return sb.ToString();
        }
    }

    /// <summary>
    /// Keeps the Type objects of Dictionary&lt;string,string&gt; and
    /// Dictionary&lt;string,object&gt; in internal static fields.
    /// </summary>
    class DicArrConfig
    {
        internal static Type DicArraySS = typeof(Dictionary<string, string>);
        internal static Type DicArraySO = typeof(Dictionary<string, object>);
    }
}
