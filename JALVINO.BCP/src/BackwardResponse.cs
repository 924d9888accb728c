/*
 * Holds string response data plus a ReplyId Guid; each instance gets a new Id, while EndTime is
 * left out of JSON.
 */
using System;
using Newtonsoft.Json;
namespace JALVINO.BCP
{
	public class BackwardResponse
	{
		public Guid Id
		{
			get;
			set;
		}

		public Guid ReplyId
		{
			get;
			set;
		}

		public string ClientId
		{
			get;
			set;
		}

		public string ResponseData
		{
			get;
			set;
		}

		[JsonIgnore]
		public DateTime EndTime
		{
			get;
			set;
		}

		public BackwardResponse()
		{
			Id = Guid.NewGuid();
		}
	}
}
