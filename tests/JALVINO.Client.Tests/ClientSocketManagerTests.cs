/*
 * Drives ClientSocketManager against SocketServer from the server side. The static constructor
 * starts both servers and the branch's own MQ link once for the class. Link opens a new client
 * connection and blocks until the client reports that it is online. Each test then calls services
 * through SocketServer.Call and checks the answers that ClientServiceContainer sends back.
 */
using System;
using System.Linq;
using System.Threading;
using Assistant.Garlario.Branch;
using CloudStandIn;
using JALVINO.Client;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JALVINO.Client.Tests
{
    public class ClientSocketManagerTests
    {
        const string OrderService = "JalviNo.ProxyMiddleWare.Interfaces.IProxyOrderService";

        // 004's container answers while the program's own link is up: Garlario's Foundation starts it as the program
        // does, for a shop of the SQL Server stand-in, the cloud stand-in giving the socket address.
        static ClientSocketManagerTests()
        {
            // Port 0 lets the system pick a free port, and Link reads the chosen port back from
            // SocketServer.EndPoint.
            SocketServer.Start(0);
            CloudServer.Start(18645);
            Assistant.Kernel.SqlEnvironment.ConnectionString = SqlServerFixture.ConnectionString;
            Assistant.Kernel.SqlEnvironment.BranchNo = "001";
            BranchRabbitMqManage.CurrentConfig = new StartConfiguration { ShopId = "S", BranchNo = "001" };
            BranchRabbitMqManage.StartMqService();
            // Polls every 100 ms, at most 100 times (about 10 seconds), for client id S_001 to
            // register; it carries on without failing if that never happens.
            for (int i = 0; i < 100 && !SocketServer.IsOnline("S_001"); i++) Thread.Sleep(100);
        }

        static ClientSocketManager Link(string clientId)
        {
            var online = new ManualResetEventSlim();
            // SocketServer.IsOnline and SocketServer.Call find this connection by the clientId
            // given here.
            var mgr = new ClientSocketManager("127.0.0.1", SocketServer.EndPoint.Port, clientId, ClientServiceContainer.Instance);
            // The handler is attached before Connect so the first online change cannot be missed,
            // and Wait(10000) fails the test if it takes longer than 10 seconds.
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
                // The server invokes GetBranchConfig on the order service through the client's
                // container, and the reply's sisspay field must read PAY-001.
                Assert.Equal("PAY-001", (string)SocketServer.Call("shop_1", OrderService, "GetBranchConfig")["sisspay"]);
            }
        }

        [Fact]
        public void UnknownServiceComesBackAsError()
        {
            using (Link("shop_2"))
            {
                // A service name the container cannot resolve comes back as a reply starting with
                // [ERR:] that names the service, and Call raises that reply as
                // InvalidOperationException.
                var e = Assert.Throws<InvalidOperationException>(() => SocketServer.Call("shop_2", "NoSuchService", "GetBranchConfig"));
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
                // The handler is attached only after the first connection is online and before the
                // second login, so it sees only the ban that the duplicate id causes.
                first.ClientBanned += (s, e) => banned.Set();
                using (Link("shop_3"))
                {
                    Assert.True(banned.Wait(10000));
                    // After the ban, calls to shop_3 still succeed, now answered over the second
                    // connection.
                    Assert.Equal("PAY-001", (string)SocketServer.Call("shop_3", OrderService, "GetBranchConfig")["sisspay"]);
                }
            }
        }
    }
}
