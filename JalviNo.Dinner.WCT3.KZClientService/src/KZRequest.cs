/*
 * Sends a JSON string by HTTP POST to a given URL and deserializes the reply into the caller's
 * type, retrying on failure. Post sets a budget of three attempts and passes it to PostRetry.
 * PostRetry signs each request with headers built from a shop code, a timestamp and an MD5 digest,
 * then calls itself while that counter stays positive. The shop code comes from
 * ClientContext.Current; when it is empty, it is loaded from ConfigMgr and stored back into the
 * context.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.WCT3.KZClientMiddleWare.Config;

namespace JalviNo.Dinner.WCT3.KZClientService
{
    public class KZRequest
    {
        public string _KZNo;

        public KZRequest()
        {
        }

        private static KZRequest instance;

        /// <summary>
        /// Creates the shared instance on first access and returns that same object on every later
        /// access.
        /// </summary>
        public static KZRequest Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KZRequest();
                }
                return instance;
            }
        }

        public T Post<T>(string apiurl, string json) where T : class
        {
            int retryTimes = 3;
            // The counter is passed by ref, so every recursive call decrements the same variable.
            // On repeated failures it goes 3 to 2 (retry), 2 to 1 (retry), then 1 to 0 (return
            // default), giving at most three attempts.
            return PostRetry<T>(apiurl, json, ref retryTimes);
        }


        public T PostRetry<T>(string apiurl, string json, ref int retryTimes) where T : class
        {
            string result = string.Empty;
            try
            {
                var request = new HttpClient() { Timeout = TimeSpan.FromMinutes(3) };
                var content = new StringContent(json);

                // The same timestamp string is sent as a header and hashed into secretSign, so
                // both values match.
                var timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                var shopUniqueId = "";
                
                if (!string.IsNullOrEmpty(ClientContext.Current.KzShopCode) && ClientContext.Current.KzShopCode != "")
                {
                    shopUniqueId = ClientContext.Current.KzShopCode;
                }
                else
                {
                    var thirdConfig = ConfigMgr.GetThirdConfig();

                    if (thirdConfig != null)
                    {
                        shopUniqueId = thirdConfig.KZNo;
                        ClientContext.Current.KzShopCode = thirdConfig.KZNo;
                    }
                }
                string secretKey = "YOUR_SECRET_KEY";

                string appKey = "YOUR_APP_KEY";
                MD5 md5CSP = new MD5CryptoServiceProvider();
                // The digest covers appKey, secretKey and timestamp concatenated in that order,
                // encoded with Encoding.Default.
                byte[] value = md5CSP.ComputeHash(Encoding.Default.GetBytes(appKey + secretKey + timestamp));
                // BitConverter yields dash-separated hex pairs. Removing the dashes and
                // lowercasing gives a 32-character hex string.
                string secretSign = BitConverter.ToString(value).Replace("-", "").ToLower();
                content.Headers.ContentType = new MediaTypeHeaderValue("text/plain");
                content.Headers.ContentType.CharSet = "utf-8";
                content.Headers.Add("shopUniqueId", shopUniqueId);
                content.Headers.Add("timestamp", timestamp);
                content.Headers.Add("resource", "A1");
                content.Headers.Add("appkey", appKey);
                content.Headers.Add("secretSign", secretSign);
                var response = request.PostAsync(apiurl, content).Result;

                // Only status 200 counts as success. Any other status, including other 2xx codes,
                // is logged and retried.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    result = response.Content.ReadAsStringAsync().Result;
                    var actualResult = default(T);
                    actualResult = JsonConvert.DeserializeObject<T>(result);

                    // A body that deserializes to null is logged and returned as is, without a
                    // retry.
                    if (actualResult == null)
                    {
                        ClientLogger.Info("数据请求返回出现异常 :url: " + apiurl + "\r\n 返回：" + result);
                    }

                    return actualResult;
                }
                else
                {
                    ClientLogger.Info("数据请求失败:url: " + apiurl + "\r\n 返回：" + JsonConvert.SerializeObject(response));
                    retryTimes--;
                    if (retryTimes > 0)
                    {
                        ClientLogger.Info("开始重试:" + retryTimes);
                        return PostRetry<T>(apiurl, json, ref retryTimes);
                    }
                    return default(T);
                }

            }
            catch (Exception ex)
            {
                // result holds the response body only if the exception came after it was read,
                // such as during deserialization. Otherwise it is empty.
                ClientLogger.Info("数据发送失败：" + ex.Message + "\r\n" + result + "\r\n" + apiurl);
                ClientLogger.Error("数据发送失败:" + apiurl, ex);
                // Exceptions and bad status codes draw on the same counter, so any mix of them
                // still stops after three attempts.
                retryTimes--;
                if (retryTimes > 0)
                {
                    ClientLogger.Info("开始重试:" + retryTimes);
                    return PostRetry<T>(apiurl, json, ref retryTimes);
                }

                return default(T);
            }
        }

    }
}
