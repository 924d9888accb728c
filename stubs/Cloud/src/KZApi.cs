// Stand-in for the KZ cloud's HTTP APIs that the KZ client (016/018) calls: it keeps the shop data, sold-out
// dishes, sales, notices and task answers a shop sends, and hands out the online orders it holds by task number.
// Answers are the KZ shape {resultCode, resultMsg, resultBody | basePlatformResponseData}; "200" is success.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
    }
}
