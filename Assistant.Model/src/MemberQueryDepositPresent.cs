/*
 * Has the same two identifying strings as MemberQueryDepositFlow plus adt_datetime, a non-nullable
 * DateTime that stays DateTime.MinValue unless set.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberQueryDepositPresent.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberQueryDepositPresent
	{
		
		[System.Runtime.Serialization.DataMember]
		public string ch_hqflag{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string ch_memberno{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public DateTime adt_datetime{get;set;}
	}
}
