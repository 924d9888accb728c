/*
 * Serializable data contract for one material record: every member is a string except
 * ch_spell_price, a decimal, so ch_weight arrives as text and any arithmetic on it needs parsing
 * first.
 */
using System;
using System.Runtime.Serialization;


namespace Assistant.Model
{
    [DataContractAttribute]
    [Serializable]
    public class DishMaterial
    {
        [DataMember]
        public string ch_materialno { get; set; }
        [DataMember]
        public string vch_materialname { get; set; }
        [DataMember]
        public string ch_material_seriesno { get; set; }
        [DataMember]
        public string unitno { get; set; }
        [DataMember]
        public decimal ch_spell_price { get; set; }
        [DataMember]
        public string ch_weight { get; set; }
        [DataMember]
        public string vch_spell { get; set; }
    
    }
}
