/*
 * Holds one dish row with three decimal quantities next to the dish number, spec and unit name.
 * The data-contract serializer writes only the members marked DataMember, and a quantity missing
 * from the incoming data reads back as 0.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of DishWarnItem.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class DishWarnItem
	{
	    [System.Runtime.Serialization.DataMember]
		public string ch_dishno{get;set;}
		
	    [System.Runtime.Serialization.DataMember]
		public string vch_spec{get;set;}
		
	    [System.Runtime.Serialization.DataMember]
		public string vch_unitname{get;set;}

	    [System.Runtime.Serialization.DataMember]
		public decimal num_warn{get;set;}
		
	    [System.Runtime.Serialization.DataMember]
		public decimal num_sale{get;set;}

	    [System.Runtime.Serialization.DataMember]
		public decimal num_warn_inform{get;set;}
		
	}
}
