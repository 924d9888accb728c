using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace JalviNo.Dinner.WCT3.KZClientMiddleWare.Utility
{
    /// <summary>JSON over HTTP. Both answer default(T) when the request fails.</summary>
    public static class Utils
    {
        /// <summary>GETs url (relative to JalviNoEnv.Wct_Url when onApiRoot) and reads T from the JSON answer.</summary>
        public static T Get<T>(string url, bool onApiRoot)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    return JsonConvert.DeserializeObject<T>(client.DownloadString(onApiRoot ? JalviNoEnv.Wct_Url + url : url));
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>POSTs the JSON data to url and reads T from the JSON answer.</summary>
        public static T Post<T>(string url, string data)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    return JsonConvert.DeserializeObject<T>(client.UploadString(url, data));
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
