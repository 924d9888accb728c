/*
 * Request with ch_hqflag and memberno; unlike the deposit requests, it names the member field
 * memberno, not ch_memberno.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberTicket.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberTicket
	{
		[System.Runtime.Serialization.DataMember]
		public string ch_hqflag{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string memberno{get;set;}
	}
}
