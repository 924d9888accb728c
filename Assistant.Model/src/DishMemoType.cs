using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 菜品做法分类数据模型类
    /// </summary>
    [DataContract]
    [Serializable()]
    public class DishMemoType
    {
        #region 构造函数
        /// <summary>
        /// 初始化数据
        /// </summary>
        public DishMemoType()
        { } 
        #endregion

        #region 菜品做法分类信息属性

        /// <summary>
        /// 做法分类编码
        /// </summary>
        [DataMember]
        public string ch_typeno { get; set; }

        /// <summary>
        /// 做法分类名称
        /// </summary>
        [DataMember]
        public string vch_typename { get; set; }

        #endregion

    }
}
