/*
 * Holds one member ticket row returned in a reply. ticket, amt and cost travel as decimals, and so
 * do branchno and flag. The date and time bounds, operator, member, card number and ticket name
 * travel as strings, so the reader has to parse dates and times.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberTicketInfoResponse.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberTicketInfoResponse
	{
		[System.Runtime.Serialization.DataMember]
		public string memberno{get;set;}
		
		/// <summary>
		/// ticketno is text while ticket is a decimal, so these are two separate members despite
		/// the similar names.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string ticketno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal ticket{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal amt{get;set;}
		
		/// <summary>
		/// sdate, edate, stime and etime are separate strings; the type doesn't check that a start
		/// comes before its end.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string sdate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string edate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string stime{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string etime{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string payno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal cost{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal branchno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal flag{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string operid{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string operdate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string member{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string cardno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ticketname{get;set;}
	}
}
