/*
 * Holds one ordered-dish row. The date and time are separate strings, so the code that reads them
 * has to parse or combine them, while num is a decimal quantity.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberDishOrder.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberDishOrder
	{
		
	    [System.Runtime.Serialization.DataMember]
		public string operdate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string opertime{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dishno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dishname{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string spec{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal num{get;set;}
	}
}
