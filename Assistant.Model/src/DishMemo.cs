/*
 * Serializable data contract for one dish memo entry: five strings plus num_price, a non-nullable
 * decimal, so an entry with no price set reads as 0 rather than null.
 */
using System;
using System.Runtime.Serialization;


namespace Assistant.Model
{
    [DataContractAttribute]
    [Serializable]
    public class DishMemo
    {
        [DataMember]
        public string ch_no { get; set; }
        [DataMember]
        public string vch_print_memo { get; set; }
        [DataMember]
        public string ch_typeno { get; set; }
        [DataMember]
        public string vch_spell { get; set; }
        [DataMember]
        public decimal num_price { get; set; }
        [DataMember]
        public string ch_qtyflag { get; set; }

    }
}
