// Stand-in for the member, card and payment cloud that SolvaLin's JavaService calls: POST {ServerUrl}{call} with the
// request model as JSON. A key sent must be registered (setting SolvaLinKeys, comma list; otherwise 401), sign-in checks
// SolvaLinUsers (id:password list) and grants the rights in SolvaLinRights; payments answer unpaid; list queries
// answer an empty list; every other call answers success with the request's own fields, plus settings "{call}.{field}";
// QueryUnionTokenServlet issues a POS-Tong token that PosTongactive then accepts.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public static class SolvaLinApi
    {
        static readonly string[] Payments = { "PosPayment", "WeChatPay", "RechargePay", "ProjectRechargePay", "SettleCard", "CompletePayment", "OtherComplete" };
        static readonly string[] Lists = { "GetOfflineMarketList", "ReadProject", "QueryProjectList", "QueryProjectInfo", "GetSelfDeliveryOrderCardCodeList",
            "pickOrdersDetail", "comfirmAutoUseTicketServlet", "QueryCardByState", "QueryCardProject", "QueryProjectDetail" };

        static readonly System.Collections.Generic.HashSet<string> Tokens = new System.Collections.Generic.HashSet<string>();

        static string[] Setting(string name) => (CloudServer.Settings.TryGetValue(name, out var v) ? v : "").Split(',');

        [Route("POST", "solvalin/{call}")]
        public static string Call(CloudRequest r)
        {
            var req = JObject.Parse(r.Body);
            var call = r["call"];
            if (call == "PosTongactive") return new JObject(new JProperty("errCode", Tokens.Contains(r["accessToken"]) ? "00" : "01")).ToString();
            var key = (string)(req["keyt"] ?? req["keyT"]);
            if (!string.IsNullOrEmpty(key) && !Setting("SolvaLinKeys").Contains(key))
                throw new UnauthorizedAccessException("401 key not registered");
            if (Payments.Contains(call)) return Reply("300", "未支付", new JObject());
            if (Lists.Contains(call)) return Reply("200", "成功", new JArray());
            var payload = new JObject(req.Properties().Where(p => p.Name != "keyt" && p.Value is JValue));
            foreach (var s in CloudServer.Settings.Where(s => s.Key.StartsWith(call + ".")))
                payload[s.Key.Substring(call.Length + 1)] = s.Value;
            if (call == "Login")
            {
                if (!Setting("SolvaLinUsers").Contains(req["loginId"] + ":" + req["loginPwd"])) return Reply("500", "用户名或密码错误", new JObject());
                payload["operId"] = payload["operName"] = req["loginId"];
                payload["userQXMap"] = new JObject(Setting("SolvaLinRights").Where(x => x != "").Select(x => new JProperty(x, "1")));
            }
            if (call == "QueryUnionTokenServlet") lock (Tokens) Tokens.Add((string)(payload["accessToken"] = Guid.NewGuid().ToString("N")));
            return Reply("200", "成功", payload);
        }

        static string Reply(string code, string msg, JToken payload) => new JObject(
            new JProperty("resultCode", code), new JProperty("logicCode", code == "200" ? "0" : "1"), new JProperty("resultMsg", msg),
            new JProperty("basePlatformResponseData", new JObject(new JProperty("baseMapResponse", payload)))).ToString();
    }
}
