using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberDishTicketOderdish.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberDishTicketOderdish
	{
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
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public string operdate {get;set;}
		//memberdishticketoderdish
		[System.Runtime.Serialization.DataMember]
		public string opertime {get;set;}
	}
}
