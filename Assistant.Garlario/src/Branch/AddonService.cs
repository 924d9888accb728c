/*
 * Handles POST callbacks whose last URL segment picks an action: "ok" answers a connectivity check
 * and "refund" runs a batch refund through the Senparc TenPayV3 API. A refund request carries
 * shopid and pwd in the query string, and a JSON body with a base64 certificate and a list of
 * trade numbers. GetRefrundPay runs the flow in order. It loads the merchant id and key from the
 * platform when AddonEnvironment lacks them, fetches order details from the refund server and
 * queries each order's payment state. Only when every query passed does it refund the orders one
 * by one. Refund errors are thrown as AddonException, and Wechat turns them into an isok=false
 * JSON reply.
 */
using Assistant.Garlario.Branch.Context;
using Assistant.Garlario.Branch.Model;
using Newtonsoft.Json.Linq;
using JalviNo.Kernel;
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using Senparc.Weixin.MP.TenPayLibV3;
using JalviNo.Kernel.ServiceModel;
using Assistant.Garlario.Branch.Foundation;
using Senparc.Weixin.MP;

namespace Assistant.Garlario.Branch
{
    /// <summary>
    /// 小程序集成通用狎妆部分
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceContract]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AddonService
    {
        /// <summary>
        /// Set from OperationContext on each Wechat call; PerCall instancing gives every request
        /// its own instance, so this field is not shared between requests.
        /// </summary>
        private RequestContext requestContext;

        /// <summary>
        /// 微信小程序回调
        /// </summary>
        /// <param name="inputStream"></param>
        /// <returns></returns>
        [WebInvoke(UriTemplate = "*", Method = "POST")]
        [OperationContract]
        public Stream Wechat(Stream inputStream)
        {
            ResultMessage<object> result = new ResultMessage<object>();
            string buffer = string.Empty;
            string output = string.Empty;
            JObject jObject = null;
            //获得请求的地址
            requestContext = OperationContext.Current.RequestContext;
            var headers = requestContext.RequestMessage.Headers;
            var uri = headers.To;//Url中包含了参数
            // The action is the final path segment: a POST to .../refund?shopid=A&pwd=B yields
            // "refund", which is upper-cased below to match REFUND. A trailing slash leaves
            // "refund/", which falls to the default case.
            var actio = uri.Segments.OfType<string>().LastOrDefault();
            var queryParas = HttpUtility.ParseQueryString(uri.Query, Encoding.GetEncoding("Utf-8"));
            using (StreamReader sr = new StreamReader(inputStream, Encoding.UTF8))
            {
                buffer = sr.ReadToEnd();
            }
            // An empty body is rejected before any action runs, so even the OK check needs a
            // non-empty body.
            if (buffer.IsNullOrEmpty())
            {
                result.isok = false;
                result.message = "请求内容为空";
            }
            else
            {
                try
                {
                    // Parsing happens before the switch, so every action, OK included, needs a
                    // valid JSON object body; a parse failure lands in the untyped catch below.
                    jObject = JObject.Parse(buffer);
                    switch (actio.ToUpper())
                    {
                        case "REFUND":
                            {
                                //微信退单
                                result = GetRefrundPay(queryParas,jObject);
                            }
                            break;
                        case "OK":
                            {
                                result = new ResultMessage<object>() { message = "连接正常" };
                            }
                            break;
                        default:
                            {
                                result.isok = false;
                                result.message = "请求的路径不正确";
                            }
                            break;
                    }
                }
                catch (AddonException ex)
                {
                    // Messages from AddonException reach the caller unchanged.
                    result.isok = false;
                    result.message = ex.Message;
                }
                catch
                {
                    // Any other exception, whatever its real cause, is reported with this JSON
                    // format message.
                    result.isok = false;
                    result.message = "格式化参数失败,请求的格式为JSON对象,请设置ContentType:application/json";
                }
            }
            // Every path ends here, so the caller always receives a serialized ResultMessage as
            // UTF-8 JSON, with errors carried in isok and message.
            output = Utility.JsonSerialize(result);
            return new MemoryStream(Encoding.UTF8.GetBytes(output));
        }

        /// <summary>
        /// 微信退款处理
        /// </summary>
        /// <param name="queryParas"></param>
        /// <param name="jObject"></param>
        /// <returns></returns>
        private ResultMessage<object> GetRefrundPay(NameValueCollection queryParas, JObject jObject)
        {
            ResultMessage<object> result = new ResultMessage<object>();
            // Only key names are taken here and values are read later with GetValue. The query
            // must have exactly two keys, such as shopid and pwd, so any third key is rejected.
            var paras = queryParas.AllKeys.OfType<string>();
            //证书和Key信息来源
            if (paras.Count() != 2)
            {
                throw new AddonException("请求的参数格式不正确,请传递微信交易信息[支付密钥],[商户编码]");
            }
            #region 参数检测
            // Key matching is case-insensitive, so ShopId and SHOPID both match. apiKey first
            // holds the matched key name and is then replaced by its value.
            var apiKey = paras.FirstOrDefault(key => key.ToUpper() == "SHOPID");
            if (apiKey.IsNullOrEmpty())
            {
                throw new AddonException("参数格式不正确,请传递微信交易信息[shopid:商户编码]");
            }
            apiKey = queryParas.GetValue(apiKey);
            //交易机密码
            var pwd = paras.FirstOrDefault(key => key.ToUpper() == "PWD");
            if (apiKey.IsNullOrEmpty())
            {
                throw new AddonException("参数格式不正确,请传递微信交易信息[pwd:支付密钥]");
            }
            //获取第三方的支付信息
            GetWechatPayInfoFromPlatform(apiKey);
            // The merchant lookup must come before this point, because an empty pwd falls back to
            // AddonEnvironment.MachId, which GetWechatPayInfoFromPlatform may have just filled.
            pwd = queryParas.GetValue(pwd);
            pwd = pwd.IsNullOrEmpty() ? AddonEnvironment.MachId : pwd;
            if (pwd.IsNullOrEmpty())
            {
                throw new AddonException("参数格式不正确,请传递微信交易信息[pwd:支付密钥],[shopid:商户编码]");
            }
            if (AddonEnvironment.MachId.IsNullOrEmpty() || AddonEnvironment.MachKey.IsNullOrEmpty())
            {
                throw new AddonException("商户支付信息不完全无法提供退单服务");
            }
            // tradelist is read without its own null check; if it is missing, ToObject fails
            // inside the try below and is reported as a certificate error.
            var cert = jObject.GetValue("cert");
            var tradeNoList = jObject.GetValue("tradelist");
            if (cert == null)
            {
                throw new AddonException("请求的参数格式不正确,请传递微信证书信息{cert=\"证书base64\"},");
            }
            byte[] buffer = null;
            IList<string> tradeNos = null;
            try
            {
                var certBase64 = cert.ToObject<string>();
                tradeNos = tradeNoList.ToObject<IList<string>>();
                // These bytes become the certificate file that is written to disk and passed with
                // pwd to the refund call.
                buffer = Convert.FromBase64String(certBase64);
            }
            catch
            {
                throw new AddonException("交易证书异常.请传递正确的Base64的交易证书");
            }
            #endregion
            //请求的随机数
            TenPayV3Util.GetNoncestr();
            //交易使用最多的是商户编码交易编号和交易条码
            IList<WeChatRefundInfo> tradeInfos = GetTradeInfo(tradeNos);
            // Zero orders also results when the refund server answers with a non-OK HTTP status,
            // because GetTradeInfo then returns its empty list.
            if (tradeInfos.Count == 0)
            {
                throw new AddonException("订单不存在,无法提供退单服务.");
            }
            
            BatchQueryResult(tradeInfos);
            //请求是否存在未检测的情况
            if (tradeInfos.Count(c => c.QueryState == false) > 0)
            {
                // If any order failed its query, no order is refunded, and only the failed orders
                // are returned, each with its QueryMessage.
                var dataNoPass = tradeInfos.Where(w => w.QueryState == false).ToList();
                result.data = dataNoPass;
                result.isok = false;
                result.message = "存在异常订单";
                return result;
            }
            // RefundWeChatPay sets RefundState and RefundMessage on each order in place, and both
            // the check below and the returned data rely on that.
            RefundWeChatPay(tradeInfos, pwd, buffer);
            //请求是否全部退单成功,存在异常情况,则做退单处理
            if (tradeInfos.Count(c => c.RefundState == false) > 0)
            {
                result.isok = false;
                result.message = "存在退单异常.";
            }
            else
            {
                result.isok = true;
                result.message = "退单成功.";
            }
            // data holds every order, so the caller can see which were refunded, which failed and
            // which were skipped.
            result.data = tradeInfos;
            return result;
        }

        /// <summary>
        /// 退款处理
        /// </summary>
        /// <param name="tradeInfos"></param>
        /// <param name="pwd"></param>
        /// <param name="buffer"></param>
        private void RefundWeChatPay(IList<WeChatRefundInfo> tradeInfos, string pwd, byte[] buffer)
        {
            try
            {
                // The certificate is stored in a folder named wechat.p12 under the application
                // base directory, one file per merchant id, as wechat.p12/<MachId>.p12.
                string basePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wechat.p12");
                if (!Directory.Exists(basePath))
                {
                    Directory.CreateDirectory(basePath);
                }
                string path = Path.Combine(basePath, string.Format("{0}.p12", AddonEnvironment.MachId));
                // An existing file for this merchant id is reused, so a certificate sent in a
                // later request is not written while that file remains.
                if (!File.Exists(path))
                {
                    // The write runs on a task that is waited on and then pauses briefly, so the
                    // file exists before TenPayV3.Refund reads it.
                    Task.Factory.StartNew(() => {
                        File.WriteAllBytes(path, buffer);
                        System.Threading.Thread.Sleep(300);
                    }).Wait();
                }
                // isGoOn stops the batch after the first failed refund; later orders are not sent
                // and get the not-attempted message instead.
                var isGoOn = true;
                tradeInfos.Where(w => w.QueryState == true).ForEach(trade =>
                {
                    // Each refund number is WCT, the merchant id, a yyMMddHHmmss timestamp and
                    // five random characters. With a 10-character merchant id that gives 3+10+12+5
                    // = 30 characters.
                    if (isGoOn)
                    {
                        //退款单号,区分平台，商户
                        var outRefundNo = string.Format("WCT{0}{1}{2}", AddonEnvironment.MachId, DateTime.Now.ToString("yyMMddHHmmss"), TenPayV3Util.BuildRandomStr(5));
                        var nonceStr = TenPayV3Util.GetNoncestr();
                        // Fee was set by BatchQueryResult and is used for both the total and the
                        // refund amount, so each order is refunded in full.
                        var refundFee = trade.Fee;
                        //退款数据对象
                        TenPayV3RefundRequestData refundData = new TenPayV3RefundRequestData(
                            trade.AppId, AddonEnvironment.MachId, AddonEnvironment.MachKey, null,  nonceStr,
                            null, trade.No, outRefundNo, refundFee, refundFee, AddonEnvironment.MachId, null, null, null, "CNY",
                            "MD5");
                        // The certificate path and pwd authenticate the call, and the timeout is
                        // 10 * 1000 milliseconds, ten seconds.
                        var result = TenPayV3.Refund(refundData, path, pwd, 10 * 1000);
                        // Success is judged from result_code alone; only successful orders get the
                        // totals and ids copied below.
                        trade.RefundState = result.result_code.ToUpper() == "SUCCESS";
                        //退款成功或者退款中
                        if (trade.RefundState)
                        {
                            trade.TotalFee = result.total_fee;
                            trade.transactionId = result.transaction_id;
                            trade.RefundId = result.out_refund_no;
                        }
                        else
                        {
                            isGoOn = false;
                        }
                        trade.RefundMessage = result.return_msg;
                    }
                    else
                    {
                        trade.RefundMessage = "尚未参与退单.";
                    }
                });
            }
            catch (Exception ex)
            {
                // Any exception, including a failed certificate write or refund call, is logged in
                // full and replaced by a generic AddonException. Wechat then replies with
                // isok=false and none of the per-order results gathered so far.
                LoggerXCX.Info(ex.ToString());
                throw new AddonException("交易验证检查出现异常,请减少退单数量的申请");
            }
        }

        /// <summary>
        /// 批量订单查询
        /// </summary>
        /// <param name="tradeNoList"></param>
        /// <returns></returns>
        private void BatchQueryResult(IList<WeChatRefundInfo> tradeNoList)
        {
            try
            {
                // Orders are queried one at a time, each with a fresh nonce, and each query sets
                // QueryState, Fee and QueryMessage on its order in place.
                tradeNoList.ForEach(trade =>
                {
                    var nonceStr = TenPayV3Util.GetNoncestr();
                    RequestHandler handle = new RequestHandler(null);
                    //请求的随机数
                    TenPayV3OrderQueryRequestData orderQueryData = new TenPayV3OrderQueryRequestData
                        (trade.AppId, AddonEnvironment.MachId, "", nonceStr, trade.No, AddonEnvironment.MachKey, "MD5");
                    //数据状态
                    var result = TenPayV3.OrderQuery(orderQueryData);
                    trade.QueryState = result.result_code.ToUpper() == "SUCCESS";
                    // An order already in REFUND state fails the check even when the query itself
                    // succeeded, so it is not refunded again here.
                    if (result.trade_state.ToString() == "REFUND")
                    {
                        trade.QueryState = false;
                        trade.QueryMessage = result.trade_state_desc;
                    }
                    else if (trade.QueryState)
                    {
                        // Fee is set only for orders that passed. int.Parse throws on a
                        // non-numeric total_fee, and the catch below turns that into the generic
                        // error.
                        trade.Fee = int.Parse(result.total_fee);
                    }
                    // A message already set from trade_state_desc is kept; otherwise return_msg is
                    // used.
                    if (trade.QueryMessage.IsNullOrEmpty())
                    {
                        trade.QueryMessage = result.return_msg;
                    }
                });
            }
            catch (Exception ex)
            {
                // Any exception aborts the whole batch with one generic message, and per-order
                // results are not returned.
                LoggerXCX.Info(ex.ToString());
                throw new AddonException("交易验证检查出现异常,请减少退单数量的申请");
            }
        }

        /// <summary>
        /// 从退单服务器获取交易信息
        /// </summary>
        /// <param name="tradenoList"></param>
        /// <returns></returns>
        private IList<WeChatRefundInfo> GetTradeInfo(IList<string> tradenoList)
        {
            IList<WeChatRefundInfo> tradeOrderLogs = new List<WeChatRefundInfo>();
            try
            {
                // The path is appended straight to StartConfiguration.Uri, so that base must end
                // with a slash.
                var serviceUri = string.Format("{0}api/order/GetRefundOrderList", StartConfiguration.Uri);
                //通过GetRefundOrderList向退单服务器请求交易数据
                var client = new HttpClient()
                { Timeout = TimeSpan.FromMinutes(2) };

                // These two headers identify the caller to the refund server by Conf.ShopId and
                // Conf.BranchNo.
                client.DefaultRequestHeaders.Add("evmetor_mno", Conf.ShopId);
                client.DefaultRequestHeaders.Add("evmetor_sno", Conf.BranchNo);
                // The body is the list of trade numbers as a JSON array. .Result blocks the thread
                // until the response arrives or the two-minute timeout expires.
                var response = client.PostAsync(serviceUri, new StringContent(Utility.JsonSerialize(tradenoList), Encoding.UTF8, "application/json")).Result;
                // Any status other than OK skips parsing and returns the empty list.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var resultMessage = response.Content.ReadAsStringAsync().Result;
                    ResultModel resutlModel = Utility.DeserializeJsonToObject<ResultModel>(resultMessage); //parse as array  
                    if (resutlModel.State)
                    {
                        // Data is dynamic, so it is serialized back to JSON and then deserialized
                        // as a list of WeChatRefundInfo.
                        tradeOrderLogs = Utility.DeserializeJsonToList<WeChatRefundInfo>(Utility.JsonSerialize(resutlModel.Data));
                    }
                    else
                    {
                        throw new AddonException(resutlModel.Msg);
                    }
                }
                return tradeOrderLogs;
            }
            catch(AddonException ex)
            {
                // An AddonException from a State=false reply is rethrown, so the server's message
                // reaches the caller.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a timeout or malformed JSON, becomes this single
                // generic message.
                throw new AddonException("微信支付交易信息转换失败.");
            }
        }

        /// <summary>
        /// 获取交易平台信息(Mchid,MchKey)
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        private void GetWechatPayInfoFromPlatform(string shopid)
        {
            // The platform is contacted only while the merchant id or key is missing. Once both
            // are set in AddonEnvironment, later calls skip the request and shopid has no effect.
            if (AddonEnvironment.MachId.IsNullOrEmpty() || AddonEnvironment.MachKey.IsNullOrEmpty())
            {
                var serviceUri = StartConfiguration.Uri + "api/pay/shop/" + shopid; ;
                //通过api/pay/shop/{shopid}向平台请求交易数据
                var client = new HttpClient()
                { Timeout = TimeSpan.FromMinutes(2) };
                // The request posts an empty JSON object, and the body is parsed without checking
                // the status code.
                var response = client.PostAsync(serviceUri, new StringContent("{}", Encoding.UTF8, "application/json")).Result;
                var resultMessage = response.Content.ReadAsStringAsync().Result;
                ResultModel resutlModel = Utility.DeserializeJsonToObject<ResultModel>(resultMessage);
                if (!resutlModel.State)
                {
                   throw new AddonException(resutlModel.Msg);
                }
                // mchId and mchKey are read from the dynamic Data; if either comes back empty, the
                // check below rejects the request.
                AddonEnvironment.MachId = resutlModel.Data.mchId;
                AddonEnvironment.MachKey = resutlModel.Data.mchKey;
                if (AddonEnvironment.MachId.IsNullOrEmpty() || AddonEnvironment.MachKey.IsNullOrEmpty())
                {
                    throw new AddonException("商户支付信息不完整,无法提供退款服务");
                }
            }
        }

    }
}
