/*
 * Builds a list of T from a DataTable, one new T per row. Each writable property takes the value
 * of the column with the same name, and properties without a matching column are skipped. An empty
 * table yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace EVMETOR.Core.Data
{
    public static class ModelConvertHelper<T> where T : new()
    {
        /// <summary>
        /// 将DataTable 转为T类型的对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<T> ConvertToModel(DataTable dt)
        {
            //定义返回对象
            IList<T> list = new List<T>();
            //记录目前使用中的栏位名称
            string tempName = "";
            //拿表格中的每一列资料
            foreach (DataRow row in dt.Rows)
            {
                // T is constructed fresh for each row, so properties without a column, or whose
                // value is DBNull, keep whatever the parameterless constructor set.
                T t = new T();
                //将T这个对象还原成Type型态，并透过反射拿到其属性数组
                System.Reflection.PropertyInfo[] propertys = t.GetType().GetProperties();
                //遍历属性数组
                foreach (var pro in propertys)
                {
                    //取得对象中的属性名称
                    tempName = pro.Name;
                    //测试dt中的栏位有沒拿到属性名称
                    if (dt.Columns.Contains(tempName) && pro.CanWrite)
                    {
                        //取得对象属性的值
                        object value = row[tempName];
                        // NULL cells are skipped rather than assigned, which would fail for
                        // non-nullable value properties.
                        if (value != DBNull.Value)
                        {
                            // The raw column value is assigned without conversion. A type
                            // mismatch, for example a long column into an int property, throws,
                            // and ExecuteQueryAsList catches that.
                            pro.SetValue(t, value, null);
                        }
                    }
                }
                list.Add(t);
            }

            return list;
        }
    }

}
