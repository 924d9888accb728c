/*
 * TableNo, FirstPay, ChainFlag, CardId and OperId are all strings, so even flag-like members such
 * as FirstPay and ChainFlag have no bool type and take whatever text the sender puts in.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of PersonalCenterMyBill.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class PersonalCenterMyBill
	{

		[System.Runtime.Serialization.DataMember]
		public string TableNo{get;set;}

		[System.Runtime.Serialization.DataMember]
		public string FirstPay{get;set;}
		
		
		[System.Runtime.Serialization.DataMember]
		public string ChainFlag{get;set;}
		[System.Runtime.Serialization.DataMember]
		public string CardId{get;set;}

		[System.Runtime.Serialization.DataMember]
		public string OperId{get;set;}
		
	}
}
