using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 餐台加锁或解锁操作实体
    /// </summary>
    [Serializable()]
    [DataContract]
    public class TableManageTableLock
    {
        /// <summary>
        /// 餐台ID
        /// </summary>
        [DataMember]
        public string TableNo { get; set; }

        /// <summary>
        /// 账单
        /// </summary>
        [DataMember]
        public string BillNo { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember]
        public string OperID { get; set; }

        /// <summary>
        /// Y加锁，N解锁
        /// </summary>
        [DataMember]
        public string Type { get; set; }
    }
}
