// Stand-in for the ordering site's operation API ({ServerURL}/OperAtion/L?operation=...): sendsms "sends" a six-digit
// verification code to a mobile number (kept in SentCodes) and answers it as ErrorInfo with ErrorNo 0; a number that is
// not 11 digits answers ErrorNo 1. The other operations are ScanOrderApi's.
using System;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace CloudStandIn
{
    public static class OperationApi
    {
        public static readonly ConcurrentDictionary<string, string> SentCodes = new ConcurrentDictionary<string, string>();
        static readonly Random Rnd = new Random();

        [Route("*", "OperAtion/L")]
        public static string L(CloudRequest r)
        {
            if (r["operation"] != "sendsms") return ScanOrderApi.Operation(r);
            var phone = r["phoneno"] ?? "";
            if (!Regex.IsMatch(phone, "^1\\d{10}$")) return JsonConvert.SerializeObject(new { ErrorNo = "1", ErrorInfo = "手机号错误" });
            string code;
            lock (Rnd) code = Rnd.Next(100000, 1000000).ToString();
            SentCodes[phone] = code;
            Console.WriteLine($"sms to {phone}: {code}");
            return JsonConvert.SerializeObject(new { ErrorNo = "0", ErrorInfo = code });
        }
    }
}
