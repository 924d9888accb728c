/*
 * Charge response returning the card balance as a decimal, which is 0 if unset.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberChargeResponse
    {
        [DataMember]
        public decimal card_balance { get; set; }
    }
}
