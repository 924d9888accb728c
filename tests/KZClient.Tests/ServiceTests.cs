/*
 * Tests the KZ client's socket services end to end over a single ClientSocketManager connection
 * for shop KZ800_one. That connection is opened by the first test instance and kept for the whole
 * class. Orders reach the shop either through CloudServer's placeOrder endpoint, which has the
 * shop pull them, or through direct SocketServer.Call invocations of service methods. Results are
 * checked in the POS tables through KZ.Sql and in what the client posted back through KZ.Sent or
 * CloudServer.Received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CloudStandIn;
using JALVINO.Client;
using JalviNo.Dinner.KZSocketMiddleware.KZModel;
using Newtonsoft.Json.Linq;
using JalviNo.Dinner.WCT3.KZClientService.ServiceContainer;
using Xunit;

namespace KZClient.Tests
{
    /// <summary>018's services as the cloud's socket server calls them through 018's container.</summary>
    [Collection("KZ")]
    public class ServiceTests
    {
        const string Shop = "KZ800_one", Order = "JalviNo.Dinner.KZSocketMiddleware.IKZOrderKZClientService";
        /// <summary>
        /// Kept static because xUnit creates a new instance for each test; the null check in the
        /// constructor means only the first instance connects.
        /// </summary>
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

        /// <summary>Places a customer's online order for the shop on the cloud, which tells the shop to pull it; the shop's answer.</summary>
        static JToken Push(KeZhiOrderPushBody order)
        {
            using (var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                return JObject.Parse(web.UploadString(CloudServer.BaseUrl + "kzPlatformOrder/orderManageTaskCtrl/placeOrder/" + Shop, JObject.FromObject(order).ToString()))["resultBody"];
        }

        /// <summary>
        /// operType and mode go into fOrderOperType and fSettlementMode. A paid value below zero,
        /// which is the default of -1, leaves out the payment; any other value builds a payment
        /// with fFeeAll set to that amount. Every order has one line: two of dish 0000003 at 1250
        /// each, with one cook item.
        /// </summary>
        static KeZhiOrderPushBody Online(string orderNo, string table, string operType, string mode, int paid = -1) => new KeZhiOrderPushBody
        {
            fOrderNumber = orderNo, fOrderOperType = operType, fSettlementMode = mode, fBusinessModel = "1",
            fTableInfo = new KeZhiTableInfo { fTableId = table, fTablePeopleCount = 2 },
            fPayMainInfo = paid < 0 ? null : new KeZhiPayMainInfo { fState = 0, fFeeAll = paid, fPayNum = "PAY-" + orderNo, fPaySource = "2" },
            fOrderSubList = new List<KeZhiOrderSubItem>
            {
                new KeZhiOrderSubItem { fOrderSubNum = orderNo + "-1", fGoodsNum = "0000003", fGoodsCount = 2, fGoodsPrice = 1250,
                    fCookList = new List<KeZhiCookItem> { new KeZhiCookItem { fCookCode = "001", fCookName = "少辣", fCookCount = 1 } } }
            }
        };

        [Fact]
        public void OnlineOrderIsPlacedThenSettledWhenPaid()
        {
            // Operation type "1" places the order. Two items at 1250 push 2500, and the bill's
            // dish rows must total 25, a factor of 100 between the pushed and stored amounts.
            Assert.True((bool)Push(Online("KZ30001", "B01", "1", "2"))["State"]);
            var bill = (string)KZ.Sql("SELECT ch_billno FROM selrofen_kz_table WHERE vch_kzorderno = @p0", "KZ30001");
            Assert.Equal(25m, Convert.ToDecimal(KZ.Sql("SELECT SUM(num_num * num_price) FROM selrofen_kz_orderdish WHERE ch_billno = @p0", bill)));
            Assert.Equal("少辣", KZ.Sql("SELECT vch_print_memo FROM selrofen_kz_orderdish_memo WHERE ch_billno = @p0", bill));

            // Operation type "2" with 2500 paid, which matches the order total, must settle the
            // bill so that its ch_state becomes "1".
            var paid = Push(Online("KZ30001", "B01", "2", "2", 2500));
            Assert.True((bool)paid["State"], (string)paid["Msg"]);
            Assert.Equal("1", KZ.Sql("SELECT ch_state FROM selrofen_kz_table WHERE ch_billno = @p0", bill));
        }

        [Fact]
        public void AntiSettlementIsTakenForAnOrderPaidOnlineOnly()
        {
            Push(Online("KZ30005", "Z99", "1", "2", 2500));
            // ChargeBack reads this config file, so it is written first, with ServerUrl pointing
            // at CloudServer's solvalin/ path.
            System.IO.File.WriteAllText(SolvaLin.Init.InitConfig.ConfigPath, "<configuration><User><Key>K1</Key><MerchantId>M1</MerchantId><ShopId>S1</ShopId><TerminalNo>T1</TerminalNo></User>" +
                "<Base><Log>0</Log><ServerUrl>" + CloudServer.BaseUrl + "solvalin/</ServerUrl></Base></configuration>");
            var pm = new JalviNo.Dinner.WCT3.KZClientService.OffLineBusiness.PaymentMethod();
            // The paid order KZ30005 answers "200|" followed by its line's sub-number. The unpaid
            // order KZ30006 and the unknown order KZ39998 each answer a failure message.
            Assert.Equal("200|KZ30005-1", pm.ChargeBack("KZ30005", "", "1", "0"));
            Push(Online("KZ30006", "Z99", "1", "2"));
            Assert.Equal("线下反结账通知失败 订单未结账，不能反结账", pm.ChargeBack("KZ30006", "", "1", "0"));
            Assert.StartsWith("线下反结账通知失败 订单不存在", pm.ChargeBack("KZ39998", "", "1", "0"));
        }

        [Fact]
        public void CheckoutPayingTooLittleFails()
        {
            // Operation type "4" paying 1000 against a 2500 order must come back with State false
            // and the shortfall message.
            var answer = Push(Online("KZ30002", "A01", "4", "1", 1000));
            Assert.False((bool)answer["State"]);
            Assert.Equal("支付金额不足", (string)answer["Msg"]);
        }

        [Fact]
        public void CancelOfAnUnknownOrderFails()
        {
            var answer = Push(Online("KZ39999", "A01", "5", "1"));
            Assert.Equal("订单[KZ39999]不存在", (string)answer["Msg"]);
        }

        [Fact]
        public void TablesOpenBillGoesToTheCloudToPay()
        {
            // Table A02 has an open bill, so the pay order posted under task T11 must carry 2500
            // and the external order number. Table B01 has nothing to pay, so that call only
            // answers a message.
            Assert.True((bool)SocketServer.Call(Shop, Order, "GetKezhiPayOrder", "A02", "1", "KZ20260002", "T11")["State"]);
            var sent = KZ.Sent("kzPlatformOrder/orderManageTaskCtrl/tabTaskHandel").Single(t => (string)t["fTaskNum"] == "T11");
            Assert.Equal(2500, (int)sent["resultBody"]["fOrderMoney"]);
            Assert.Equal("001B2026000002", (string)sent["resultBody"]["fExtOrderNumber"]);

            var free = SocketServer.Call(Shop, Order, "GetKezhiPayOrder", "B01", "1", "", "T12");
            Assert.Equal("餐桌[B01]未查询到需要结账的菜品，请咨询服务员！", (string)free["Msg"]);
        }

        [Fact]
        public void TableStatesGoToTheCloud()
        {
            // GetTableAmt posts the states of all tables under task T9, and table A02 must show
            // state "1" with 2500 owing.
            Assert.True((bool)SocketServer.Call(Shop, Order, "GetTableAmt", "T9")["State"]);
            var sent = KZ.Sent("kzPlatformShop/shopManageTaskCtrl/tableStatesTaskHandel").Single(t => (string)t["fTaskNum"] == "T9");
            var a02 = sent["resultArray"].Single(t => (string)t["fTableCode"] == "A02");
            Assert.Equal("1", (string)a02["fTableState"]);
            Assert.Equal(2500, (int)a02["fOrderMoney"]);
        }

        [Fact]
        public void SettledTableOrderStateGoesToTheCloud()
        {
            Assert.True((bool)SocketServer.Call(Shop, Order, "GetTableOrderState", "A01", "KZ20260001", "T10")["State"]);
            var sent = KZ.Sent("kzPlatformOrder/orderManageTaskCtrl/tableOrderStateTaskHandel").Single(t => (string)t["fTaskNum"] == "T10");
            Assert.Equal("1", (string)sent["fOrderState"]);
            // The settled order KZ20260001 must come back with state "1" and two sub-lines.
            Assert.Equal(2, sent["resultBody"]["fOrderSubList"].Count());
        }

        [Fact]
        public void UploadServiceAnswersTheItemsAndThisBranchsPromotions()
        {
            const string Upload = "JalviNo.Dinner.KZSocketMiddleware.Interface.IUploadDataService";
            // Sets the shop code to KZ800, so the promotion tiers must carry ShopId KZ800 even
            // though the connection's id is KZ800_one.
            JalviNo.Dinner.KZClient.Bootup.SetkzShopCode("KZ800");
            var items = SocketServer.Call(Shop, Upload, "GetItemInfo_ALl");
            Assert.Contains(items, i => (string)i["item_no"] == "0000003" && (string)i["item_spec"] == "大杯" && (decimal)i["item_price"] == 15m);
            Assert.Equal("0", (string)SocketServer.Call(Shop, Upload, "GetItemSuit").Single()["isFixed"]);
            Assert.Single(SocketServer.Call(Shop, Upload, "GetPromotion"));
            var tiers = SocketServer.Call(Shop, Upload, "GetPromotionPro");
            Assert.Equal(2, tiers.Count());
            Assert.Contains(tiers, t => (string)t["promotion_no"] == "P001" && (decimal)t["amount"] == 200m && (decimal)t["favour"] == 25m && (string)t["ShopId"] == "KZ800");
            Assert.Equal(2, SocketServer.Call(Shop, Upload, "GetItemPromotionDetail").Count());
        }

        [Fact]
        public void ShopCheckAnswersThePosProductAndVersion()
        {
            var answer = SocketServer.Call(Shop, "JalviNo.Dinner.KZSocketMiddleware.Interface.IShopConfigService", "ShopCheck");
            Assert.Equal("食通天8@8.0.1", (string)answer["Data"]);
        }

        [Fact]
        public void PushOfATaskTheCloudDoesNotHoldFails()
        {
            // The client asks the cloud's orderTaskHandel for task T404. CloudServer holds no such
            // task, so the pull fails with a null-data message, and CloudServer.Received shows
            // that the request was made.
            var answer = SocketServer.Call(Shop, Order, "KezhiPushOrder", "T404");
            Assert.False((bool)answer["State"]);
            Assert.Equal("拉取订单[T404]失败 data为null", (string)answer["Msg"]);
            Assert.Contains(CloudServer.Received, r => r.Contains("orderTaskHandel") && r.Contains("T404"));
        }

        [Fact]
        public void UnknownInterfaceComesBackAsError()
        {
            // The container answers an interface it cannot find with an [ERR:] reply, which Call
            // raises as InvalidOperationException.
            var e = Assert.Throws<InvalidOperationException>(() => SocketServer.Call(Shop, "JalviNo.Dinner.KZSocketMiddleware.INoSuch", "Any"));
            Assert.StartsWith("[ERR:]未能找到", e.Message);
        }

        [Fact]
        public void WrongArgumentCountComesBackAsError()
        {
            // KezhiPushOrder takes a single task number, so passing a second argument must be
            // answered with the argument-count error instead of a call.
            var e = Assert.Throws<InvalidOperationException>(() => SocketServer.Call(Shop, Order, "KezhiPushOrder", "T1", "extra"));
            Assert.Equal("[ERR:]参数数量不匹配", e.Message);
        }
    }
}
