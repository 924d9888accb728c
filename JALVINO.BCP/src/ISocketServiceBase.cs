namespace JALVINO.BCP
{
	/// <summary>
	/// Marks a service that the cloud's socket server may call: the client's service containers register
	/// every class that implements it.
	/// </summary>
	public interface ISocketServiceBase
	{
	}
}
