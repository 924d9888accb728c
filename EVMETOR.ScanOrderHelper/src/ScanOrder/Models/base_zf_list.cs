/*
 * Data contract for one note option within a type, with type number and name, note number and
 * text, and an extra price as decimal.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_zf_list
    {
        [DataMember]
        public string ch_typeno { get; set; }

        [DataMember]
        public string ch_typename { get; set; }

        [DataMember]
        public string ch_memono { get; set; }

        [DataMember]
        public string vch_memo { get; set; }

        [DataMember]
        public decimal num_price { get; set; }
    }
}
