/*
 * Query with a ch_paymodeno string and a free-form Content string; MemberHungQuery declares the
 * same two members.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberQuery.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberQuery
	{
		
	    [System.Runtime.Serialization.DataMember]
		public string ch_paymodeno{get;set;}
	
	    [System.Runtime.Serialization.DataMember]
		public string Content{get;set;}
	}
}
