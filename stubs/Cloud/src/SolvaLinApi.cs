// Stand-in for the member, card and payment cloud that SolvaLin's JavaService calls: POST {ServerUrl}{call} with the
// request model as JSON, answered {resultCode, logicCode, resultMsg, basePlatformResponseData.baseMapResponse}.
// A key sent must be registered (setting SolvaLinKeys, comma list; otherwise 401). It keeps:
//  - operators: setting SolvaLinUsers (id:password list), with the rights in SolvaLinRights; the shop's name, setting
//    SolvaLinShopName, which the sign-in and the shift's cash check answer;
//  - cards: setting SolvaLinCards (cardCode:phone:name:balance:points list) and the members AddMember registers or
//    the cards a bind gives; queries answer the stored card (404 when none), a counter top-up (RechargeComfirm)
//    raises its balance, password, phone, freeze/loss, change and return calls change it;
//  - projects: setting SolvaLinProjects (id:name:price list), read by the project lists;
//  - goods, brands and vouchers of the shop: settings SolvaLinGoods (num:name:type:brand:price), SolvaLinBrands
//    (num:name:english name) and SolvaLinTickets (id:name:fee:kind, kind 1 discount, 2 cash, 4 project), read by the goods,
//    brand and voucher pickers (QueryPOSConsumetionDetail, QueryKzSalesDetails initGoodsInfo);
//  - payments: every pay call is kept under its order number and answers unpaid (300); settling, querying, reprinting,
//    the sub-payments of, storing the goods of, returning or cancelling a payment answers 404 when it is
//    unknown and is refused (300) while it is unpaid (its sub-payments: none);
//  - mall pick-up orders, which customers place on the cloud: setting SolvaLinMallOrders (extracting code:order number
//    list); the query by extracting code answers the order and its state fState (0 to pick up, 1 picked up), the
//    pick-up (DelSelfDeliveryOrderInfo) sets 1 and is refused once picked up, the revoke (by the order number) sets 0;
//  - goods stored on a card, which a paid order's storage would give: setting SolvaLinStoredGoods (card code:goods
//    num:count list, the name from SolvaLinGoods); the card lookup lists the goods left (PickUpcardList), PickUpGoods
//    takes the count (fCount) of each line sent off its card and is refused when a line has fewer left;
//  - the WeChat user who last scanned a register's code: POST solvalin/wechatScan/{shopId}/{terminalNo} with
//    {fOpenId, fNickname, fHeadimgurl} (the WeChat side), which GetWeChatInfo answers (404 while nobody has scanned);
//  - SMS codes that SendValidate "sends" (printed), which MemberBusinessPswCheck checks; ChangeLoginPsw carries no old
//    password, so it is taken once for a member whose phone passed that check.
// What it holds no store for (packages, markets) answers 404 or an empty list.
// Settings "kzParam.{field}" stay: kzParam answers the shop's parameters set on the cloud (payPrintPage, printer
// name and phone, card reader port ...), which no call sends and nothing else gives.
// QueryUnionTokenServlet issues a POS-Tong token that PosTongactive then accepts.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public static class SolvaLinApi
    {
        /// <summary>Cards by card code: cardId, cardCode, darkCode, cusCode, name, phone, balance, points, state, pwd, payPwd.</summary>
        public static readonly Dictionary<string, JObject> Cards = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Payments by order number: call, money, card, state (always "unpaid": nothing here takes money).</summary>
        public static readonly Dictionary<string, JObject> Payments = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Money taken or paid out at the counter: kind (recharge, retreat), operId, day (yyyyMMdd), time, payMode, money.</summary>
        public static readonly List<JObject> Counter = new List<JObject>();

        static readonly Dictionary<string, string> SentCodes = new Dictionary<string, string>();
        static readonly HashSet<string> Verified = new HashSet<string>();
        static readonly HashSet<string> Tokens = new HashSet<string>();
        static readonly Dictionary<string, JObject> Scans = new Dictionary<string, JObject>();
        static readonly Dictionary<string, JObject> MallOrders = new Dictionary<string, JObject>();
        static readonly List<JObject> StoredGoods = new List<JObject>();
        static readonly Random Rnd = new Random();
        static bool _seeded;

        static readonly string[] PayCalls = { "PosPayment", "WeChatPay", "RechargePay", "ProjectRechargePay", "SettleCard", "OtherComplete", "orderCreate",
            "GiftCardComfirm", "MultiplCardComfirm", "ConfirmProject", "PushProject", "autoUseTicketServlet", "comfirmAutoUseTicketServlet" };
        static readonly string[] PayQueries = { "CompletePayment", "QueryOrderState", "WeChatOrderQuery", "QueryShopPay", "queryUnfinishPosOrder", "queryOrderPay",
            "loadRepealPayList", "loadRepealGoods", "GetStorageCardList", "ConfirmStorageGoodsCard", "PrintDeskNo", "receipiPrint", "packageBuyNum", "validRecharge" };
        static readonly string[] Reversals = { "CancelPayment", "ReturnGood", "ReturnGoodDetail", "ReverseShopPay", "WeChatOrderReverse", "comfirmRepealPay",
            "CancelStoreCardRechargeForHedging", "RetreatMultipleCard", "CancelCuopon", "ReturnPickUpGoods", "ReturnStorageCard", "delRefundOrder" };
        static readonly string[] PayKeys = { "kzPaySeq", "paySeq", "payKey", "partnerOrderNum", "fOrderNum", "orderNum", "fThirdOrderNum", "payExtSeq" };

        /// <summary>Card queries: the request field holding the card (code, dark code, member code or phone) and where the card goes in the answer.</summary>
        static readonly Dictionary<string, string[]> CardQueries = new Dictionary<string, string[]>
        {
            { "GetCardInfo", new[] { "cardCode", "rows" } }, { "GetReturnCardInfo", new[] { "cardCode", "rows" } },
            { "ReadStoreCard", new[] { "cardCode", "" } }, { "MemberBusinessGetCardInfo", new[] { "darkCode", "cardInfoBean" } },
            { "MemberBusinessReadCard", new[] { "code", "" } }, { "QueryCardInfo", new[] { "code", "" } },
            { "QueryCusInfoByPhone", new[] { "fPhone", "" } },
            { "ReadStorageCardInfo", new[] { "darkCode", "" } },
            { "GetGiftCardInfo", new[] { "darkCode", "" } }, { "GetMultipleCardInfo", new[] { "darkCode", "" } },
            { "GetMultipleCardPlanList", new[] { "darkCode", "" } }, { "ReadRetreatMultipleCard", new[] { "darkCode", "" } },
            { "QueryStoreCardInfoForHedging", new[] { "darkCode", "" } },
            { "QueryCardByState", new[] { "memberId", "[]" } }, { "QueryMemberTickets", new[] { "cusCode", "rows[]" } },
            { "QueryCardProject", new[] { "cardCode", "[]" } }, { "QueryProjectDetail", new[] { "cardCode", "[]" } },
            { "QueryStoreCardMarketingForHedging", new[] { "darkCode", "rows[]" } },
        };

        /// <summary>Calls over what this cloud keeps no store of: an empty list in the answer's shape, or not found.</summary>
        static readonly string[] EmptyArrays = { "GetOfflineMarketList", "GetSelfDeliveryOrderCardCodeList", "pickOrdersDetail" };
        static readonly string[] EmptyRows = { "GetCoupon" };
        static readonly string[] Reports = { "ShopCheckMoney", "CashCheckAndPrint", "QueryPOSConsumetion", "QueryPOSConsumetionDetail",
            "QueryPOSOrderPay", "QueryKzSalesDetails", "QueryKzSalesJournals", "QueryKzSalesOrder", "QueryKzSalesOrderNew", "goodsSellList", "QueryOrders",
            "QueryOrderContentList", "QueryPayContentList", "QueryPaySubTempList", "Accesscommodityqueryjava", "QueryItemTradeServlet", "SubmitOrCancelOrder" };

        static string[] Setting(string name) => (CloudServer.Settings.TryGetValue(name, out var v) ? v : "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>The cards, mall orders and stored goods that settings SolvaLinCards, SolvaLinMallOrders and SolvaLinStoredGoods give, taken in once.</summary>
        static void Seed()
        {
            if (_seeded) return;
            _seeded = true;
            foreach (var c in Setting("SolvaLinCards").Select(s => s.Split(':')))
                NewCard(c[0], c.ElementAtOrDefault(1), c.ElementAtOrDefault(2), decimal.Parse(c.ElementAtOrDefault(3) ?? "0"), decimal.Parse(c.ElementAtOrDefault(4) ?? "0"));
            foreach (var o in Setting("SolvaLinMallOrders").Select(s => s.Split(':')))
                MallOrders[o[0]] = new JObject { ["extractingCode"] = o[0], ["fOrderNumber"] = o[1], ["fState"] = "0" };
            foreach (var g in Setting("SolvaLinStoredGoods").Select(s => s.Split(':')))
                StoredGoods.Add(new JObject
                {
                    ["card"] = g[0], ["fOrderSubNum"] = "SG" + (StoredGoods.Count + 1), ["fGoodsNum"] = g[1], ["fStorageCount"] = int.Parse(g[2]),
                    ["fGoodsName"] = Setting("SolvaLinGoods").Select(x => x.Split(':')).FirstOrDefault(x => x[0] == g[1])?.ElementAtOrDefault(1)
                });
        }

        static JObject NewCard(string code, string phone, string name, decimal balance, decimal points, string cusCode = null)
        {
            var card = new JObject
            {
                ["cardId"] = (Cards.Count + 1).ToString(), ["cardCode"] = code, ["darkCode"] = code, ["cusCode"] = cusCode ?? "M" + code,
                ["name"] = name ?? "", ["phone"] = phone ?? "", ["balance"] = balance, ["points"] = points, ["state"] = "1", ["pwd"] = "", ["payPwd"] = ""
            };
            Cards[code] = card;
            return card;
        }

        /// <summary>The card whose code, dark code, member code or phone is the value.</summary>
        static JObject Find(string value) => string.IsNullOrEmpty(value) ? null
            : Cards.Values.FirstOrDefault(c => new[] { "cardCode", "darkCode", "cusCode", "phone" }.Any(k => string.Equals((string)c[k], value, StringComparison.OrdinalIgnoreCase)));

        /// <summary>A stored card under the field names the answers use (fMoney in cents, as the card answers carry it).</summary>
        static JObject View(JObject c) => new JObject
        {
            ["cardId"] = c["cardId"], ["fId"] = c["cardId"], ["fMainId"] = c["cardId"], ["cardCode"] = c["cardCode"], ["fCardCode"] = c["cardCode"], ["fCardNum"] = c["cardCode"],
            ["fCode"] = c["cardCode"], ["darkCode"] = c["darkCode"], ["fDarkCode"] = c["darkCode"], ["memberId"] = c["cusCode"], ["cusCode"] = c["cusCode"],
            ["fCusCode"] = c["cusCode"], ["name"] = c["name"], ["fCusName"] = c["name"], ["fName"] = c["name"], ["phone"] = c["phone"], ["myphone"] = c["phone"],
            ["fPhone"] = c["phone"], ["mobileNo"] = c["phone"], ["fCusPhoneLast"] = ((string)c["phone"]).Length >= 4 ? ((string)c["phone"]).Substring(((string)c["phone"]).Length - 4) : (string)c["phone"],
            ["fMoney"] = ((long)((decimal)c["balance"] * 100)).ToString(), ["fCost"] = "0", ["fcardFaceValue"] = "0", ["showMoney"] = ((decimal)c["balance"]).ToString("0.00"), ["balance"] = c["balance"],
            ["integral"] = c["points"].ToString(), ["totalIntegral"] = c["points"].ToString(), ["state"] = c["state"], ["fState"] = c["state"], ["cardType"] = "1", ["fcardType"] = "1", ["fCardType"] = "1"
        };

        /// <summary>A card with the goods stored on it that are left to pick up (PickUpcardList), each offered whole (fCount).</summary>
        static JObject WithStoredGoods(JObject card)
        {
            var view = View(card);
            view["PickUpcardList"] = new JArray(StoredGoods.Where(s => (string)s["card"] == (string)card["cardCode"] && (int)s["fStorageCount"] > 0)
                .Select(s => new JObject(s) { ["fCount"] = s["fStorageCount"], ["fCusCode"] = card["cusCode"] }));
            return view;
        }

        static string Key(JObject req) => PayKeys.Select(k => (string)req[k]).FirstOrDefault(v => !string.IsNullOrEmpty(v));

        [Route("POST", "solvalin/{call}")]
        public static string Call(CloudRequest r)
        {
            var req = JObject.Parse(r.Body);
            var call = r["call"];
            if (call == "PosTongactive") return new JObject(new JProperty("errCode", Tokens.Contains(r["accessToken"]) ? "00" : "01")).ToString();
            var key = (string)(req["keyt"] ?? req["keyT"]);
            if (!string.IsNullOrEmpty(key) && !Setting("SolvaLinKeys").Contains(key))
                throw new UnauthorizedAccessException("401 key not registered");
            lock (Cards)
            {
                Seed();
                return Answer(call, req);
            }
        }

        [Route("POST", "solvalin/wechatScan/{shopId}/{terminalNo}")]
        public static string WeChatScan(CloudRequest r)
        {
            var user = JObject.Parse(r.Body);
            lock (Cards)
            {
                Scans[r["shopId"] + "/" + r["terminalNo"]] = new JObject { ["fOpenId"] = user["fOpenId"], ["fNickname"] = user["fNickname"], ["fHeadimgurl"] = user["fHeadimgurl"] ?? "" };
            }
            return Reply("200", "成功", null);
        }

        static string Answer(string call, JObject req)
        {
            JObject card;
            if (PayCalls.Contains(call))
            {
                var no = Key(req) ?? DateTime.Now.ToString("yyyyMMddHHmmss") + Rnd.Next(1000, 9999);
                var money = new[] { "payFee", "orderPrice", "rechargeMoney", "totalMoney", "money", "accountMoney", "fee" }.Select(k => req[k]).FirstOrDefault(v => v != null && v.Type != JTokenType.Null);
                Payments[no] = new JObject { ["call"] = call, ["money"] = money, ["card"] = req["cardCode"] ?? req["memberId"] ?? req["fCusCode"], ["state"] = "unpaid" };
                return Reply("300", "未支付", new JObject { ["kzPaySeq"] = no, ["paySeq"] = no, ["fOrderNumber"] = no, ["orderNum"] = no });
            }
            if (PayQueries.Contains(call) || Reversals.Contains(call))
            {
                var no = Key(req);
                if (no == null || !Payments.TryGetValue(no, out var pay)) return Reply("404", "支付记录不存在", null);
                if (Reversals.Contains(call) || (call == "CompletePayment" && (string)req["operFlg"] != "1")) return Reply("300", "订单未支付，不能撤销或退款", null);
                return Reply("300", "未支付", new JObject { ["kzPaySeq"] = no, ["paySeq"] = no, ["fOrderNumber"] = no, ["orderNum"] = no, ["state"] = pay["state"] });
            }
            if (CardQueries.TryGetValue(call, out var q))
            {
                card = Find((string)req[q[0]]);
                var list = call == "QueryCardByState" ? Cards.Values.Where(c => c == card || (card != null && (string)c["cusCode"] == (string)card["cusCode"]))
                    .Where(c => string.IsNullOrEmpty((string)req["cardState"]) || (string)req["cardState"] == (string)c["state"]).Select(View)
                    : Enumerable.Empty<JObject>(); // tickets, card projects and marketing: none are kept for a card
                if (card == null) return Reply("404", "会员卡不存在", null);
                if (q[1] == "[]") return Reply("200", "成功", new JArray(list));
                if (q[1] == "rows[]") return Reply("200", "成功", new JObject { ["rows"] = new JArray(list) });
                return Reply("200", "成功", q[1] == "" ? View(card) : new JObject { [q[1]] = View(card) });
            }
            switch (call)
            {
                case "Login":
                case "checkBusinessLogin":
                    if (!Setting("SolvaLinUsers").Contains(req["loginId"] + ":" + req["loginPwd"])) return Reply("500", "用户名或密码错误", null);
                    var user = Setting("SolvaLinUsers").First(u => u == req["loginId"] + ":" + req["loginPwd"]).Split(':')[0];
                    return Reply("200", "成功", new JObject
                    {
                        ["operId"] = user, ["operName"] = user, ["shopName"] = Setting("SolvaLinShopName").FirstOrDefault(),
                        ["userQXMap"] = new JObject(Setting("SolvaLinRights").Select(x => new JProperty(x, "1")))
                    });
                case "UnLogin":
                case "PayLogin":
                    // The register's own sign-in: its key was checked above.
                    return Reply("200", "成功", new JObject());
                case "kzParam":
                    return Reply("200", "成功", new JObject(CloudServer.Settings.Where(s => s.Key.StartsWith("kzParam.")).Select(s => new JProperty(s.Key.Substring(8), s.Value))));
                case "GetWeChatInfo":
                    return Scans.TryGetValue(req["ShopID"] + "/" + req["terminalNo"], out var scan) ? Reply("200", "成功", scan) : Reply("404", "无人扫码", null);
                case "QueryUnionTokenServlet":
                    var token = Guid.NewGuid().ToString("N");
                    Tokens.Add(token);
                    return Reply("200", "成功", new JObject { ["accessToken"] = token });
                case "QureyShopUsers":
                    return Reply("200", "成功", new JObject { ["rows"] = new JArray(Setting("SolvaLinUsers").Select(u => u.Split(':')[0])
                        .Select(u => new JObject { ["fUserCode"] = u, ["fUserName"] = u, ["DisplayName"] = u, ["fUserShopRel"] = req["shopId"] })) });
                case "QueryProjectList":
                case "QueryProjectInfo":
                case "ReadProject":
                case "QueryItemList":
                    var filter = (string)(req["projectId"] ?? req["projectName"] ?? req["fItemId"]);
                    return Reply("200", "成功", new JArray(Setting("SolvaLinProjects").Select(p => p.Split(':'))
                        .Where(p => string.IsNullOrEmpty(filter) || p[0] == filter || p.ElementAtOrDefault(1) == filter)
                        .Select(p => new JObject { ["fId"] = p[0], ["fProjectName"] = p.ElementAtOrDefault(1), ["fName"] = p.ElementAtOrDefault(1), ["fPrice"] = p.ElementAtOrDefault(2), ["showFPrice"] = p.ElementAtOrDefault(2), ["fTotalNum"] = "0" })));
                case "QuerySelfDeliveryOrderInfoByExtractingCode":
                case "DelSelfDeliveryOrderInfo":
                    if (!MallOrders.TryGetValue((string)req["extractingCode"] ?? "", out var order)) return Reply("404", "提货码不存在", null);
                    if (call == "DelSelfDeliveryOrderInfo")
                    {
                        if ((string)order["fState"] == "1") return Reply("300", "该订单已提货", null);
                        order["fState"] = "1";
                    }
                    return Reply("200", "成功", order);
                case "MallSelfDeliveryOrderRevokeServlet":
                    order = MallOrders.Values.FirstOrDefault(o => (string)o["fOrderNumber"] == (string)req["kzPaySeq"]);
                    if (order == null) return Reply("404", "订单不存在", null);
                    if ((string)order["fState"] != "1") return Reply("300", "该订单未提货，不能撤销", null);
                    order["fState"] = "0";
                    return Reply("200", "成功", new JObject { ["orderNum"] = order["fOrderNumber"] });
                case "GetPickUpstorageCardInfo":
                    if ((card = Find((string)req["cusCardCode"])) == null) return Reply("404", "会员卡不存在", null);
                    return Reply("200", "成功", WithStoredGoods(card));
                case "PickUpGoods":
                    var picks = (req["cardList"] as JArray ?? new JArray()).Select(p => new { Line = StoredGoods.FirstOrDefault(s => (string)s["fOrderSubNum"] == (string)p["fOrderSubNum"]), Count = (int?)p["fCount"] ?? 0 }).ToList();
                    if (picks.Count == 0 || picks.Any(p => p.Line == null || p.Count <= 0 || p.Count > (int)p.Line["fStorageCount"])) return Reply("300", "寄存商品不足，不能取货", null);
                    foreach (var p in picks) p.Line["fStorageCount"] = (int)p.Line["fStorageCount"] - p.Count;
                    return Reply("200", "成功", WithStoredGoods(Find((string)picks[0].Line["card"])));
                case "IsTelExist":
                    return Reply("200", "成功", new JObject { ["rows"] = Find((string)req["phone"]) != null ? "1" : "0" });
                case "AddMember":
                    var phone = (string)(req["myphone"] ?? req["phone"] ?? req["fPhone"]);
                    if (string.IsNullOrEmpty(phone)) return Reply("500", "手机号不能为空", null);
                    if (Find(phone) != null) return Reply("500", "该手机号已注册", null);
                    card = NewCard((string)req["cardCode"] ?? "C" + (Cards.Count + 1).ToString("D6"), phone, (string)(req["fCusName"] ?? req["name"]), 0, 0);
                    return Reply("200", "成功", View(card));
                case "MemberBusinessBindCard":
                case "MemberBindInvinceableCard":
                    card = Find((string)req["fcusCode"]);
                    if (card == null) return Reply("404", "会员不存在", null);
                    if (Cards.ContainsKey((string)req["fCardCode"] ?? "")) return Reply("500", "该卡已绑定", null);
                    return Reply("200", "成功", View(NewCard((string)req["fCardCode"], (string)card["phone"], (string)card["name"], 0, 0, (string)card["cusCode"])));
                case "RechargeComfirm":
                    if ((card = Find((string)req["cardCode"])) == null) return Reply("404", "会员卡不存在", null);
                    if ((string)card["state"] != "1") return Reply("500", "卡状态不可充值", null);
                    var before = (decimal)card["balance"];
                    var added = (req["payWayList"] as JArray ?? new JArray()).Sum(p => decimal.TryParse((string)p["money"], out var m) ? m : 0);
                    card["balance"] = before + added;
                    foreach (var p in req["payWayList"] as JArray ?? new JArray())
                        Counter.Add(new JObject { ["kind"] = "recharge", ["operId"] = req["operId"], ["day"] = DateTime.Now.ToString("yyyyMMdd"), ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["payMode"] = p["payMode"], ["money"] = decimal.TryParse((string)p["money"], out var pm) ? pm : 0 });
                    return Reply("200", "成功", new JObject
                    {
                        ["cardId"] = card["cardId"], ["cusCode"] = card["cusCode"], ["operId"] = req["operId"], ["rechargeTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        ["moneyBefore"] = before.ToString("0.00"), ["rechargeMoney"] = added.ToString("0.00"), ["payMoney"] = added.ToString("0.00"), ["moneyAfter"] = ((decimal)card["balance"]).ToString("0.00")
                    });
                case "ChangeLoginPsw":
                    if ((card = Find((string)req["cusCode"])) == null) return Reply("404", "会员不存在", null);
                    if (!Verified.Remove((string)card["phone"])) return Reply("500", "请先验证手机号", null);
                    card["pwd"] = req["pwd"];
                    return Reply("200", "成功", new JObject { ["fCusCode"] = card["cusCode"] });
                case "ChangePayPsw":
                case "queryPayPassword":
                    if ((card = Find((string)(req["cusCode"] ?? req["fCusCode"]))) == null) return Reply("404", "会员不存在", null);
                    if ((string)card["payPwd"] != ((string)(req["oldPwd"] ?? req["oldfPassword"]) ?? "")) return Reply("500", "原密码错误", null);
                    card["payPwd"] = req["newPwd"] ?? req["fNewPassword"];
                    return Reply("200", "成功", new JObject { ["fCusCode"] = card["cusCode"] });
                case "ChangePhone":
                    if ((card = Find((string)req["cusCode"])) == null) return Reply("404", "会员不存在", null);
                    if (Find((string)req["phone"]) != null) return Reply("500", "该手机号已注册", null);
                    foreach (var c in Cards.Values.Where(c => (string)c["cusCode"] == (string)card["cusCode"])) c["phone"] = req["phone"];
                    return Reply("200", "成功", new JObject { ["fCusCode"] = card["cusCode"] });
                case "FrozenAndLossCard":
                    if ((card = Find((string)(req["cardCode"] ?? req["darkCode"]))) == null) return Reply("404", "会员卡不存在", null);
                    if ((string)card["state"] == "0") return Reply("500", "该卡已退卡", null);
                    card["state"] = req["cardState"];
                    return Reply("200", "成功", View(card));
                case "RepairChangeCard":
                    if ((card = Find((string)req["oldCardCode"])) == null) return Reply("404", "会员卡不存在", null);
                    if (Find((string)req["newDarkCode"]) != null) return Reply("500", "新卡已在使用", null);
                    var repaired = NewCard((string)req["newDarkCode"], (string)card["phone"], (string)card["name"], (decimal)card["balance"], (decimal)card["points"], (string)card["cusCode"]);
                    card["state"] = "0";
                    card["balance"] = 0m;
                    return Reply("200", "成功", View(repaired));
                case "ReturnCard":
                    if ((card = Find((string)req["fCardCode"])) == null) return Reply("404", "会员卡不存在", null);
                    if ((string)card["state"] == "0") return Reply("500", "该卡已退卡", null);
                    Counter.Add(new JObject { ["kind"] = "retreat", ["operId"] = req["operId"], ["day"] = DateTime.Now.ToString("yyyyMMdd"), ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["payMode"] = "退卡", ["money"] = card["balance"] });
                    card["state"] = "0";
                    card["balance"] = 0m;
                    return Reply("200", "成功", View(card));
                case "SendValidate":
                    var to = (string)req["myphone"];
                    if (string.IsNullOrEmpty(to)) return Reply("500", "手机号不能为空", null);
                    SentCodes[to] = Rnd.Next(100000, 999999).ToString();
                    Console.WriteLine("SMS to " + to + ": " + SentCodes[to]);
                    return Reply("200", "成功", null);
                case "MemberBusinessPswCheck":
                    if (!SentCodes.TryGetValue((string)req["myphone"] ?? "", out var sent) || sent != (string)req["validateCode"]) return Reply("500", "验证码错误", null);
                    Verified.Add((string)req["myphone"]);
                    return Reply("200", "成功", Find((string)req["myphone"]) is JObject m ? View(m) : null);
            }
            if (call == "SalesCashCheck") return SalesCashCheck(req);
            if (call == "QueryPOSConsumetionDetail") return Goods(req);
            if (call == "QueryKzSalesDetails" && (string)req["queryType"] == "initGoodsInfo") return Tickets(req);
            if (call == "QueryPayContentList")
            {
                // The sub-payments taken for a payment: none while it is unpaid.
                if (!new[] { (string)req["fPayNum"], Key(req) }.Any(n => !string.IsNullOrEmpty(n) && Payments.ContainsKey(n))) return Reply("404", "支付记录不存在", null);
                return Reply("200", "成功", new JObject { ["totalNum"] = 0, ["rows"] = new JArray() });
            }
            if (Reports.Contains(call))
            {
                // Takings of the shift: only paid payments count, and every payment here is unpaid.
                return Reply("200", "成功", new JObject { ["totalNum"] = Payments.Values.Count(p => (string)p["state"] == "paid"), ["rows"] = new JArray() });
            }
            if (EmptyArrays.Contains(call)) return Reply("200", "成功", new JArray());
            if (EmptyRows.Contains(call)) return Reply("200", "成功", new JObject { ["rows"] = new JArray() });
            return Reply("404", "无此记录", null);
        }

        /// <summary>The operator's shift of the day (time yyyyMMdd): the counter's top-ups by pay mode and its card returns;
        /// sales, gift cards and projects go through payments, which are never paid here, so those sections are empty.</summary>
        static string SalesCashCheck(JObject req)
        {
            var shift = Counter.Where(c => (string)c["operId"] == (string)req["operId"] && (string)c["day"] == (string)req["time"]).ToList();
            var recharges = shift.Where(c => (string)c["kind"] == "recharge").ToList();
            var retreats = shift.Where(c => (string)c["kind"] == "retreat").ToList();
            JObject Section(List<JObject> rows) => new JObject
            {
                ["paymodeList"] = new JArray(rows.GroupBy(c => (string)c["payMode"]).Select(g => new JObject { ["payType"] = g.Key, ["payCount"] = g.Count().ToString(), ["payMoney"] = g.Sum(c => (decimal)c["money"]).ToString("0.00") })),
                ["incomeCount"] = rows.Count.ToString(), ["incomeMoney"] = rows.Sum(c => (decimal)c["money"]).ToString("0.00"), ["expenditureCount"] = "0", ["expenditureMoney"] = "0.00"
            };
            var none = new List<JObject>();
            return Reply("200", "成功", new JObject
            {
                ["operName"] = req["operId"], ["shopName"] = Setting("SolvaLinShopName").FirstOrDefault(), ["startTime"] = shift.Count > 0 ? (string)shift[0]["time"] : "", ["endTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["rechargeMoneyCount"] = recharges.Count.ToString(), ["consumeGiftCount"] = "0", ["consumeSuperCardCount"] = "0", ["consumeGoodsCount"] = "0", ["itemRechargeCount"] = "0", ["itemConsumeCount"] = "0",
                ["rechargeMoneyResult"] = Section(recharges), ["consumeGoodsResult"] = Section(none), ["consumeGiftResult"] = Section(none), ["consumeSuperCardResult"] = Section(none),
                ["itemRechargeResult"] = Section(none), ["itemConsumeResult"] = Section(none), ["costResult"] = new JObject { ["paymodeList"] = new JArray() },
                ["retreatCardResult"] = new JObject { ["retreatCardCount"] = retreats.Count.ToString(), ["retreatCardMoney"] = retreats.Sum(c => (decimal)c["money"]).ToString("0.00") },
                ["income"] = (recharges.Sum(c => (decimal)c["money"]) - retreats.Sum(c => (decimal)c["money"])).ToString("0.00")
            });
        }

        /// <summary>The shop's goods (setting SolvaLinGoods) or brands (SolvaLinBrands, flag 1) that match the query, ten a page.</summary>
        static string Goods(JObject req)
        {
            bool Match(string value, string filter) => string.IsNullOrEmpty(filter) || (value ?? "").Contains(filter);
            var page = Math.Max(1, (int?)req["pageNum"] ?? 1);
            if ((string)req["flag"] == "1")
            {
                var brands = Setting("SolvaLinBrands").Select(b => b.Split(':')).Where(b => Match(b[0], (string)req["fBrandNum"])).ToList();
                return Reply("200", "成功", new JObject
                {
                    ["totalNum"] = brands.Count,
                    ["goodsBrandArrayList"] = new JArray(brands.Skip((page - 1) * 10).Take(10).Select(b => new JObject { ["fBrandNum"] = b[0], ["fBrandName"] = b.ElementAtOrDefault(1), ["fBrandEname"] = b.ElementAtOrDefault(2) }))
                });
            }
            var goods = Setting("SolvaLinGoods").Select(g => g.Split(':')).ToList();
            var found = goods.Where(g => Match(g.ElementAtOrDefault(1), (string)req["fGoodsName"]) && Match(g[0], (string)req["fGoodsNum"])
                && Match(g.ElementAtOrDefault(3), (string)req["fBrandNum"]) && Match(g.ElementAtOrDefault(2), (string)req["fGoodsTypeNum"])).ToList();
            return Reply("200", "成功", new JObject
            {
                ["totalNum"] = found.Count,
                ["goodsArrayList"] = new JArray(found.Skip((page - 1) * 10).Take(10).Select(g => new JObject
                {
                    ["fGoodsNum"] = g[0], ["fGoodsName"] = g.ElementAtOrDefault(1), ["fGoodsTypeNum"] = g.ElementAtOrDefault(2), ["fBrandNum"] = g.ElementAtOrDefault(3),
                    ["fSalePrice"] = decimal.Parse(g.ElementAtOrDefault(4) ?? "0") * 100, ["fVipPrice"] = decimal.Parse(g.ElementAtOrDefault(4) ?? "0") * 100
                })),
                ["goodsTypeArrayList"] = new JArray(goods.Select(g => g.ElementAtOrDefault(2)).Where(t => !string.IsNullOrEmpty(t)).Distinct()
                    .Select(t => new JObject { ["fGoodsTypeNum"] = t, ["fGoodsTypeName"] = t, ["fParentNum"] = "" }))
            });
        }

        /// <summary>The shop's vouchers (setting SolvaLinTickets) whose name and kind match, ten a page.</summary>
        static string Tickets(JObject req)
        {
            var page = Math.Max(1, (int?)req["pageNum"] ?? 1);
            var found = Setting("SolvaLinTickets").Select(t => t.Split(':'))
                .Where(t => string.IsNullOrEmpty((string)req["fGoodsNum"]) || t.ElementAtOrDefault(1).Contains((string)req["fGoodsNum"]))
                .Where(t => string.IsNullOrEmpty((string)req["fGoodsType"]) || t.ElementAtOrDefault(3) == (string)req["fGoodsType"]).ToList();
            return Reply("200", "成功", new JObject
            {
                ["totalNum"] = found.Count.ToString(),
                ["initGoodsInfo"] = new JArray(found.Skip((page - 1) * 10).Take(10).Select(t => new JObject
                {
                    ["goodsCategroyId"] = t[0], ["goodsCategroyName"] = t.ElementAtOrDefault(1), ["fFee"] = long.Parse(t.ElementAtOrDefault(2) ?? "0"), ["fType"] = t.ElementAtOrDefault(3)
                }))
            });
        }

        static string Reply(string code, string msg, JToken payload)
        {
            var reply = new JObject(new JProperty("resultCode", code), new JProperty("logicCode", code == "200" ? "0" : "1"), new JProperty("resultMsg", msg));
            if (payload != null) reply["basePlatformResponseData"] = new JObject(new JProperty("baseMapResponse", payload));
            return reply.ToString();
        }
    }
}
