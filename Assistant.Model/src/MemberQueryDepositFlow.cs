/*
 * Request holding ch_hqflag and ch_memberno as strings; MemberQueryDepositOther and
 * MemberQueryDepositPresent start with the same two members.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberQueryDepositFlow.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberQueryDepositFlow
	{

		[System.Runtime.Serialization.DataMember]
		public string ch_hqflag{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string ch_memberno{get;set;}

	}
}
