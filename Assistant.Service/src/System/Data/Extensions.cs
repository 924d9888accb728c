/*
 * Adds a DataRow extension that reads a named column and converts it to T. It returns default(T)
 * when the row has no table or the table lacks the column. It sits in the System.Data namespace,
 * so it is available wherever that namespace is imported.
 */
using System;
using System.Linq;
using Assistant.Kernel;

namespace System.Data
{
    /// <summary>
    /// Extension helpers for DataRow
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 获取指定数据的值，并进行类型转换，如果不是就返回默认值
        /// </summary>
        /// <typeparam name="T">需要的类型</typeparam>
        /// <param name="row">行数据</param>
        /// <param name="key">栏位名称</param>
        /// <returns>key栏位对应的值，没有找到或失败则为default(T)</returns>
        public static T GetRowData<T>(this DataRow row, string key)
        {
            if (row.Table != null)
            {
                if (row.Table.Columns.Contains(key))
                {
                    // The cell is converted through its trimmed text, so " 12 " reads as 12 and
                    // DBNull becomes an empty string before TryConvert.
                    object temp = row[key].ToString().Trim().TryConvert(typeof(T), true);
                    return (T)temp;
                }
                else
                {
                    return default(T);
                }
            }
            return default(T);
        }
    }

}
