/*
 * Builds request URLs from the client's configured API root and calls the server synchronously. A
 * lazily created singleton normalizes the root once and copies it to JalviNoEnv.Wct_Url. Login and
 * online checks go through GetRequest as plain GETs, while the token check passes a relative path
 * to Utils.Get.
 */
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using System;
using System.Text;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;

namespace JalviNo.Dinner.WCT3.KZClientService
{
    public class APIUtil
    {

        private string apiRoot;
        private static APIUtil instance;

        private APIUtil()
        {
            apiRoot = JalviNo.Dinner.WCT3.KZClientMiddleWare.ClientContext.Current.APIUrl;
            if (!string.IsNullOrEmpty(apiRoot) && !apiRoot.EndsWith("/"))
                apiRoot = apiRoot + "/";//如果不是最后一个字符为/，添加一个/
            JalviNo.Dinner.WCT3.KZClientMiddleWare.JalviNoEnv.Wct_Url = apiRoot;
        }

        public static APIUtil Instance
        {
            get
            {
                if (instance == null)
                    instance = new APIUtil();
                return instance;
            }

        }

        public bool CheckServerOnline()
        {
            // With no API root configured, the server is reported online and no request is made.
            if (string.IsNullOrEmpty(apiRoot))
                return true;
            string url = apiRoot + "api/Online/Check";
            var res = GetRequest(url);
            // The server must answer with the JSON string "1", quotes included. A failed request
            // gives null, which yields false.
            if (res == "\"1\"")
                return true;

            return false;
        }

        public APIResult<EvmetorMember> UserLogin(string userid, string password)
        {
            // Each value is escaped so that characters like / or ? stay inside their own path
            // segment; a null value becomes an empty segment.
            var url = this.apiRoot + string.Format("api/account/login/{0}/{1}",
                Uri.EscapeDataString(userid ?? string.Empty),
                Uri.EscapeDataString(password ?? string.Empty));
            var jsonResult = GetRequest(url);
            return APIResult<EvmetorMember>.Parse(jsonResult);
        }
        public bool CheckToken()
        {
            APIResult res = KZClientMiddleWare.Utility.Utils.Get<APIResult>("api/account/check", true);
            if (res != null && res.State)
                return true;
            return false;

        }

        /// <summary>
        /// Any exception from the download is swallowed, so callers see null for every failure.
        /// </summary>
        string GetRequest(string url)
        {
            string jsonResult = null;
            try
            {
                using (System.Net.WebClient clinet = new System.Net.WebClient())
                {
                    clinet.Encoding = System.Text.Encoding.UTF8;
                    jsonResult = clinet.DownloadString(url);
                }
                return jsonResult;
            }
            catch (Exception)
            {
            }
            return null;
        }

    }
}
