/*
 * Holds a vch_reason text and a vch_type string; the data-contract serializer writes only these
 * two marked members.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of selrofen_bt_reason.
	/// </summary>
	
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class selrofen_bt_reason
	{

		[System.Runtime.Serialization.DataMember]
		public string vch_reason{get;set;}

	    
	    [System.Runtime.Serialization.DataMember]
		public string vch_type{get;set;}

	}
}
