/*
 * Has the same ch_hqflag and ch_memberno as MemberQueryDepositFlow plus num_amt, a decimal that
 * reads back as 0 when absent from the incoming data.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberQueryDepositOther.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberQueryDepositOther
	{
		[System.Runtime.Serialization.DataMember]
		public string ch_hqflag{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string ch_memberno{get;set;}

	    [System.Runtime.Serialization.DataMember]
		public decimal num_amt{get;set;}
	}
}
