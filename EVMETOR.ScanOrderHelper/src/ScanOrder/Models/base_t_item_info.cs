/*
 * Item record marked for data-contract serialization: codes, names, unit, spec, spell, description
 * and branch as strings, plus four decimal prices.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models

{
    [Serializable]
    [DataContract]
    public class base_t_item_info
    {
        [DataMember]
        public string item_no { get; set; }
        [DataMember]
        public string item_name { get; set; }
        [DataMember]
        public string type_no { get; set; }
        [DataMember]
        public string type_name { get; set; }
        [DataMember]
        public string item_unit { get; set; }
        [DataMember]
        public string item_spec { get; set; }
        /// <summary>
        /// item_price, outprice, item_mprice and item_oldprice are unrelated here; an absent one
        /// reads 0, so a zero price may only mean the source left it out.
        /// </summary>
        [DataMember]
        public decimal item_price { get; set; }
        [DataMember]
        public decimal outprice { get; set; }
        [DataMember]
        public decimal item_mprice { get; set; }
        [DataMember]
        public decimal item_oldprice { get; set; }
        [DataMember]
        public string item_spell { get; set; }
        [DataMember]
        public string item_desc { get; set; }
        [DataMember]
        public string branch_no { get; set; }
    }
}
