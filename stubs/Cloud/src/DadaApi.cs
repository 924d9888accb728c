// Stand-in for the Dada delivery service's open API (008 DadaClient): cities, merchant and shop registration,
// fee quote, order from a quote, order status. Requests carry app_key, source_id, body (JSON) and an MD5
// signature, checked against the DadaAppSecret setting when one is given; answers {status, code, msg, result}.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public static class DadaApi
    {
        static readonly object Lock = new object();
        /// <summary>
        /// Only these four cities are listed and accepted, while Dada's own city list covers many
        /// more.
        /// </summary>
        static readonly string[][] Cities = { new[] { "上海", "021" }, new[] { "北京", "010" }, new[] { "广州", "020" }, new[] { "深圳", "0755" } };
        static readonly Dictionary<string, string> Merchants = new Dictionary<string, string>();      // mobile -> source_id
        static readonly Dictionary<string, JObject> Shops = new Dictionary<string, JObject>();        // source_id/origin_shop_id -> shop
        static readonly Dictionary<string, JObject> Quotes = new Dictionary<string, JObject>();       // deliveryNo -> quote
        static readonly Dictionary<string, JObject> Orders = new Dictionary<string, JObject>();       // source_id/origin_id -> order

        static string Answer(int code, string msg, object result = null) =>
            JsonConvert.SerializeObject(new { status = code == 0 ? "success" : "fail", code, msg, result });

        /// <summary>Checks the signature and hands the handler the request's source_id and body.</summary>
        static string Handle(CloudRequest r, Func<string, JToken, string> handler)
        {
            var p = JObject.Parse(r.Body);
            // The signature is checked only when the DadaAppSecret setting is given; without it
            // any signature passes, unlike Dada's API, which rejects a bad one.
            if (CloudServer.Settings.TryGetValue("DadaAppSecret", out var secret))
            {
                var signed = secret + string.Concat(p.Properties().Where(x => x.Name != "signature").OrderBy(x => x.Name, StringComparer.Ordinal).Select(x => x.Name + (string)x.Value)) + secret;
                using (var md5 = MD5.Create())
                    if (!string.Equals(string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(signed)).Select(b => b.ToString("X2"))), (string)p["signature"]))
                        return Answer(2003, "签名错误");
            }
            var body = (string)p["body"];
            lock (Lock) return handler((string)p["source_id"] ?? "", string.IsNullOrEmpty(body) ? null : JToken.Parse(body));
        }

        [Route("POST", "dada/api/cityCode/list")]
        public static string CityList(CloudRequest r) =>
            Handle(r, (s, b) => Answer(0, "成功", Cities.Select(c => new { cityName = c[0], cityCode = c[1] })));

        [Route("POST", "dada/merchantApi/merchant/add")]
        public static string MerchantAdd(CloudRequest r) => Handle(r, (s, b) =>
        {
            var mobile = (string)b?["mobile"];
            if (string.IsNullOrEmpty(mobile) || !Cities.Any(c => c[0] == (string)b["city_name"]) || string.IsNullOrEmpty((string)b["enterprise_name"]))
                return Answer(2005, "商户信息不完整");
            if (Merchants.ContainsKey(mobile)) return Answer(2006, "该手机号已注册商户");
            return Answer(0, "成功", Merchants[mobile] = (70000 + Merchants.Count + 1).ToString());
        });

        [Route("POST", "dada/api/shop/add")]
        public static string ShopAdd(CloudRequest r) => Handle(r, (s, b) =>
        {
            if (!Merchants.ContainsValue(s)) return Answer(2004, "商户不存在");
            var ok = new List<JObject>();
            foreach (JObject shop in b)
                if (Shops.ContainsKey(s + "/" + shop["origin_shop_id"])) return Answer(2007, "门店编号已存在");
                else ok.Add(Shops[s + "/" + shop["origin_shop_id"]] = shop);
            return Answer(0, "成功", new { success = ok.Count, successList = ok.Select(x => new { originShopId = x["origin_shop_id"], stationName = x["station_name"] }), failedList = new object[0] });
        });

        [Route("POST", "dada/api/order/queryDeliverFee")]
        public static string QueryDeliverFee(CloudRequest r) => Handle(r, (s, b) =>
        {
            if (!Shops.TryGetValue(s + "/" + b["shop_no"], out var shop)) return Answer(2008, "门店不存在");
            if (Cities.First(c => c[0] == (string)shop["city_name"])[1] != (string)b["city_code"]) return Answer(2009, "城市编码与门店不符");
            if (Orders.ContainsKey(s + "/" + b["origin_id"])) return Answer(2010, "订单已存在");
            // distance on the sphere, fee 5 yuan up to 3 km then 1 yuan a km begun
            double rad(JToken v) => (double)v * Math.PI / 180;
            double la1 = rad(shop["lat"]), la2 = rad(b["receiver_lat"]), dl = rad(b["receiver_lng"]) - rad(shop["lng"]);
            double d = 6371000 * Math.Acos(Math.Min(1, Math.Sin(la1) * Math.Sin(la2) + Math.Cos(la1) * Math.Cos(la2) * Math.Cos(dl)));
            // The fee is a fixed formula on straight-line distance, not Dada's pricing: 4200 m
            // gives 5 + ceil(1.2) = 7 yuan.
            var fee = 5m + Math.Max(0, (int)Math.Ceiling((d - 3000) / 1000));
            var no = "Dada" + Guid.NewGuid().ToString("N");
            Quotes[no] = new JObject { ["source_id"] = s, ["request"] = b, ["fee"] = fee, ["distance"] = Math.Round(d) };
            return Answer(0, "成功", new { distance = Math.Round(d), deliveryNo = no, fee, deliverFee = fee });
        });

        [Route("POST", "dada/api/order/addAfterQuery")]
        public static string AddAfterQuery(CloudRequest r) => Handle(r, (s, b) =>
        {
            var no = (string)b?["deliveryNo"] ?? "";
            if (!Quotes.TryGetValue(no, out var q) || (string)q["source_id"] != s) return Answer(2011, "deliveryNo 不存在或已发单");
            Quotes.Remove(no);
            var id = (string)q["request"]["origin_id"];
            // Orders stay at status 1 here and never advance, unlike Dada's, which move on as
            // riders take and deliver them.
            Orders[s + "/" + id] = new JObject { ["orderId"] = id, ["statusCode"] = 1, ["statusMsg"] = "待接单", ["deliveryFee"] = q["fee"], ["distance"] = q["distance"], ["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            return Answer(0, "成功", new { fee = q["fee"], distance = q["distance"] });
        });

        [Route("POST", "dada/api/order/status/query")]
        public static string OrderStatus(CloudRequest r) => Handle(r, (s, b) =>
            Orders.TryGetValue(s + "/" + (string)b?["order_id"], out var o) ? Answer(0, "成功", o) : Answer(2012, "订单不存在"));
    }
}
