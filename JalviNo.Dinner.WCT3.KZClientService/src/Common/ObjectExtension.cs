/*
 * Extension helpers that treat null, empty or whitespace strings and empty generic lists as
 * "null"; IsNotNull and ToStr both build on IsNull.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalviNo.Dinner.WCT3.KZClientService.Common
{
    public static class ObjectExtension
    {
        /// <summary>
        /// 判断model是否为null
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNull<TSource>(this TSource obj)
        {
            // For an unconstrained generic a value type is never null here, so ints and other
            // structs fall through to the type-name check and come out false.
            var isNull = (obj == null);
            if (isNull)
            {
                return isNull;
            }
            // Dispatch is on the runtime type name, so a List<T> of any T reports as list`1;
            // arrays, other collections and all other types count as null only when they really
            // are null. For example, new List<int>() and "  " both give true, while new int[0]
            // gives false.
            var dataType = obj.GetType().Name.ToLower();
            switch (dataType)
            {
                case "string":
                    var str = obj.ToString();
                    if (string.IsNullOrWhiteSpace(str) || str == "")
                    {
                        isNull = true;
                    }
                    break;
                case "list`1":
                    var list = ((System.Collections.IEnumerable)obj).Cast<object>();
                    isNull = !list.Any();
                    break;
            }
            return isNull;
        }

        /// <summary>
        /// 判断model不为null
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNotNull<TSource>(this TSource obj)
        {
            return !IsNull(obj);
        }
        
        public static string ToStr(this object obj,string defaultValue="")
        {
            // Because IsNull checks the runtime type, "  ".ToStr("x") returns "x", and an empty
            // List<T> returns defaultValue rather than its type name.
            if (obj.IsNull())
            {
                return defaultValue;
            }
            return obj.ToString();
        }

    }
}
