using System;

namespace JALVINO.Client
{
    public delegate void VoidMethod();

    public class OnlineStateChangeEventArgs : EventArgs
    {
        public bool Online { get; }
        public OnlineStateChangeEventArgs(bool online) { Online = online; }
    }

    /// <summary>The server put this client off: another connection logged in with the same client id.</summary>
    public class BanEventArgs : EventArgs
    {
    }
}
