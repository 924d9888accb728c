/*
 * Holds an evaluation tied to a table number, with name, phone and comment as strings. Score is an
 * int that the type neither bounds nor checks, and it reads 0 when absent.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of OrderActionEvaluate.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class OrderActionEvaluate
	{
		[System.Runtime.Serialization.DataMember]
		public string TableNo {get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string Name {get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string Phone {get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string Comment {get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public int Score {get;set;}
	}
}
