/*
 * Extends GeneralSqlRetItem, so a reply carries retcode and msg from the base plus the member
 * number and three decimal point and amount values. The data-contract serializer writes the base
 * members first.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberPointPayCheckResponse.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberPointPayCheckResponse : GeneralSqlRetItem
	{
	    
		[System.Runtime.Serialization.DataMember]
		public string vch_memberno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal remain_point{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal pay_point{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal pay_amount{get;set;}
	}
}
