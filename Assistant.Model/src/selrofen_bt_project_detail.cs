using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of selrofen_bt_project_detail.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class selrofen_bt_project_detail
	{

		/// <summary>
		/// Joins to selrofen_bt_project by planno; a detail gives either a dish class or a dish.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public decimal planno{get;set;}

		[System.Runtime.Serialization.DataMember]
		public string dishclsno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dishno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal num_discount{get;set;}
	}
}
