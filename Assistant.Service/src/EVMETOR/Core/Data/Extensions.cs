/*
 * Extension methods on MsSqlHelper that fix the command type to plain text or stored procedure and
 * forward to the helper's overloads that take a CommandType. Two of them also convert the result.
 * ExecuteQueryAsList maps each row of a DataTable onto T through ModelConvertHelper.
 * ExecuteQueryAsSingle<T> turns one scalar into T, either by JSON deserialization or by
 * TryConvert. Mapping failures are logged and produce null or default rather than an exception.
 */
using Assistant.Kernel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EVMETOR.Core.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
namespace EVMETOR.Core.Data
{
    public static class Extensions
    {
        public static IList<T> ExecuteQueryAsList<T>(this MsSqlHelper helper, string cmdText, CommandType cmdType, params DbParameter[] paras) where T : class, new()
        {
            DataTable dt = helper.ExecuteQueryAsDataTable(cmdText, cmdType, paras);
            // Only the row mapping is guarded. Exceptions from the query itself on the line above
            // reach the caller.
            try
            {
                IList<T> result = ModelConvertHelper<T>.ConvertToModel(dt);
                return result;
            }
            catch (Exception e)
            {
                Assistant.Kernel.Logger.Error(e.ToString(), null);
                // A mapping failure, such as a column whose type does not fit the matching
                // property, returns null, not an empty list, so callers must check for null.
                return null;
            }
        }
        public static int ExecuteNonQuery(this MsSqlHelper helper, string cmdText, params DbParameter[] paras)
        {
            return helper.ExecuteNonQuery(cmdText, CommandType.Text, paras);
        }

        public static int ExecuteNonQueryProc(this MsSqlHelper helper, string cmdText, params DbParameter[] paras)
        {
            return helper.ExecuteNonQuery(cmdText, CommandType.StoredProcedure, paras);
        }

        public static object ExecuteQueryAsSingle(this MsSqlHelper helper, string cmdText, params DbParameter[] paras)
        {
            return helper.ExecuteQueryAsSingle(cmdText, CommandType.Text, paras);
        }

        /// <summary>
        /// 查询并返回单个数据对象，并将其转为特定类型
        /// </summary>
        /// <typeparam name="T">指定的返回类型</typeparam>
        /// <param name="helper">MsSql数据库操作对象</param>
        /// <param name="cmdText">查询语句</param>
        /// <param name="paras">查询参数，可以为空</param>
        /// <returns>T类型对象，如果报错返回default(T)</returns>
        public static T ExecuteQueryAsSingle<T>(this MsSqlHelper helper, string cmdText, params DbParameter[] paras)
        {
            object tmp_single = helper.ExecuteQueryAsSingle(cmdText, CommandType.Text, paras);
            //结果不为空，进行类型转换
            if (tmp_single != DBNull.Value)
            {
                bool isBasic = IsBasicType(typeof(T));//判断是否是基本类型
                // Value types never pass this test, so int?, bool or DateTime all fall through to
                // TryConvert even though they are not in the basic list. In practice the list only
                // keeps string away from the JSON path.
                if (typeof(T).IsClass && !isBasic)//这个语句说明 T 是一个类，类可以进行 as 的转换
                {
                    // The scalar's text is treated as JSON. For example, a column holding {"Id":1}
                    // becomes a populated model of type T.
                    return ((T)JsonConvert.DeserializeObject<T>(tmp_single.ToString()));
                }
                // Basic types and every value type are converted from the raw scalar by
                // TryConvert.
                return (T)(tmp_single.TryConvert(typeof(T), true));
            }
            return default(T);
        }



        public static object ExecuteQueryAsSingleProc(this MsSqlHelper helper, string cmdText, params DbParameter[] paras)
        {
            return helper.ExecuteQueryAsSingle(cmdText, CommandType.StoredProcedure, paras);
        }

        public static DataTable ExecuteQueryAsDataTable(this MsSqlHelper helper, string cmdText, params DbParameter[] paras)
        {
            return helper.ExecuteQueryAsDataTable(cmdText, CommandType.Text, paras);
        }

        public static DataTable ExecuteQueryAsDataTableProc(this MsSqlHelper helper, string cmdText, params DbParameter[] paras)
        {
            return helper.ExecuteQueryAsDataTable(cmdText, CommandType.StoredProcedure, paras);
        }

        #region Helper

        /// <summary>
        /// 判断类型是否是基本数据类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static bool IsBasicType(Type type)
        {
            // Types are compared by their full names, such as "System.Int32", so only these exact
            // types count as basic.
            string[] typeNames =
             { typeof(string).ToString(), typeof(decimal).ToString(),
               typeof(short).ToString(), typeof(int).ToString(),
               typeof(long).ToString(), typeof(double).ToString(),
               typeof(float).ToString(), typeof(ushort).ToString(),
               typeof(uint).ToString(), typeof(ulong).ToString()};
            return typeNames.Contains(type.ToString());
        }

        #endregion
    }
}
