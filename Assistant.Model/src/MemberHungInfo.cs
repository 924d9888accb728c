/*
 * Two contracts share this file. MemberHungInfo holds a member's details, every one of them a
 * string, even those whose names start with dt_ or num_, so dates and amounts travel as text and
 * the reader has to parse them. MemberHungQuery carries a ch_paymodeno and a free Content string,
 * the same shape as MemberQuery.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberHungInfo.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberHungInfo
	{
	    [System.Runtime.Serialization.DataMember]
		public string vch_memberno{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string vch_member{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string ch_typeno{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string vch_tel{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string vch_handtel{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string dt_birthday{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string vch_cardno{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string vch_group{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string vch_no{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string dt_limit{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string num_no_limit{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string vch_amount{get;set;}
	}
	
	
	
	/// <summary>
	/// Declares the same two members as MemberQuery under a separate type, so either can change
	/// without touching the other.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberHungQuery
	{
	    [System.Runtime.Serialization.DataMember]
		public string ch_paymodeno{get;set;}

		[System.Runtime.Serialization.DataMember]
		public string Content{get;set;}
	}
}
