/*
 * Carries the reply to a member deposit as one data-contract object: a retcode and msg pair, the
 * member number, three decimal amounts, and the operator and date as text. It declares its own
 * retcode and msg rather than inheriting them from GeneralSqlRetItem.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of DepositResult.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class DepositResult
	{
	    
	    [System.Runtime.Serialization.DataMember]
		public string retcode{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string msg{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public string memberno{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public decimal realamt{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public decimal amt{get;set;}
	    
	    [System.Runtime.Serialization.DataMember]
		public decimal card_amount{get;set;}

	    [System.Runtime.Serialization.DataMember]
		public string operdate{get;set;}

	    [System.Runtime.Serialization.DataMember]
		public string operid{get;set;}
		
	}
}
