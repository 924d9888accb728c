using System;

namespace JALVINO.Client.Exceptions
{
    /// <summary>A business refusal meant for the user: goes back to the server as "[MSG:]".</summary>
    public class ClientBusinessException : Exception
    {
        public ClientBusinessException(string message) : base(message) { }
    }
}
