using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 开台操作检查结果实体
    /// </summary>
    [Serializable()]
    [DataContract]
    public class OpenTableCheckResult
    {
        /// <summary>
        /// 返回状态
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// 预约单重打印返回预约单号
        /// </summary>
        [DataMember]
        public string No { get; set; }

        /// <summary>
        /// 单据类型 预约单=YYD  包席单=BXD
        /// </summary>
        [DataMember]
        public string MarketType { get; set; }

        /// <summary>
        /// 预约人
        /// </summary>
        [DataMember]
        public string BookPerson { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        [DataMember]
        public string BookPhone { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string Remark { get; set; }
    }
}
