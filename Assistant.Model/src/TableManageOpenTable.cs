using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 开台操作实体
    /// </summary>
    [Serializable()]
    [DataContract]
    public class TableManageOpenTable
    {
        /// <summary>
        /// 餐台编码
        /// </summary>
        [DataMember]
        public string TableNo { get; set; }

        /// <summary>
        /// 开房人数
        /// </summary>
        [DataMember]
        public string PersonCount { get; set; }

        /// <summary>
        /// 账单备注
        /// </summary>
        [DataMember]
        public string Memo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        [DataMember]
        public string OperId { get; set; }

        /// <summary>
        /// 预定单号
        /// </summary>
        [DataMember]
        public string BookNo { get; set; }

        /// <summary>
        /// "Y"表示实时结账
        /// </summary>
        [DataMember]
        public string IsRealtimeCheckout { get; set; }

        /// <summary>
        /// 服务员(ID)
        /// </summary>
        [DataMember]
        public string Waiter { get; set; }

        /// <summary>
        /// 是否是多账单
        /// </summary>
        [DataMember]
        public string IsDcb { get; set; }
    }
}
