// Stand-in for the scan-order cloud's HTTP API that ScanOrderHelper (002) calls at {ServerURL}/OperAtion/L:
// the shop account (registration after OperationApi's SMS code, shop id and auth code, device activation with the order keys, reset),
// the orders customers placed for a shop (download and confirmation) and the dish warnings a shop pushes.
// Answers are the cloud's shape {ErrorNo, ErrorInfo, Data}; ErrorNo "0" is success.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public static class ScanOrderApi
    {
        public class Shop
        {
            public string PhoneNo, UserName, PassWord, Shopid, AutoCode, BranchName, Modn, PubKey, PriKey;
            public bool Active;
            public DateTime RegDate;
        }

        /// <summary>Registered shop accounts by phone number.</summary>
        public static readonly ConcurrentDictionary<string, Shop> Shops = new ConcurrentDictionary<string, Shop>();

        /// <summary>Orders waiting for their shop: master and detail lines (isdownload "0" until confirmed).</summary>
        public static readonly List<JObject> Masters = new List<JObject>(), Details = new List<JObject>();

        /// <summary>The dish warnings shops pushed, as sent (encrypted text), oldest first.</summary>
        public static readonly List<string> DishWarns = new List<string>();

        static readonly Random Rnd = new Random();

        static string Answer(string errorNo, string errorInfo, object data = null) =>
            JsonConvert.SerializeObject(new { ErrorNo = errorNo, ErrorInfo = errorInfo, Data = data, Version = "1" });

        /// <summary>The operations of OperAtion/L besides sendsms (OperationApi's, whose SentCodes activation checks).</summary>
        public static string Operation(CloudRequest r)
        {
            string op = r.Query["operation"];
            if (op == null && r.Body != null && r.Body.StartsWith("operstion="))
            {
                op = r.Body.Substring(10, r.Body.IndexOf(',') - 10);
            }
            Shop shop;
            switch (op)
            {
                case "reg":
                    var reg = new Shop
                    {
                        PhoneNo = r["phoneno"], UserName = r["username"], PassWord = r["password"],
                        BranchName = r["branchname"], RegDate = DateTime.Now,
                        Shopid = (100000 + Shops.Count + 1).ToString(),
                        AutoCode = new string(Enumerable.Range(0, 16).Select(i => "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[Rnd.Next(36)]).ToArray())
                    };
                    if (string.IsNullOrEmpty(reg.PhoneNo) || string.IsNullOrEmpty(reg.PassWord)) return Answer("1", "手机号和密码不能为空");
                    return Shops.TryAdd(reg.PhoneNo, reg) ? Answer("0", "注册成功") : Answer("1", "该手机号已注册");
                case "queryuser":
                    if (!Shops.TryGetValue(r["phoneno"] ?? "", out shop) || (!string.IsNullOrEmpty(r["email"]) && r["email"] != shop.Shopid))
                        return Answer("1", "用户不存在");
                    return Answer("0", "", new { Id = shop.Shopid, Email = shop.Shopid, shop.PhoneNo, shop.Shopid, shop.UserName, shop.AutoCode, operdate = shop.RegDate.ToString("yyyy-MM-dd HH:mm:ss") });
                case "active":
                    if (!Shops.TryGetValue(r["phoneno"] ?? "", out shop) || shop.Shopid != r["lshopid"] || shop.PassWord != r["pwd"])
                        return Answer("1", "账号或密码错误");
                    if (!OperationApi.SentCodes.TryGetValue(shop.PhoneNo, out var code) || code != r["security"])
                        return Answer("1", "验证码错误");
                    if (shop.Active) return Answer("1", "该门店已激活，请先重置");
                    NewKeys(shop);
                    shop.Active = true;
                    return Answer("0", "激活成功", new { modn = shop.Modn, pubkey = shop.PubKey, shopid = shop.Shopid });
                case "qrcode":
                    return GarlarioApi.QrCode(r);
                case "reset":
                    shop = Shops.Values.FirstOrDefault(s => s.Shopid == r["lshopid"]);
                    if (shop == null) return Answer("1", "门店不存在");
                    shop.Active = false;
                    return Answer("0", "已重置");
                case "querymasterorder":
                case "querydetailorder":
                    if (!Shops.TryGetValue(r["phoneno"] ?? "", out shop) || shop.Shopid != r["email"]) return Answer("1", "用户不存在");
                    var list = op == "querymasterorder" ? Masters : Details;
                    lock (list) return Answer("0", "", list.Where(o => (string)o["shopid"] == shop.Shopid && (string)o["isdownload"] == "0").ToList());
                case "confirmmasterorder":
                case "confirmdetailorder":
                    var confirmed = JArray.Parse(r.Body.Substring(r.Body.IndexOf(',') + 1)).Select(o => (string)o["orderno"]).ToList();
                    list = op == "confirmmasterorder" ? Masters : Details;
                    lock (list) foreach (var o in list.Where(o => confirmed.Contains((string)o["orderno"]))) o["isdownload"] = "1";
                    return Answer("0", confirmed.Count.ToString());
                case "estimateclear":
                    if (string.IsNullOrEmpty(r.Body)) return Answer("1", "无沽清数据");
                    lock (DishWarns) DishWarns.Add(r.Body);
                    return Answer("0", "");
                default:
                    return Answer("1", "unknown operation " + op);
            }
        }

        /// <summary>A customer's order for a shop: {"master":{...shopid, orderno...}, "details":[{...orderno...}]}; held until the shop downloads it.</summary>
        [Route("POST", "OperAtion/Order")]
        public static string PlaceOrder(CloudRequest r)
        {
            var order = JObject.Parse(r.Body);
            var master = (JObject)order["master"];
            master["isdownload"] = "0";
            lock (Masters) Masters.Add(master);
            lock (Details) foreach (JObject d in order["details"]) { d["orderno"] = master["orderno"]; d["isdownload"] = "0"; Details.Add(d); }
            return Answer("0", (string)master["orderno"]);
        }

        /// <summary>The shop's RSA keys for its orders (hex: 512-bit modulus, public exponent, private exponent); the cloud keeps the private one.</summary>
        static void NewKeys(Shop shop)
        {
            using (var rsa = new RSACryptoServiceProvider(512))
            {
                var p = rsa.ExportParameters(true);
                shop.Modn = Hex(p.Modulus);
                shop.PubKey = Hex(p.Exponent);
                shop.PriKey = Hex(p.D);
            }
        }

        static string Hex(byte[] b) => BitConverter.ToString(b).Replace("-", "");
    }
}
