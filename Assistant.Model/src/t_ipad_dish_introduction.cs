using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// ipad菜品介绍模型
    /// </summary>
    [DataContract]
    [Serializable()]
    public class t_ipad_dish_introduction
    {
        /// <summary>
        /// 菜品编码
        /// </summary>
        [DataMember]
        public string dishNo { get; set; }

        /// <summary>
        /// 菜品介绍
        /// </summary>
        [DataMember]
        public string introduction { get; set; }
    }
}
