/*
 * Reply message carrying the JSON text produced for one request.
 */
namespace RequestService
{
	/// <summary>
	/// 非DATACONTRACT、SERIALIZABLE对象
	/// </summary>
	public class RMQResponse:IRMQResponse
	{
		public string JStr{get;set;}
	}
}
