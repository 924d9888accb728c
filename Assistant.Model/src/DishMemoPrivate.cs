using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 菜品做法数据模型类
    /// </summary>
    [DataContract]
    [Serializable()]
    public class DishMemoPrivate
    {

        /// <summary>
        /// 菜品编码
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }

        /// <summary>
        /// 做法编码
        /// </summary>
        [DataMember]
        public string ch_memono { get; set; }

        /// <summary>
        /// 做法说明
        /// </summary>
        [DataMember]
        public string vch_memo { get; set; }

        /// <summary>
        /// 做法价格
        /// </summary>
        [DataMember]
        public Decimal num_price { get; set; }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public DishMemoPrivate()
        { } 

    }
}
