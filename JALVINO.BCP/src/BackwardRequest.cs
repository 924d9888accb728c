/*
 * Holds a request payload with a client identifier; each instance gets a new Guid Id, and
 * BeginTime is not serialized to JSON.
 */
using System;
using Newtonsoft.Json;
namespace JALVINO.BCP
{
	public class BackwardRequest
	{
		public Guid Id
		{
			get;
			set;
		}

		public string ClientId
		{
			get;
			set;
		}

		public object RequestData
		{
			get;
			set;
		}

		[JsonIgnore]
		public DateTime BeginTime
		{
			get;
			set;
		}

		public BackwardRequest()
		{
			Id = Guid.NewGuid();
		}
	}
}
