/*
 * A data-contract entry for one note or method on an order line, with type code and name, memo
 * code and text, price and count; base_t_order_detail holds a list of these in its zf member.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    [Serializable]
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
        [DataMember]
        public decimal num_num { get; set; }
    }
}
