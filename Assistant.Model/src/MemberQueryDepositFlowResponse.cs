/*
 * Holds one deposit-flow row for a member. It has two decimal amounts, and as strings the deposit
 * mode, operator id and name, memo, two card numbers and a computer name; the operation time is a
 * DateTime.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberQueryDepositFlowResponse.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberQueryDepositFlowResponse
	{
		
	    [System.Runtime.Serialization.DataMember]
		public string vch_memberno{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public decimal num_deposit{get;set;}

	    [System.Runtime.Serialization.DataMember]
		public decimal num_realamount{get;set;}
		
	    [System.Runtime.Serialization.DataMember]
		public string ch_deposit_mode{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string vch_operID{get;set;}
	    
		[System.Runtime.Serialization.DataMember]
		public string vch_opername{get;set;}
	    /// <summary>
	    /// Not nullable, so a row serialized without this member reads back as DateTime.MinValue
	    /// rather than null.
	    /// </summary>
	    [System.Runtime.Serialization.DataMember]
		public DateTime dt_operdate{get;set;}

	    [System.Runtime.Serialization.DataMember]
		public string vch_memo{get;set;}
		
	    [System.Runtime.Serialization.DataMember]
		public string cardnumber{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string vch_cardno{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string vch_computer{get;set;}
	}
}
