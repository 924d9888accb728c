/*
 * Builds request URLs for the scan-order server without sending anything. The constructor picks a
 * base address once. Every method then appends the path "/OperAtion/L" to ServerURL, and all of
 * them except GetPostURL add an operation query value plus its parameters. ServerURL is settable,
 * so a change affects every URL built after it. Only GetRegURL and GetActiveURL escape their
 * values; the other methods insert theirs as given.
 */
using System;
using Assistant.Kernel;

namespace Assistant.ScanOrderHelper
{
    public class ScanBarcodeManage
    {
        #region 服务器连接
        public ScanBarcodeManage()
        {
            // The base address is chosen in two steps. The test flag picks one of two built-in
            // addresses, and then the ScanOrderServerURL setting can replace either.
            if (GlobalEnvironment.Current.IsSMTest)
            {
                ServerURL = "http://smtest.example";
            }
            else
            {
                ServerURL = "http://ordering.example";
            }
            string url = SqlEnvironment.GetSetting("ScanOrderServerURL");
            // Only an exactly empty string keeps the built-in address. Any other value, even
            // whitespace, replaces it.
            if (url != "")
            {
                ServerURL = url;
            }
        }
        /// <summary>
        /// 服务器
        /// </summary>
        public string ServerURL { get; set; }

        /// <summary>
        /// 获取验证码URL
        /// </summary>
        /// <param name="tel">phone客户端的手机号</param>
        /// <returns></returns>
        public string GetViladCodeURL(string tel)
        {
            // tel is inserted unescaped, so the caller must pass a value that is already URL-safe.
            return ServerURL + string.Format("/OperAtion/L?operation=sendsms&phoneno={0}", tel);
        }

        /// <summary>
        /// 注册账户URL
        /// </summary>
        /// <param name="tel">phone客户端的手机号</param>
        /// <param name="username">客户端输入的姓名</param>
        /// <param name="pwd">客户端中输入的密码</param>
        /// <param name="dogno">服务器端需要的设备码，据说是目前与机器码重复，但在未来统一化概念</param>
        /// <param name="branchno">机构号</param>
        /// <param name="branchname">机构名称</param>
        /// <returns></returns>
        public string GetRegURL(string tel, string username, string pwd, string dogno, string branchno, string branchname)
        {
            // Every value passes through Enc, so an '&', '=' or space in a name or password cannot
            // split the query. For example, the username "A B" is sent as "A%20B".
            return ServerURL + string.Format("/OperAtion/L?operation=reg&phoneno={0}&username={1}&password={2}&dogno={3}&branchno={4}&branchname={5}", Enc(tel), Enc(username), Enc(pwd), Enc(dogno), Enc(branchno), Enc(branchname));
        }

        /// <summary>
        /// Maps null to an empty parameter instead of letting Uri.EscapeDataString throw, and
        /// percent-encodes everything else.
        /// </summary>
        private static string Enc(string s)
        {
            return s == null ? string.Empty : Uri.EscapeDataString(s);
        }

        /// <summary>
        /// 获取唯一门店键
        /// </summary>
        /// <param name="tel">用户输入手机号</param>
        /// <param name="shopid">用户输入的门店号</param>
        /// <returns></returns>
        public string GetQueryUserURL(string tel, string shopid)
        {
            // The shop id is sent under the query name email. Neither value is escaped.
            return ServerURL + string.Format("/OperAtion/L?operation=queryuser&phoneno={0}&email={1}", tel, shopid);
        }


        /// <summary>
        /// 激活账户设备
        /// </summary>
        /// <param name="shopid">shopid</param>
        /// <param name="branchno">机构客户端的机构信息</param>
        /// <param name="actucode">激活码</param>
        /// <param name="PhoneNo">手机号</param>
        /// <param name="Pwd">密码</param>
        /// <returns></returns>
        public string GetActiveURL(string shopid, string branchno, string actucode, string PhoneNo, string Pwd)
        {
            // Unlike GetRegURL, the shop id goes in lshopid and the activation code in security,
            // all escaped through Enc.
            return ServerURL + string.Format("/OperAtion/L?operation=active&lshopid={0}&branchno={1}&security={2}&phoneno={3}&pwd={4}", Enc(shopid), Enc(branchno), Enc(actucode), Enc(PhoneNo), Enc(Pwd));
        }

        public string ClearActiveCode(string shopid) {
			// Uses the same lshopid name as GetActiveURL but inserts shopid without escaping.
			return ServerURL + string.Format("/OperAtion/L?operation=reset&lshopid={0}", shopid);
		}

        /// <summary>
        /// 获取二维码URL
        /// </summary>
        /// <param name="shopid">门店号</param>
        /// <returns></returns>
        public string GetBarCodeURL(string shopid)
        {
            // The shop id is sent under the query name phoneno.
            return ServerURL + string.Format("/OperAtion/L?operation=qrcode&phoneno={0}", shopid);
        }

        /// <summary>
        /// 获取服务器POST URL
        /// </summary>
        /// <returns></returns>
        public string GetPostURL()
        {
            // string.Format with no arguments returns the path unchanged, since it holds no
            // braces.
            return ServerURL + string.Format("/OperAtion/L");
        }


        /// <summary>
        /// 获取远程订单主表数据
        /// </summary>
        /// <param name="tel">客户端手机号</param>
        /// <param name="shopid">门店号</param>
        /// <returns></returns>
        public string GetOrderMasterURL(string tel, string shopid) {
            // Takes the same phoneno/email pair as GetQueryUserURL; only the operation value
            // differs.
            return ServerURL +string.Format("/OperAtion/L?operation=querymasterorder&phoneno={0}&email={1}",tel,shopid);
        }

        /// <summary>
        /// 获取远程订单详情表的数据
        /// </summary>
        /// <param name="tel">客户端手机号</param>
        /// <param name="shopid">门店号</param>
        /// <returns></returns>
        public string GetOrderDetailURL(string tel, string shopid) {
            // Differs from GetOrderMasterURL only in the operation value.
            return ServerURL +string.Format("/OperAtion/L?operation=querydetailorder&phoneno={0}&email={1}",tel,shopid);
        }

        /// <summary>
        /// 清理的查询URL
        /// </summary>
        /// <returns></returns>
        public string GetEstimateClearURL() {
            return ServerURL + string.Format("/OperAtion/L?operation=estimateclear");
        }
        #endregion
    }
}
