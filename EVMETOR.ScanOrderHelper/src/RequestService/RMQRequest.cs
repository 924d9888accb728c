/*
 * Plain message type carrying a target class name, an action name, a JSON payload and a timestamp
 * for RequestConsumer.
 */
using System;
namespace RequestService
{
	/// <summary>
    /// 非DATACONTRACT、SERIALIZABLE对象
    /// </summary>
	public class RMQRequest:IRMQRequest
	{
		public string ClassName {get;set;}
		public string ActionName {get;set;}
		
		public string JStr{get;set;}

        public DateTime Timestamp { get; set; }
    }
} 
