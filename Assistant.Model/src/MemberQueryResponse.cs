/*
 * Pairs one MemberInfo with a list of TicketInfo in a single reply; tickets stays null unless set.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberQueryResponse.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberQueryResponse
	{
		[System.Runtime.Serialization.DataMember]
		public MemberInfo info{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public  System.Collections.Generic.List<TicketInfo> tickets{get;set;}
	}

}
