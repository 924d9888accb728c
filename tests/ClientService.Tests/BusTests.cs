/*
 * Calls the shop's proxy services end to end over the message bus. Each call goes through
 * MemberApi.Call onto the shop's queue, and the answer's Data is parsed as JSON for the asserts.
 * The Queue lazy value performs the whole shop start-up once, on first use by any test, and every
 * later test reuses it. Mode switches the shop type in both the static SqlEnvironment.BranchType
 * and the database. Tests that switch to single shop ("0") rely on the constructor to restore head
 * office mode.
 */
using System;
using System.Linq;
using Assistant.Kernel;
using CloudStandIn;
using JalviNo.ClientService.Common;
using JalviNo.ClientService.Foundation;
using JalviNo.ProxyMiddleWare.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ClientService.Tests
{
    /// <summary>015's services as the cloud calls them: a RabbitRequest on the shop's queue of the local RabbitMQ,
    /// answered from the SQL Server stand-in. The shop starts as 004 starts it: InitServices, then Initialize(phone, shop, branch).
    /// Each test runs as a head office unless it says otherwise; the mode is process-wide, so the tests stay in this one class.</summary>
    public class BusTests
    {
        /// <summary>
        /// xUnit creates an instance per test, so each test starts in mode "1" whatever the
        /// previous test left.
        /// </summary>
        public BusTests() => Mode("1");

        /// <summary>The shop's mode in its database (t_sys_system Is_Distributed) and in the settings, as 004 reads it at start.</summary>
        static void Mode(string branchType)
        {
            SqlEnvironment.BranchType = branchType;
            using (var c = new System.Data.SqlClient.SqlConnection(SqlServerFixture.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand("UPDATE t_sys_system SET sys_var_value = @0 WHERE sys_var_id = 'Is_Distributed'", c))
            {
                // The mode is passed as parameter @0 rather than spliced into the SQL text.
                cmd.Parameters.AddWithValue("@0", branchType);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        const string Phone = "13900000015", Shop = "shop015";
        /// <summary>
        /// Lazy&lt;T&gt; runs the factory once, thread-safely, however many tests reach
        /// Queue.Value.
        /// </summary>
        static readonly Lazy<string> Queue = new Lazy<string>(() =>
        {
            // Set before start-up so the shop's services start against the test database.
            SqlEnvironment.ConnectionString = SqlServerFixture.ConnectionString;
            CloudServer.Start(18615);
            GlobalFoundation.InitServices();
            GlobalFoundation.Initialize(Phone, Shop, "001");
            // The queue is looked up under the shop id passed to Initialize.
            return MemberApi.ShopQueues[Shop];
        });

        /// <summary>
        /// Fails the test on any bus error, then parses the answer; arguments are sent unchanged.
        /// </summary>
        static JToken Call(Type service, string method, params object[] args)
        {
            var response = MemberApi.Call(Queue.Value, service, method, args);
            Assert.Null(response.Error);
            return JToken.Parse(response.Data);
        }

        static JToken Member(string method, params object[] args) => Call(typeof(IProxyMemberService), method, args);
        static JToken ShopService(string method, params object[] args) => Call(typeof(IProxyShopService), method, args);

        [Fact]
        public void GetMemberAnswersCardPointsBalanceAndCoupons()
        {
            var m = Member("GetMember", "openid-m0001")["Data"]["member"];
            Assert.Equal("M0001", (string)m["memberNo"]);
            Assert.Equal("金卡会员", (string)m["memberType"]);
            Assert.Equal(120m, (decimal)m["point"]);
            Assert.Equal(150.50m, (decimal)m["money"]);
            Assert.Equal(1, (int)m["ticketCount"]);
            // An openid bound to no member answers code -10002 instead of a member.
            Assert.Equal(-10002, (int)Member("GetMember", "openid-none")["Code"]);
        }

        [Fact]
        public void RegisterMakesAMemberOfThePhoneBoundToTheOpenId()
        {
            var m = Member("Register", "13900000099", "openid-new")["Data"]["member"];
            Assert.Equal("13900000099", (string)m["memberNo"]);
            Assert.Equal("普通会员", (string)m["memberType"]);
            Assert.Equal(0m, (decimal)m["money"]);
            // The new member is found again through the openid given at registration; memberCrad
            // is the field as named in the answer.
            Assert.Equal("13900000099", (string)Member("GetMember", "openid-new")["Data"]["member"]["memberCrad"]);
        }

        [Fact]
        public void SingleShopRegistersInTheStoreTablesAndReadsTheMemberBack()
        {
            Mode("0");
            // In single-shop mode registration goes to the store tables, giving the type 门店会员.
            var m = Member("Register", "13900000098", "openid-shop")["Data"]["member"];
            Assert.Equal("13900000098", (string)m["memberNo"]);
            Assert.Equal("门店会员", (string)m["memberType"]);
            Assert.Equal("13900000098", (string)Member("GetMember", "openid-shop")["Data"]["member"]["memberCrad"]);
            // The same openid now resolves to store member S0001, with its own balance and points.
            var s = Member("GetMember", "openid-m0001")["Data"]["member"];
            Assert.Equal("S0001", (string)s["memberNo"]);
            Assert.Equal(90m, (decimal)s["money"]);
            Assert.Equal(40m, (decimal)s["point"]);
        }

        [Fact]
        public void AmountLogListsPaymentsTopUpsAndGiftsNewestFirst()
        {
            Mode("0");
            var d = Member("GetAmountLog", "S0001", 1, 10)["Data"];
            Assert.Equal("90.00", (string)d["amount"]);
            Assert.Equal("3", (string)d["memberNo"]);
            // The newest entry must be the payment; the other two are compared sorted, so their
            // order between themselves is not tested. Two-decimal formatting makes "10" and
            // "10.00" compare equal.
            Assert.Equal(new[] { "消费:20.00", "充值:100.00", "赠送:10.00" },
                d["pointLogs"].Select(x => (string)x["des"] + ":" + decimal.Parse((string)x["money"]).ToString("0.00")).Take(1)
                .Concat(d["pointLogs"].Skip(1).Select(x => (string)x["des"] + ":" + decimal.Parse((string)x["money"]).ToString("0.00")).OrderBy(x => x)));
            // An unknown member number answers -10002.
            Assert.Equal(-10002, (int)Member("GetAmountLog", "S9999", 1, 10)["Code"]);
            // Back in head office mode, the same call reads head office member M0001.
            Mode("1");
            Assert.Equal("4", (string)Member("GetAmountLog", "M0001", 1, 10)["Data"]["memberNo"]);
        }

        [Fact]
        public void BindMemberTelBindsTheOpenIdToThePhonesMember()
        {
            var m = Member("BindMemberTel", "openid-bind", "13800000002")["Data"]["member"];
            Assert.Equal("M0002", (string)m["memberNo"]);
            // A phone with no member answers -10003.
            Assert.Equal(-10003, (int)Member("BindMemberTel", "openid-bind", "13800009999")["Code"]);
        }

        [Fact]
        public void GetPhoneCodeKeepsTheCodeTheCloudSent()
        {
            var sent = (string)Member("GetPhoneCode", "13900000016")["Data"];
            // The code returned must be the one the cloud recorded as sent to that phone.
            Assert.Equal(OperationApi.SentCodes["13900000016"], sent);
            Assert.Equal(sent, (string)Member("QueryCode", "13900000016")["Data"]);
        }

        [Fact]
        public void GetRechargeLogListsTopUpsNewestFirstWithTheBalance()
        {
            var d = Member("GetRechargeLog", "M0001", 1, 10)["Data"];
            Assert.Equal("2", (string)d["memberNo"]);
            Assert.Equal("150.50", (string)d["amount"]);
            // Top-ups come newest first: 30.50, then 100.00.
            Assert.Equal(new[] { "30.50", "100.00" }, d["pointLogs"].Select(x => decimal.Parse((string)x["recharge"]).ToString("0.00")));
            // The older top-up also carries a 20.00 gift.
            Assert.Equal("20.00", decimal.Parse((string)d["pointLogs"][1]["presented"]).ToString("0.00"));
        }

        [Fact]
        public void GetBranchInfoAnswersTheBranchWithItsHours()
        {
            var info = ShopService("GetBranchInfo", "002")["Data"];
            Assert.Equal("示例餐厅二店", (string)info["name"]);
            Assert.Equal("11:00-21:00", (string)info["businessHours"]);
        }

        [Fact]
        public void GetBranchLogFindsBranchesByKeyword()
        {
            var log = ShopService("GetBranchLog", "二店", 1, 10)["Data"];
            Assert.Equal("002", (string)log["Branchs"].Single()["id"]);
            Assert.Equal("1", (string)log["recordCount"]);
        }

        [Fact]
        public void GetEvmetorPayIdListsThePayIds() => Assert.Equal(new[] { "PAY-001" }, ShopService("GetEvmetorPayId").ToObject<string[]>());

        [Fact]
        public void TestMQComesBackThroughTheCloudAndTheBus()
        {
            // Reading Queue.Value first makes sure the shop is started before the cloud tries to
            // reach it.
            Assert.NotNull(Queue.Value);
            var str = Guid.NewGuid() + " C:\\new \"x\"";
            // The call goes out by HTTP to the cloud, which relays it over the bus. The text mixes
            // a fresh GUID, a backslash, a space and quotes, so an exact match shows escaping lost
            // nothing on the round trip.
            var answer = JObject.Parse(CommFunc.InovkeQuery("", "http://127.0.0.1:18615/api/Member/TestMQ?str=" + Uri.EscapeDataString(str), "get", Shop, "0000-center"));
            Assert.True((bool)answer["State"]);
            Assert.Equal(str, (string)answer["Data"]);
        }

        [Fact]
        public void UnknownMethodAnswersAnError()
        {
            // MemberApi.Call is used directly because Call would fail on the expected error.
            var response = MemberApi.Call(Queue.Value, typeof(IProxyMemberService), "NoSuchMethod", "x");
            Assert.Null(response.Data);
            Assert.NotNull(response.Error);
        }
    }
}
