/*
 * Builds request URLs: registration, activation, QR code and order queries go to one server, and
 * member login and a test call go to a second portal. The constructor sets both base addresses
 * from built-in defaults. The ServerURL and ApiUrl app settings replace those defaults when they
 * are non-empty. Each method only appends a path and query string to a base; nothing is sent from
 * this class.
 */
using System;
using System.Configuration;

namespace Assistant.Garlario.Core
{
    public class ScanBarcodeManage
    {
        public ScanBarcodeManage()
        {
            //加载本地的serverName
            this.ServerURL = "http://order.example";
            // ServerURL is used exactly as configured, and the paths added later begin with "/".
            var serverUrl = System.Configuration.ConfigurationManager.AppSettings["ServerURL"];
            if (!string.IsNullOrEmpty(serverUrl)) this.ServerURL = serverUrl;
            this.ServerURL_MircoScanPortal = "http://portal.example/";
            var apiUrl = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"];
            if(!string.IsNullOrEmpty(apiUrl))
            {
                // Only a configured ApiUrl is given a trailing "/"; the built-in default already
                // ends in one.
                if (!apiUrl.EndsWith("/")) apiUrl = apiUrl + "/";
                this.ServerURL_MircoScanPortal = apiUrl;
            }
        }

        public string ServerURL { get; set; }
        
        public string ServerURL_MircoScanPortal { get; set; }

        public string GetViladCodeURL(string tel)
        {
            // tel is placed in the query as given, without going through Enc.
            string url = ServerURL + string.Format("/OperAtion/L?operation=sendsms&phoneno={0}", tel);
            return url;
        }

        public string GetRegURL(string tel, string username, string pwd, string dogno,string branchno,string branchname)
        {
            // Every value goes through Enc, so a password "a&b" is sent as "a%26b" and cannot
            // split into another query parameter.
            string url = ServerURL + string.Format("/OperAtion/L?operation=reg&phoneno={0}&username={1}&password={2}&dogno={3}&branchno={4}&branchname={5}", Enc(tel), Enc(username), Enc(pwd), Enc(dogno), Enc(branchno), Enc(branchname));
            return url;
        }

        private static string Enc(string value)
        {
            // Null becomes an empty value rather than the text "null"; EscapeDataString
            // percent-encodes all but unreserved characters, e.g. a space becomes "%20".
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        public string GetQueryUserURL(string tel, string shopid)
        {
            // The shop id travels in the parameter named email, and neither value is escaped.
            string url = ServerURL + string.Format("/OperAtion/L?operation=queryuser&phoneno={0}&email={1}", tel, shopid);
            return url;
        }

        public string GetActiveURL(string shopid, string branchno, string actucode, string PhoneNo, string Pwd)
        {
            // actucode goes out as security and shopid as lshopid, and all five values are
            // escaped.
            string url = ServerURL + string.Format("/OperAtion/L?operation=active&lshopid={0}&branchno={1}&security={2}&phoneno={3}&pwd={4}", Enc(shopid), Enc(branchno), Enc(actucode), Enc(PhoneNo), Enc(Pwd));
            return url;
        }

        public string ClearActiveCode(string shopid)
        {
            // Only builds the reset URL; the caller must send the request.
            string url = ServerURL + string.Format("/OperAtion/L?operation=reset&lshopid={0}", shopid);
            return url;
        }

        public string GetBarCodeURL(string shopid)
        {
            // The shop id travels as phoneno; FrmBarCode requests this URL and decodes Base64
            // image data from the reply.
            string url = ServerURL + string.Format("/OperAtion/L?operation=qrcode&phoneno={0}", shopid);
            return url;
        }

        /// <summary>
        /// 获取提交订单地址信息
        /// </summary>
        /// <returns></returns>
        public string GetPostURL()
        {
            // With no arguments string.Format returns the path unchanged; the caller supplies the
            // posted body.
            string url = ServerURL + string.Format("/OperAtion/L");
            return url;
        }
        /// <summary>
        ///自主点餐对接调度看板系统提供用来接收扫码订单数据地址（老版本查询已经作废，不推荐使用）
        /// </summary>
        /// <returns></returns>
        public string GetOrderMasterURL(string tel,string shopid)
        {
            string url = ServerURL + string.Format("/OperAtion/L?operation=querymasterorder&phoneno={0}&email={1}",tel,shopid);
            return url;
        }
        /// <summary>
        ///自主点餐对接调度看板系统提供用来接收扫码订单详细数据地址（老版本查询已经作废，不推荐使用）
        /// </summary>
        /// <returns></returns>
        public string GetOrderDetailURL(string tel, string shopid)
        {
            string url = ServerURL + string.Format("/OperAtion/L?operation=querydetailorder&phoneno={0}&email={1}",tel,shopid);
            return url;
        }

        /// <summary>
        /// 获取登录siss系统会员账户
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public string GetEvmetorMemberURL(string phone, string pwd)
        {
            // Uses the portal base, not ServerURL; phone and password are escaped.
            string url = ServerURL_MircoScanPortal + string.Format("/api/Account/Login?Phone={0}&Pwd={1}", Enc(phone), Enc(pwd));
            return url;
        }
        /// <summary>
        /// 测试
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetTestMQURL(string str)
        {
            // str is inserted without escaping.
            string url = ServerURL_MircoScanPortal + string.Format("/api/Member/TestMQ?str={0}", str);
            return url;
        }
    }
}
