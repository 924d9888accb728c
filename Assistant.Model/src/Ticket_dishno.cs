/*
 * Holds one dish line of a ticket, nested in MemberDishTicketInfoResponse.Dishes. Its dish members
 * are named DishNo, DishName, Spec and Num in Pascal case, while MemberDishTicketOderdish uses
 * lowercase names. Data serialized for one type therefore doesn't fill the other's dish fields.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of Ticket_dishno.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class Ticket_dishno
	{
		[System.Runtime.Serialization.DataMember]
		public int flowid{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string billno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string tableno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public int id{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string DishNo{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string DishName{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string Spec{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal Num{get;set;}
	}
}
