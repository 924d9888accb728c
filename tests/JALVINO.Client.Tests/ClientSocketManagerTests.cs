using System;
using System.Linq;
using System.Threading;
using CloudStandIn;
using JALVINO.Client;
using JALVINO.Client.Exceptions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JALVINO.Client.Tests
{
    public class ClientSocketManagerTests
    {
        // A minimal container: finds a service by name and invokes the method with the JSON arguments; an unknown
        // service throws, which the link answers as "[ERR:]".
        class Container : IClientServiceContainer
        {
            public object GetService(string interfaceName) =>
                interfaceName == "Shop" ? new ShopService() : throw new ClientServcieException("未能找到‘" + interfaceName + "’对应接口!");

            public object GetServiceResult(string interfaceName, string methodName, params JToken[] pars)
            {
                var service = GetService(interfaceName);
                var method = service.GetType().GetMethod(methodName);
                return method.Invoke(service, method.GetParameters().Select((p, i) => pars[i].ToObject(p.ParameterType)).ToArray());
            }

            public bool CheckServerOnline() => true;
        }

        public class ShopService
        {
            public decimal Total(decimal price, int count) => price * count;
        }

        static ClientSocketManagerTests() => SocketServer.Start(0);

        static ClientSocketManager Link(string clientId)
        {
            var online = new ManualResetEventSlim();
            var mgr = new ClientSocketManager("127.0.0.1", SocketServer.EndPoint.Port, clientId, new Container());
            mgr.OnlineStateChanged += (s, e) => { if (e.Online) online.Set(); };
            mgr.Connect();
            Assert.True(online.Wait(10000));
            return mgr;
        }

        [Fact]
        public void ShopGoesOnlineAndAnswersTheServersCall()
        {
            using (var mgr = Link("shop_1"))
            {
                Assert.True(mgr.Online && SocketServer.IsOnline("shop_1"));
                Assert.Equal(7.5m, (decimal)SocketServer.Call("shop_1", "Shop", "Total", 2.5m, 3));
            }
        }

        [Fact]
        public void UnknownServiceComesBackAsError()
        {
            using (Link("shop_2"))
            {
                var e = Assert.Throws<InvalidOperationException>(() => SocketServer.Call("shop_2", "NoSuchService", "Total", 1m, 1));
                Assert.StartsWith("[ERR:]", e.Message);
                Assert.Contains("NoSuchService", e.Message);
            }
        }

        [Fact]
        public void SecondLoginWithTheSameIdBansTheFirst()
        {
            var banned = new ManualResetEventSlim();
            using (var first = Link("shop_3"))
            {
                first.ClientBanned += (s, e) => banned.Set();
                using (Link("shop_3"))
                {
                    Assert.True(banned.Wait(10000));
                    Assert.Equal(2m, (decimal)SocketServer.Call("shop_3", "Shop", "Total", 1m, 2));
                }
            }
        }
    }
}
