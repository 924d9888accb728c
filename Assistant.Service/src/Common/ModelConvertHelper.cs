/*
 * Creates a T through reflection and copies into it the value of every instance field, public or
 * non-public, found on the source's runtime type, matching target fields by name.
 */
using System;

namespace Assistant.Service.Common
{
    public static class ModelConvertHelper
    {
        /// <summary>
        /// 简单粗暴（反射）同名同类复制
        /// </summary>
        /// <typeparam name="T">目标类类型</typeparam>
        /// <param name="source">源对象</param>
        /// <returns>目标对象</returns>
        public static T CopySameFieldsObject<T>(object source)
        {
            Type t1 = source.GetType();
            Type t2 = typeof(T);
            // No constructor arguments are passed, so T needs a constructor that takes none.
            object target = t2.InvokeMember("", System.Reflection.BindingFlags.CreateInstance, null, null, null);
            System.Reflection.FieldInfo[] fis = t1.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (System.Reflection.FieldInfo fi in fis)
            {
                // T must have a same-named field of a compatible type, or GetField yields null or
                // SetValue throws.
                t2
                    .GetField(fi.Name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public) //获取的是B类的name属性的FiledInfo
                    .SetValue(target, fi.GetValue(source));//设置B类实例b中的name属性值为A类实例a中name属性的值
            }
            return (T)target;
        }
    }
}
