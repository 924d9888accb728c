/*
 * Request holding a BookNo and an OperId as strings; both stay null unless the sender supplies
 * them.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of OrderActionEndPreOrder.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class OrderActionEndPreOrder
	{
		[System.Runtime.Serialization.DataMember]
		public string BookNo{get;set;}
		[System.Runtime.Serialization.DataMember]
		public string OperId{get;set;}
	}
}
