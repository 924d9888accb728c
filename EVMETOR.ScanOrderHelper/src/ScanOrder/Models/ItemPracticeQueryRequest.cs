/*
 * Request contract carrying one string, as_ch_dishno, as its only serialized member.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class ItemPracticeQueryRequest
    {
        [DataMember]
        public string as_ch_dishno { get; set; }
    }
}
