/*
 * Reply with realamount, deposit and point as decimals and memo as text.
 * MemberQueryDepositPresentResponse has the same four members, and writing set before get changes
 * nothing.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberQueryDepositOtherResponse.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberQueryDepositOtherResponse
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
