/*
 * Request with a single MobileNo string, which stays null unless the sender fills it.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of OrderActionGetPreOrderDishes.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class OrderActionGetPreOrderDishes
	{
		[System.Runtime.Serialization.DataMember]
		public string MobileNo {get;set;}
	}
}
