using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 开台操作检查实体
    /// </summary>
    [Serializable()]
    [DataContract]
    public class TableManageOpenTableCheck
    {
        /// <summary>
        /// 餐台编码
        /// </summary>
        [DataMember]
        public string TableNo { get; set; }



    }
}
