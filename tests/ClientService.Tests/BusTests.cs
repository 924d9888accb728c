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
    /// answered from the SQL Server stand-in. The shop starts as 004 starts it: InitServices, then Initialize(phone, shop, branch).</summary>
    public class BusTests
    {
        const string Phone = "13900000015", Shop = "shop015";
        static readonly Lazy<string> Queue = new Lazy<string>(() =>
        {
            SqlEnvironment.ConnectionString = SqlServerFixture.ConnectionString;
            CloudServer.Start(18615);
            GlobalFoundation.InitServices();
            GlobalFoundation.Initialize(Phone, Shop, "001");
            return MemberApi.ShopQueues[Shop];
        });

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
            Assert.Equal(-10002, (int)Member("GetMember", "openid-none")["Code"]);
        }

        [Fact]
        public void RegisterMakesAMemberOfThePhoneBoundToTheOpenId()
        {
            var m = Member("Register", "13900000099", "openid-new")["Data"]["member"];
            Assert.Equal("13900000099", (string)m["memberNo"]);
            Assert.Equal("普通会员", (string)m["memberType"]);
            Assert.Equal(0m, (decimal)m["money"]);
            Assert.Equal("13900000099", (string)Member("GetMember", "openid-new")["Data"]["member"]["memberCrad"]);
        }

        [Fact]
        public void BindMemberTelBindsTheOpenIdToThePhonesMember()
        {
            var m = Member("BindMemberTel", "openid-bind", "13800000002")["Data"]["member"];
            Assert.Equal("M0002", (string)m["memberNo"]);
            Assert.Equal(-10003, (int)Member("BindMemberTel", "openid-bind", "13800009999")["Code"]);
        }

        [Fact]
        public void GetPhoneCodeKeepsTheCodeTheCloudSent()
        {
            var sent = (string)Member("GetPhoneCode", "13900000016")["Data"];
            Assert.Equal(OperationApi.SentCodes["13900000016"], sent);
            Assert.Equal(sent, (string)Member("QueryCode", "13900000016")["Data"]);
        }

        [Fact]
        public void GetRechargeLogListsTopUpsNewestFirstWithTheBalance()
        {
            var d = Member("GetRechargeLog", "M0001", 1, 10)["Data"];
            Assert.Equal("2", (string)d["memberNo"]);
            Assert.Equal("150.50", (string)d["amount"]);
            Assert.Equal(new[] { "30.50", "100.00" }, d["pointLogs"].Select(x => decimal.Parse((string)x["recharge"]).ToString("0.00")));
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
            Assert.NotNull(Queue.Value);
            var str = Guid.NewGuid().ToString();
            var answer = JObject.Parse(CommFunc.InovkeQuery("", "http://127.0.0.1:18615/api/Member/TestMQ?str=" + str, "get", Shop, "0000-center"));
            Assert.True((bool)answer["State"]);
            Assert.Equal(str, (string)answer["Data"]);
        }

        [Fact]
        public void UnknownMethodAnswersAnError()
        {
            var response = MemberApi.Call(Queue.Value, typeof(IProxyMemberService), "NoSuchMethod", "x");
            Assert.Null(response.Data);
            Assert.NotNull(response.Error);
        }
    }
}
