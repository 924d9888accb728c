/*
 * Serializable data model for one set meal item row: string codes, names, unit, spec and
 * description, plus several decimal price fields and a branch number. Because the class is marked
 * DataContract, data-contract serializers (XML or JSON) read and write only the properties tagged
 * DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{ 
	/// <summary>
	/// Both attributes are present, so the type works with binary or XML formatters through
	/// Serializable and with data-contract serializers through DataContract.
	/// </summary>
	[Serializable]
	[DataContract]    
	public class base_set_meal_info
	{
	    #region model

        [DataMember]
        public string ch_suitno { get; set; }
        [DataMember]
        public string int_suititem { get; set; }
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
        [DataMember]
        public decimal item_price { get; set; }
        [DataMember]
        public decimal item_price2 { get; set; }
        [DataMember]
        public decimal item_price3 { get; set; }
        [DataMember]
        public decimal outprice { get; set; }
        [DataMember]
        public decimal item_mprice { get; set; }
        [DataMember]
        public decimal item_mprice2 { get; set; }
        [DataMember]
        public decimal item_mprice3 { get; set; }
        [DataMember]
        public decimal item_oldprice { get; set; }
        [DataMember]
        public string item_spell { get; set; }
        [DataMember]
        public string item_desc { get; set; }
        [DataMember]
        public string branch_no { get; set; }
		#endregion Model
	}
}
