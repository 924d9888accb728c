/*
 * Per-dish record marked for data-contract serialization: branch, dish and type codes with names,
 * a zf list, a memo code and text, a price and ch_type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_syzf_info
    {
        [DataMember]
        public string ch_branchno { get; set; }
        [DataMember]
        public string ch_dishno { get; set; }
        [DataMember]
        public string vch_dishname { get; set; }
        [DataMember]
        public string ch_typeno { get; set; }
        [DataMember]
        public string ch_typename { get; set; }
        /// <summary>
        /// Left null when the source omits it, so check before iterating.
        /// </summary>
        [DataMember]
        public List<base_zf_list> zf { get; set; }
        [DataMember]
        public string ch_memono { get; set; }
        [DataMember]
        public string vch_memo { get; set; }
        [DataMember]
        public decimal num_price { get; set; }
        [DataMember]
        public string ch_type { get; set; }
    }
}
