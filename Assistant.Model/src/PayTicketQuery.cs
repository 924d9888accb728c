/*
 * Describes one pay ticket. The generated ticket number, name, ch_validflag, ch_controlflag and
 * the prefix code travel as strings, while num_faceamt is a decimal that reads 0 when absent.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of PayTicketQuery.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class PayTicketQuery
	{
	    
	    [System.Runtime.Serialization.DataMember]
		public string ch_genticketno{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string ch_ticketname{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public decimal num_faceamt{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string ch_validflag{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string ch_controlflag{get;set;}
	    [System.Runtime.Serialization.DataMember]
		public string ch_prefix_code{get;set;}
		
	}
}
