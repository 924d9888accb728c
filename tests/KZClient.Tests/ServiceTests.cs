using System;
using System.Threading;
using CloudStandIn;
using JALVINO.Client;
using JalviNo.Dinner.WCT3.KZClientService.ServiceContainer;
using Xunit;

namespace KZClient.Tests
{
    /// <summary>018's services as the cloud's socket server calls them through 018's container.</summary>
    [Collection("KZ")]
    public class ServiceTests
    {
        const string Shop = "KZ800_one", Order = "JalviNo.Dinner.KZSocketMiddleware.IKZOrderKZClientService";
        static ClientSocketManager link;

        public ServiceTests()
        {
            KZ.Ready();
            if (link != null) return;
            var online = new ManualResetEventSlim();
            link = new ClientSocketManager("127.0.0.1", SocketServer.EndPoint.Port, Shop, ClientServiceContainer.Instance);
            link.OnlineStateChanged += (s, e) => { if (e.Online) online.Set(); };
            link.Connect();
            Assert.True(online.Wait(10000));
        }

        [Fact]
        public void PushOfATaskTheCloudDoesNotHoldFails()
        {
            var answer = SocketServer.Call(Shop, Order, "KezhiPushOrder", "T404");
            Assert.False((bool)answer["State"]);
            Assert.Equal("拉取订单[T404]失败 data为null", (string)answer["Msg"]);
            Assert.Contains(CloudServer.Received, r => r.Contains("orderTaskHandel") && r.Contains("T404"));
        }

        [Fact]
        public void UnknownInterfaceComesBackAsError()
        {
            var e = Assert.Throws<InvalidOperationException>(() => SocketServer.Call(Shop, "JalviNo.Dinner.KZSocketMiddleware.INoSuch", "Any"));
            Assert.StartsWith("[ERR:]未能找到", e.Message);
        }

        [Fact]
        public void WrongArgumentCountComesBackAsError()
        {
            var e = Assert.Throws<InvalidOperationException>(() => SocketServer.Call(Shop, Order, "KezhiPushOrder", "T1", "extra"));
            Assert.Equal("[ERR:]参数数量不匹配", e.Message);
        }
    }
}
