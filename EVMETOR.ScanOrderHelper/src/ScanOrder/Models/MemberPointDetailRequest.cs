/*
 * Paged points-detail request with a card id plus pageindex and pagesize integers, both of which
 * default to 0 when not sent.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberPointDetailRequest
    {
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public int pageindex { get; set; }
        [DataMember]
        public int pagesize { get; set; }
    }
}
