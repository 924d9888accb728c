using System;

namespace JALVINO.Client.Exceptions
{
    /// <summary>A call the shop cannot serve (no such service or method): goes back to the server as "[ERR:]".</summary>
    public class ClientServcieException : Exception
    {
        public ClientServcieException(string message) : base(message) { }
    }
}
