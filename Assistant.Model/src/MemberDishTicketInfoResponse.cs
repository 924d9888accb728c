/*
 * Describes one member dish ticket together with its dishes. Dates and times are strings, int_id
 * and amt are numbers, and Dishes nests a list of Ticket_dishno rows; MemberDishTicketFlow carries
 * the same ticket fields flat, one dish per instance.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberDishTicketInfoResponse.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberDishTicketInfoResponse
	{
	    
		[System.Runtime.Serialization.DataMember]
		public string memberno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dishfavname{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string tickey_type{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string sdate {get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string edate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ticketname{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string operdate{get;set;}
		[System.Runtime.Serialization.DataMember]
		public string dishfavno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public int int_id{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal amt{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string stime{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string etime{get;set;}
		
		/// <summary>
		/// Declared as IList, so any list implementation can be assigned before serializing; if the
		/// incoming data has no Dishes member, the property stays null rather than empty.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public System.Collections.Generic.IList<Ticket_dishno>  Dishes{get;set;}
	}
}
