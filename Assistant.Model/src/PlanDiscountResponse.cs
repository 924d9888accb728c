/*
 * Returns one selrofen_bt_project as master with its selrofen_bt_project_detail rows; nothing here
 * checks that each detail's planno matches the master's.
 */
using System;
using System.Collections.Generic;
namespace Assistant.Model
{
	/// <summary>
	/// Description of PlanDiscountResponse.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class PlanDiscountResponse
	{
		[System.Runtime.Serialization.DataMember]
		public selrofen_bt_project master {get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public List<selrofen_bt_project_detail> details {get;set;}
	}
}
