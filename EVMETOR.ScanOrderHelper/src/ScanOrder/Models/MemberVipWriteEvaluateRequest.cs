/*
 * Evaluation write request holding an order number, order and evaluation dates as strings, a
 * member number, a mobile number, text, a payment mode, two memo fields and a decimal amount.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberVipWriteEvaluateRequest
    {
        [DataMember]
        public string orderno { get; set; }
        [DataMember]
        public string dt_appraise { get; set; }
        /// <summary>
        /// Dates travel as strings, so their format is whatever the sender supplies; nothing here
        /// parses them.
        /// </summary>
        [DataMember]
        public string dt_orderdate { get; set; }
        [DataMember]
        public string vch_memberno { get; set; }
        [DataMember]
        public string mobile { get; set; }
        [DataMember]
        public string vch_appraise { get; set; }
        [DataMember]
        public decimal num_amount { get; set; }
        [DataMember]
        public string vch_paymode { get; set; }
        [DataMember]
        public string vch_memo { get; set; }
        [DataMember]
        public string vch_memo1 { get; set; }
    }
}
