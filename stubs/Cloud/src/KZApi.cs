// Stand-in for the KZ cloud's HTTP APIs that the KZ client (016/018) calls: it keeps the shop data, sold-out
// dishes, sales, notices and task answers a shop sends, and hands out the online orders it holds by task number.
// A customer's online order is placed for a shop through placeOrder/{clientId}, which the shop pulls by its task.
// The POS's pay uploads (posStartKzPay) are kept and stay unpaid; an anti-settlement is taken for a settled order only.
// Answers are the KZ shape {resultCode, resultMsg, resultBody | basePlatformResponseData}; "200" is success.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public static class KZApi
    {
        /// <summary>What shops sent, by API path (without the leading slash), oldest first.</summary>
        public static readonly ConcurrentDictionary<string, List<JToken>> Held = new ConcurrentDictionary<string, List<JToken>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Online orders (KeZhiOrderPushBody JSON) waiting for a shop, by task number.</summary>
        public static readonly ConcurrentDictionary<string, JObject> Tasks = new ConcurrentDictionary<string, JObject>();

        /// <summary>Orders the cloud knows by order number: placed online or uploaded by a shop to pay.</summary>
        public static readonly ConcurrentDictionary<string, JObject> Orders = new ConcurrentDictionary<string, JObject>();

        /// <summary>Pay uploads (order number) and anti-settlement orders, by task number.</summary>
        static readonly ConcurrentDictionary<string, string> PayTasks = new ConcurrentDictionary<string, string>();
        static readonly ConcurrentDictionary<string, JObject> ReverseTasks = new ConcurrentDictionary<string, JObject>();
        static int _lastTask;

        static string NewTask() => "KZT" + System.Threading.Interlocked.Increment(ref _lastTask).ToString("D6");

        static string TaskAnswer(string task) =>
            JsonConvert.SerializeObject(new { resultCode = "200", resultMsg = "成功", basePlatformResponseData = new { baseMapResponse = new { fTaskNum = task } } });

        static string Answer(string code, string msg, object body = null) =>
            JsonConvert.SerializeObject(new { resultCode = code, resultMsg = msg, resultBody = body });

        static int Keep(CloudRequest r, IEnumerable<JToken> items)
        {
            var list = Held.GetOrAdd(r.Path.Trim('/'), _ => new List<JToken>());
            lock (list) { list.AddRange(items); return list.Count; }
        }

        /// <summary>Lists of tables, table types, business times, dishes, dish types, cooking methods, fixed charges,
        /// sold-out dishes, sales figures and day totals: a JSON array; the answer counts what the cloud now holds.</summary>
        [Route("POST", "kzPlatformShop/shopTable/syncShopTableInfo4Add")]
        [Route("POST", "kzPlatformShop/shopTable/syncShopTableTypeInfo4Add")]
        [Route("POST", "kzPlatformShop/shop/syncShopTimeInfo4Add")]
        [Route("POST", "kzPlatformProduct/goodsInfo/goodsInfoSyn")]
        [Route("POST", "kzPlatformProduct/goodsInfo/goodsTypeInfoSyn")]
        [Route("POST", "kzPlatformProduct/goodsInfo/goodsCookInfoSyn")]
        [Route("POST", "kzPlatformProduct/goodsInfo/goodsFixedSyn")]
        [Route("POST", "kzPlatformProduct/goodsInfo/sellClearGoodsSync")]
        [Route("POST", "kzPlatformShop/shopSaleCtrl/saleRealDataSync")]
        [Route("POST", "kzPlatformShop/shopSalesRecord/syncShopSalesRecordInfo4Add")]
        public static string SyncList(CloudRequest r)
        {
            JArray items;
            try { items = JArray.Parse(r.Body); }
            catch (JsonException) { return Answer("400", "数据格式错误"); }
            return Answer("200", "成功", Keep(r, items));
        }

        /// <summary>A settled order's notice: needs fOrderNum.</summary>
        [Route("POST", "kzPlatformOrder/orderManageCtrl/orderSettleNotice")]
        public static string SettleNotice(CloudRequest r)
        {
            var notice = JObject.Parse(r.Body);
            if (string.IsNullOrEmpty((string)notice["fOrderNum"])) return Answer("400", "订单号为空");
            return Answer("200", "成功", Keep(r, new[] { notice }));
        }

        /// <summary>A shop's answer to a task (order to pay, table states, order state): needs fTaskNum.</summary>
        [Route("POST", "kzPlatformOrder/orderManageTaskCtrl/tabTaskHandel")]
        [Route("POST", "kzPlatformOrder/orderManageTaskCtrl/tableOrderStateTaskHandel")]
        [Route("POST", "kzPlatformShop/shopManageTaskCtrl/tableStatesTaskHandel")]
        public static string TaskAnswer(CloudRequest r)
        {
            var answer = JObject.Parse(r.Body);
            if (string.IsNullOrEmpty((string)answer["fTaskNum"])) return Answer("400", "任务编号为空");
            Keep(r, new[] { answer });
            return Answer("200", "成功", answer["resultBody"]);
        }

        /// <summary>The online order held under the task number.</summary>
        [Route("POST", "kzPlatformOrder/orderManageTaskCtrl/orderTaskHandel")]
        public static string OrderTask(CloudRequest r)
        {
            var task = (string)JObject.Parse(r.Body)["fTaskNum"] ?? "";
            if (!Tasks.TryGetValue(task, out var order))
                return JsonConvert.SerializeObject(new { resultCode = "404", resultMsg = "任务不存在:" + task });
            return JsonConvert.SerializeObject(new { resultCode = "200", resultMsg = "成功", basePlatformResponseData = order });
        }
   
        /// <summary>A customer's online order (KeZhiOrderPushBody) for the shop linked as clientId: held under a new task
        /// number, and the shop is told over the socket to pull it when it is online. Answers the task and the shop's answer.</summary>
        [Route("POST", "kzPlatformOrder/orderManageTaskCtrl/placeOrder/{clientId}")]
        public static string PlaceOrder(CloudRequest r)
        {
            var order = JObject.Parse(r.Body);
            var no = (string)order["fOrderNumber"];
            if (string.IsNullOrEmpty(no)) return Answer("400", "订单号为空");
            var task = NewTask();
            Orders[no] = order;
            Tasks[task] = order;
            JToken pulled = null;
            if (SocketServer.IsOnline(r["clientId"]))
                pulled = SocketServer.Call(r["clientId"], "JalviNo.Dinner.KZSocketMiddleware.IKZOrderKZClientService", "KezhiPushOrder", task);
            return JsonConvert.SerializeObject(new { resultCode = "200", resultMsg = "成功", basePlatformResponseData = new { baseMapResponse = new { fTaskNum = task } }, resultBody = pulled });
        }

        /// <summary>A shop's order to be paid on the cloud: kept under a new task number; it stays unpaid.</summary>
        [Route("POST", "kzPlatformOrder/orderManageTaskCtrl/posStartKzPay")]
        public static string StartPay(CloudRequest r)
        {
            var order = JObject.Parse(r.Body);
            var no = (string)order["fOrderNumber"];
            if (string.IsNullOrEmpty(no)) return Answer("400", "订单号为空");
            var task = NewTask();
            Orders[no] = order;
            PayTasks[task] = no;
            Keep(r, new[] { order });
            return TaskAnswer(task);
        }

        /// <summary>The paid order of a pay task: none is ever paid here, so a known task answers unpaid.</summary>
        [Route("POST", "kzPlatformOrder/orderManageTaskCtrl/posQueryOrderMes")]
        public static string PayResult(CloudRequest r)
        {
            var task = (string)JObject.Parse(r.Body)["fTaskNum"] ?? "";
            return PayTasks.ContainsKey(task) ? Answer("300", "订单未支付") : Answer("404", "任务不存在:" + task);
        }

        /// <summary>A refund or anti-settlement of an order the cloud knows: only a settled one (a settle notice was sent,
        /// or it was paid online) is taken; the reversed order gets a new number and a task.</summary>
        [Route("POST", "kzPlatformOrder/orderExceptionCrtl/posAntiSettlementKzOrderNotice")]
        public static string AntiSettlement(CloudRequest r)
        {
            var notice = JObject.Parse(r.Body);
            var no = (string)notice["fOrderNumber"] ?? "";
            if (!Orders.TryGetValue(no, out var order)) return Answer("404", "订单不存在:" + no);
            var settled = Held.TryGetValue("kzPlatformOrder/orderManageCtrl/orderSettleNotice", out var notices) && notices.Any(n => (string)n["fOrderNum"] == no);
            if (!settled && (order["fPayMainInfo"] == null || order["fPayMainInfo"].Type == JTokenType.Null)) return Answer("300", "订单未结账，不能反结账");
            Keep(r, new[] { notice });
            var reversed = (JObject)order.DeepClone();
            reversed["fOrderType"] = notice["fOrderType"];
            reversed["fOrderOperType"] = notice["fOrderOperType"];
            reversed["fNewOrderNumber"] = no + "-" + (ReverseTasks.Count(t => (string)t.Value["fOrderNumber"] == no) + 1);
            var task = NewTask();
            ReverseTasks[task] = reversed;
            return TaskAnswer(task);
        }

        /// <summary>The reversed order of an anti-settlement task.</summary>
        [Route("POST", "kzPlatformOrder/orderManageTaskCtrl/posQueryOrderForAntiSettlement")]
        public static string AntiSettlementOrder(CloudRequest r)
        {
            var task = (string)JObject.Parse(r.Body)["fTaskNum"] ?? "";
            if (!ReverseTasks.TryGetValue(task, out var order)) return Answer("404", "任务不存在:" + task);
            return JsonConvert.SerializeObject(new { resultCode = "200", resultMsg = "成功", basePlatformResponseData = order });
        }
    }
}
