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

        static JToken Push(string task, KeZhiOrderPushBody order)
        {
            KZApi.Tasks[task] = JObject.FromObject(order);
            return SocketServer.Call(Shop, Order, "KezhiPushOrder", task);
        }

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
            Assert.True((bool)Push("T21", Online("KZ30001", "B01", "1", "2"))["State"]);
            var bill = (string)KZ.Sql("SELECT ch_billno FROM selrofen_kz_table WHERE vch_kzorderno = @p0", "KZ30001");
            Assert.Equal(25m, Convert.ToDecimal(KZ.Sql("SELECT SUM(num_num * num_price) FROM selrofen_kz_orderdish WHERE ch_billno = @p0", bill)));
            Assert.Equal("少辣", KZ.Sql("SELECT vch_print_memo FROM selrofen_kz_orderdish_memo WHERE ch_billno = @p0", bill));

            var paid = Push("T22", Online("KZ30001", "B01", "2", "2", 2500));
            Assert.True((bool)paid["State"], (string)paid["Msg"]);
            Assert.Equal("1", KZ.Sql("SELECT ch_state FROM selrofen_kz_table WHERE ch_billno = @p0", bill));
        }

        [Fact]
        public void CheckoutPayingTooLittleFails()
        {
            var answer = Push("T23", Online("KZ30002", "A01", "4", "1", 1000));
            Assert.False((bool)answer["State"]);
            Assert.Equal("支付金额不足", (string)answer["Msg"]);
        }

        [Fact]
        public void CancelOfAnUnknownOrderFails()
        {
            var answer = Push("T24", Online("KZ39999", "A01", "5", "1"));
            Assert.Equal("订单[KZ39999]不存在", (string)answer["Msg"]);
        }

        [Fact]
        public void TablesOpenBillGoesToTheCloudToPay()
        {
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
            Assert.Equal(2, sent["resultBody"]["fOrderSubList"].Count());
        }

        [Fact]
        public void UploadServiceAnswersTheItemsAndThisBranchsPromotions()
        {
            const string Upload = "JalviNo.Dinner.KZSocketMiddleware.Interface.IUploadDataService";
            var items = SocketServer.Call(Shop, Upload, "GetItemInfo_ALl");
            Assert.Contains(items, i => (string)i["item_no"] == "0000003" && (string)i["item_spec"] == "大杯" && (decimal)i["item_price"] == 15m);
            Assert.Equal("0", (string)SocketServer.Call(Shop, Upload, "GetItemSuit").Single()["isFixed"]);
            Assert.Single(SocketServer.Call(Shop, Upload, "GetPromotion"));
            Assert.Equal(2, SocketServer.Call(Shop, Upload, "GetPromotionPro").Count());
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
