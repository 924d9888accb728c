/*
 * Request naming a member's dish ticket by ch_hqflag, ch_memberno, billno and tableno, all
 * strings; MemberDishTicketInfo declares the same four members with the same names and types.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberDishTicket.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberDishTicket
	{
	    [System.Runtime.Serialization.DataMember]
		public string ch_hqflag{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ch_memberno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string billno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string tableno{get;set;}
	}
}
