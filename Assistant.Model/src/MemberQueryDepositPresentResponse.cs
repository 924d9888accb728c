/*
 * Declares the same four members as MemberQueryDepositOtherResponse, with the same names and
 * types; only the type name differs, so each reply type can change on its own.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberQueryDepositPresentResponse.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberQueryDepositPresentResponse
	{
	    
	    [System.Runtime.Serialization.DataMember]
		public decimal realamount{set;get;}
	    
	    [System.Runtime.Serialization.DataMember]
		public decimal deposit{set;get;}
	    
	    [System.Runtime.Serialization.DataMember]
		public decimal point{set;get;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string memo{set;get;}
	    
	}
}
