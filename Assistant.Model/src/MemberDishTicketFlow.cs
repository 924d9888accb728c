/*
 * Holds one flattened row that joins a member dish ticket with a single dish line. The first group
 * of members matches the ticket members of MemberDishTicketInfoResponse, and the second group
 * matches MemberDishTicketOderdish. The response nests its dishes in a list, but this type has
 * room for one dish only, so a ticket with several dishes takes one instance per dish with the
 * ticket values repeated. Dates and times are plain strings, while amt and num are decimals.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberDishTicketFlow.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberDishTicketFlow
	{
	    [System.Runtime.Serialization.DataMember]
		public string memberno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dishfavname{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string tickey_type{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string sdate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string edate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string stime{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string etime{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ticketname{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string operdate{get;set;}
		[System.Runtime.Serialization.DataMember]
		public string dishfavno{get;set;}
		
		/// <summary>
		/// int_id belongs to the ticket group and id to the dish group below; both are plain ints
		/// that read back as 0 when absent from the incoming data.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public int int_id{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal amt{get;set;}
		
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public int  flowid{get;set;}
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public string  billno{get;set;}
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public string  tableno{get;set;}
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public int id{get;set;}
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public string dishno{get;set;}
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public string dishname{get;set;}
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public string spec{get;set;}
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public decimal num{get;set;}
	}
}
