/*
 * Minimal reply holding a retcode and msg as text; MemberPointPayCheckResponse derives from it to
 * add member and point fields.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of GeneralSqlRetItem.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class GeneralSqlRetItem
	{
	    
	    [System.Runtime.Serialization.DataMember]
		public string retcode{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string msg{get;set;}

	}
}
