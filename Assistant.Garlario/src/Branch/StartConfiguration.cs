/*
 * Holds the startup settings given to RabbitMqConstructor.Initialize, which reads Port, Mobile,
 * ShopId and BranchNo; Uri is a fixed internal base address.
 */
using Assistant.Kernel;
using System;

namespace Assistant.Garlario.Branch
{
    public class StartConfiguration
    {
        public string ShopId { get; set; }
        public string Mobile { get; set; }
        public string BranchNo { get; set; }
        public string Port { get; set; }
        public string LocalPort { get; set; }
        public string SocketAddress { get; set; }
        public string SocketPort { get; set; }
        internal static string Uri = "https://wxapp.contoso.example/";
    }
}
