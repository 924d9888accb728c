/*
 * Paged save-detail request with the same shape as the points-detail request: a card id, pageindex
 * and pagesize.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberSaveDetailRequest
    {
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public int pageindex { get; set; }
        [DataMember]
        public int pagesize { get; set; }
    }
}
