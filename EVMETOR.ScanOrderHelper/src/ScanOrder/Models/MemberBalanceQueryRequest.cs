/*
 * Balance query request whose only serialized member is the card_id string.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberBalanceQueryRequest
    {
        [DataMember]
        public string card_id { set; get; }
    }
}
