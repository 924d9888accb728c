/*
 * Points-award request carrying a card id, operation date, flow number and description as strings,
 * plus consum_amt and acc_num as decimals.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    /// <summary>
    /// 会员积分奖励
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberAddPointRequest
    {
        [DataMember]
        public string request_data { get; set; }
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public string oper_date { get; set; }
        [DataMember]
        public string flow_no { get; set; }
        /// <summary>
        /// Decimal keeps money and point amounts exact, with no binary rounding.
        /// </summary>
        [DataMember]
        public decimal consum_amt { get; set; }
        [DataMember]
        public decimal acc_num { get; set; }
        [DataMember]
        public string oper_des { get; set; }
    }
}
