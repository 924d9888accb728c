/*
 * Declares the same four string members as MemberDishTicket, with identical names and types; the
 * type only stores them.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberDishTicketInfo.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberDishTicketInfo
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
