/*
 * Groups four strings for reaching the head-office server so they serialize as one object; the
 * type only stores them and builds nothing from them.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// 连接总服务器的信息
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class HqServerLoginInfo
	{
	    [System.Runtime.Serialization.DataMember]
		public string vch_servername{get;set;}

		[System.Runtime.Serialization.DataMember]
		public string vch_database{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string vch_logId{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string vch_logpass{get;set;}
	}
}
