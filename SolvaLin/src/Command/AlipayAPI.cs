/*
 * Sends barcode payments, trade queries and refunds to the Alipay open API gateway and turns each
 * reply into a bool plus entries in a Hashtable that the caller supplies. Every request method
 * follows the same path. It fills a biz_content model, exports it to JSON and puts it in a
 * dictionary with the common parameters. It signs that dictionary with the PEM key file in the
 * startup folder, adds the signature, posts the form and imports the JSON reply into a typed
 * response. GetErrorText turns an error code into display text, and the only shared state is the
 * static logger.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

using System.Windows.Forms;
using SolvaLin.Global;
using SolvaLin.Log;
using SolvaLin.Model;
using SolvaLin.Command;
using PayServer.Alipay20;
using PayServer.Alipay20.Util;
using PayServer.Alipay20.Class.PayPost;
using PayServer.Alipay20.Class.PayResponse;
using PayServer.Alipay20.Class.QueryPost;
using PayServer.Alipay20.Class.RefundPos;
using PayServer.Alipay20.Class.QueryResponse;
using PayServer.Alipay20.Class.RefundResponse;

namespace SolvaLin.Command{
    public class AlipayAPI{
        /// <summary>
        /// One logger shared by every static method here; CreateAliOrder and QueryAliOrder write to
        /// it, CreateAliRefund does not.
        /// </summary>
        private static LogHelper _log = new LogHelper();
        /// <summary>
        /// 支付宝制式接口
        /// 创建支付宝交易信息
        /// </summary>
        /// <param name="or">订单信息</param>
        /// <param name="_payModel">支付配置信息</param>
        /// <param name="totalFee">支付金额，单位:元</param>
        /// <param name="dynamicId">付款码</param>
        /// <param name="htInfo">返回信息</param>
        /// <returns></returns>
        public static bool CreateAliOrder(Model.Order or, PayModel _payModel, decimal totalFee, string dynamicId, Hashtable htInfo)
        {
            // The result is true for gateway code 10000 and also for 10003, so callers must read
            // RESULT_CODE in htInfo to tell a completed payment from a pending one; any other code
            // gives false.
            bool bFlag = false;
            
            // The amount is sent as text with exactly two decimals, e.g. 12.5 becomes "12.50", and
            // the same string fills total_amount and undiscountable_amount.
            string amount = totalFee.ToString("f2");
            Biz_content_trade_pay model = new Biz_content_trade_pay();
            List<GoodsDetail> GoodsDetailList = new List<GoodsDetail>();
            model.out_trade_no = or.orderNum;//商户网站订单系统中唯一订单号
            model.scene = "bar_code";
            // The payment code passed in as dynamicId goes to the gateway as auth_code for the
            // bar_code scene.
            model.auth_code = dynamicId;
            model.total_amount = amount;
            model.undiscountable_amount = amount;
            model.subject = "扫码支付";//订单标题
            // One goods_detail entry per order line: price is the line's discountPrice divided by
            // num and formatted to two decimals, and quantity is num as text.
            foreach (Good g in or.goodsList)
            {
                GoodsDetail gd = new GoodsDetail();
                gd.goods_id = g.goodsId;
                gd.goods_name = g.goodsName;
                gd.price = (g.discountPrice / g.num).ToString("0.00");
                gd.quantity = g.num.ToString();
                GoodsDetailList.Add(gd);
            }
            model.goods_detail = GoodsDetailList;
            Extend_params extend_params = new Extend_params();
            extend_params.sys_service_provider_id = "YOUR_SERVICE_PROVIDER_ID";
            model.extend_params = extend_params;

            model.store_id = or.shopId;
            model.terminal_id = or.terminalNo;

            // The whole model becomes one JSON string carried in the biz_content form parameter.
            string bizContent =Jayrock.Json.Conversion.JsonConvert.ExportToString(model);
            Dictionary<string, string> sParaTemp = new Dictionary<string, string>();
            sParaTemp.Add("method", "alipay.trade.pay");
            sParaTemp.Add("app_id", _payModel.alipayPayConfigInfo.fAppId);
            sParaTemp.Add("charset", "utf-8");
            sParaTemp.Add("sign_type", "RSA2");
            sParaTemp.Add("alipay_public_key", _payModel.alipayPayConfigInfo.fPublicKey);
            // Local machine time, formatted yyyy-MM-dd HH:mm:ss.
            sParaTemp.Add("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sParaTemp.Add("version", "1.0");
            sParaTemp.Add("biz_content", bizContent);
            string path = Application.StartupPath + "\\rsa_private_key.pem"; 
            // The signature is computed over the dictionary before "sign" is added, so sign is not
            // part of the signed data, and any parameter added after this line would not be
            // covered by it.
            string sign = AlipaySignature.RSASign(sParaTemp, path, null);
            sParaTemp.Add("sign", sign);

            _log.WriteInfoFile("---------------------支付宝支付入参---------------------");

            // Logs every form parameter, the signature included, as key:value; pairs.
            StringBuilder sbSend = new StringBuilder();
            foreach (KeyValuePair<string, string> kvp in sParaTemp)
            {
                sbSend.Append(kvp.Key + ":" + kvp.Value + ";");
            }
            _log.WriteInfoFile("Send:" + sbSend);

            var web = new WebUtils();
            string GATEWAY_NEW = "https://openapi.alipay.com/gateway.do?charset=utf-8";

            // Synchronous form POST; str is the raw reply body, which is parsed directly into
            // AliPayResponse below.
            var str = web.DoPost(GATEWAY_NEW, sParaTemp, "utf-8");

            AliPayResponse APR = new AliPayResponse();
            APR= (AliPayResponse)Jayrock.Json.Conversion.JsonConvert.Import(typeof(AliPayResponse), str);

            string strRESULT_CODE = APR.alipay_trade_pay_response.code;
            string strERROR_DES = APR.alipay_trade_pay_response.msg;

            // Equals is called on code, so the reply must contain alipay_trade_pay_response with a
            // non-null code; 10000 is the only branch that records SEND_PAY_DATE, taken from
            // gmt_payment.
            if (strRESULT_CODE.Equals("10000"))
            {
                bFlag = true;
                // Hashtable.Add throws ArgumentException on a key already present, so htInfo must
                // arrive without any of the keys added in these branches.
                htInfo.Add("RESULT_CODE", strRESULT_CODE);
                htInfo.Add("BUYER_LOGON_ID", APR.alipay_trade_pay_response.buyer_logon_id.ToUpper());
                htInfo.Add("BUYER_USER_ID", APR.alipay_trade_pay_response.buyer_logon_id.ToUpper());
                htInfo.Add("OUT_TRADE_NO", APR.alipay_trade_pay_response.out_trade_no.ToUpper());
                htInfo.Add("SEND_PAY_DATE", APR.alipay_trade_pay_response.gmt_payment.ToUpper());
                htInfo.Add("TRADE_NO", APR.alipay_trade_pay_response.trade_no.ToUpper());
                htInfo.Add("MESSAGE", APR.alipay_trade_pay_response.msg.Replace(" ", ""));
            }else if(strRESULT_CODE.Equals("10003")){//用户支付中需要输入支付码
                // Same keys as the 10000 branch except SEND_PAY_DATE.
                bFlag = true;
                htInfo.Add("RESULT_CODE", strRESULT_CODE);
                htInfo.Add("BUYER_LOGON_ID", APR.alipay_trade_pay_response.buyer_logon_id.ToUpper());
                htInfo.Add("BUYER_USER_ID", APR.alipay_trade_pay_response.buyer_logon_id.ToUpper());
                htInfo.Add("OUT_TRADE_NO", APR.alipay_trade_pay_response.out_trade_no.ToUpper());
                htInfo.Add("TRADE_NO", APR.alipay_trade_pay_response.trade_no.ToUpper());
                htInfo.Add("MESSAGE", APR.alipay_trade_pay_response.msg.Replace(" ", ""));
            }
            else
            {
                // ERROR_DES takes sub_msg here, and MESSAGE is set on every branch, to FAIL on
                // this one.
                bFlag = false;
                htInfo.Add("ERROR_CODE", APR.alipay_trade_pay_response.code.ToUpper());
                htInfo.Add("ERROR_DES", APR.alipay_trade_pay_response.sub_msg.ToUpper());
                htInfo.Add("MESSAGE", "FAIL");
            }

            StringBuilder sbReceive = new StringBuilder();
            // The Receive log lists every key in htInfo, including any the caller placed there
            // before the call.
            foreach (string strKey in htInfo.Keys)
            {
                sbReceive.Append(strKey + ":" + Convert.ToString(htInfo[strKey]) + ";");
            }
            _log.WriteInfoFile("Receive:" + sbReceive);

            return bFlag;
        }


        /// <summary>
        /// 支付宝制式接口
        /// 查询支付宝订单信息
        /// </summary>
        /// <param name="outTradeNo">商户订单号</param>
        /// <param name="_payModel">支付配置信息</param>
        /// <param name="htInfo">返回信息</param>
        /// <returns></returns>
        public static bool QueryAliOrder(string outTradeNo, PayModel _payModel, Hashtable htInfo)
        {
            // The result is true only when the gateway answers 10000 and trade_status is
            // TRADE_SUCCESS; a 10000 reply with any other status returns false and adds no keys to
            // htInfo.
            bool bFlag = false;
            Biz_content_query model = new Biz_content_query();
            
            model.out_trade_no = outTradeNo;//商户网站订单系统中唯一订单号
           
            string bizContent = Jayrock.Json.Conversion.JsonConvert.ExportToString(model);
            Dictionary<string, string> sParaTemp = new Dictionary<string, string>();
            // Parameters and signing match CreateAliOrder except the method name and biz_content,
            // which carries only out_trade_no.
            sParaTemp.Add("method", "alipay.trade.query");
            sParaTemp.Add("app_id", _payModel.alipayPayConfigInfo.fAppId);
            sParaTemp.Add("charset", "utf-8");
            sParaTemp.Add("sign_type", "RSA2");
            sParaTemp.Add("alipay_public_key", _payModel.alipayPayConfigInfo.fPublicKey);
            sParaTemp.Add("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sParaTemp.Add("version", "1.0");
            sParaTemp.Add("biz_content", bizContent);
            string path = Application.StartupPath + "\\rsa_private_key.pem";
            string sign = AlipaySignature.RSASign(sParaTemp, path, null);
            sParaTemp.Add("sign", sign);
            var web = new WebUtils();
            string GATEWAY_NEW = "https://openapi.alipay.com/gateway.do?charset=utf-8";

            var str = web.DoPost(GATEWAY_NEW, sParaTemp, "utf-8");
            PayServer.Alipay20.Class.QueryResponse.AliQueryResponse AQ = new PayServer.Alipay20.Class.QueryResponse.AliQueryResponse();
            AQ = (PayServer.Alipay20.Class.QueryResponse.AliQueryResponse)Jayrock.Json.Conversion.JsonConvert.Import(typeof(PayServer.Alipay20.Class.QueryResponse.AliQueryResponse), str);

            string strRESULT_CODE = AQ.alipay_trade_query_response.code;
            string strsub_code = AQ.alipay_trade_query_response.sub_code;
            string strsub_msg = AQ.alipay_trade_query_response.sub_msg;
            if (strRESULT_CODE.Equals("10000"))
            {
                string strtrade_status = AQ.alipay_trade_query_response.trade_status;                
                // Equals is called on trade_status, so a 10000 reply must include a non-null
                // status.
                if (strtrade_status.Equals("TRADE_SUCCESS"))
                {
                    bFlag = true;
                    htInfo.Add("RESULT_CODE", strRESULT_CODE);
                    htInfo.Add("BUYER_LOGON_ID", AQ.alipay_trade_query_response.buyer_logon_id.ToUpper());
                    htInfo.Add("BUYER_USER_ID", AQ.alipay_trade_query_response.buyer_logon_id.ToUpper());
                    htInfo.Add("OUT_TRADE_NO", AQ.alipay_trade_query_response.out_trade_no.ToUpper());
                    htInfo.Add("SEND_PAY_DATE", AQ.alipay_trade_query_response.send_pay_date.ToUpper());
                    htInfo.Add("TRADE_NO", AQ.alipay_trade_query_response.trade_no.ToUpper());
                }
                else
                {
                    bFlag = false;
                }
            }
            else
            {
                string strtrade_status = AQ.alipay_trade_query_response.trade_status;
                
                // Logs code, sub_code, sub_msg and trade_status before htInfo is touched.
                _log.WriteInfoFile("支付宝查询Receive3:" + strRESULT_CODE + "/" + strsub_code + "/" + strsub_msg + "/" + strtrade_status);
                bFlag = false;
                // ERROR_CODE and ERROR_DES are added only when absent, so values already in a
                // reused htInfo, e.g. from a failed CreateAliOrder, are kept and logged instead of
                // replaced, and no duplicate-key exception is raised.
                if (htInfo.Contains("ERROR_CODE"))
                {
                    _log.WriteInfoFile("支付宝查询Receive1:" + Convert.ToString(htInfo["ERROR_CODE"]));

                }else
                {
                    htInfo.Add("ERROR_CODE", AQ.alipay_trade_query_response.code.ToUpper());
                    _log.WriteInfoFile("支付宝查询Receive2:" + Convert.ToString(htInfo["ERROR_CODE"]));
                }
                if (htInfo.Contains("ERROR_DES")) {
                    
                }else { 
                    // Here the description is the top-level msg, not sub_msg.
                    htInfo.Add("ERROR_DES", AQ.alipay_trade_query_response.msg.ToUpper());
                }
            }

            StringBuilder sbReceive = new StringBuilder();
            foreach (string strKey in htInfo.Keys)
            {
                sbReceive.Append(strKey + ":" + Convert.ToString(htInfo[strKey]) + ";");
            }
            _log.WriteInfoFile("支付宝查询Receive:" + sbReceive);

            return bFlag;
        }



        /// <summary>
        /// Matching is exact and case-sensitive: "-1" maps to the text for missing Alipay
        /// configuration, and any unlisted code, including numeric gateway codes such as those
        /// stored in ERROR_CODE above, or null, falls to the default text.
        /// </summary>
        public static string GetErrorText(string strErrorCode)
        {
            string strErrorText = string.Empty; ;
            switch (strErrorCode)
            {
                case "-1":
                    strErrorText = "没有配置支付宝信息";
                    break;
                case "ILLEGAL_SIGN":
                    strErrorText = "签名不正确";
                    break;
                case "ILLEGAL_DYN_MD5_KEY":
                    strErrorText = "动态密钥信息错误";
                    break;
                case "ILLEGAL_ENCRYPT":
                    strErrorText = "加密不正确";
                    break;
                case "ILLEGAL_ARGUMENT":
                    strErrorText = "参数不正确";
                    break;
                case "ILLEGAL_SERVICE":
                    strErrorText = "Service参数不正确";
                    break;
                case "ILLEGAL_USER":
                    strErrorText = "用户ID不正确";
                    break;
                case "ILLEGAL_PARTNER":
                    strErrorText = "合作伙伴ID不正确";
                    break;
                case "ILLEGAL_EXTERFACE":
                    strErrorText = "接口配置不正确";
                    break;
                case "ILLEGAL_PARTNER_EXTERFACE":
                    strErrorText = "合作伙伴接口信息不正确";
                    break;
                case "ILLEGAL_SECURITY_PROFILE":
                    strErrorText = "未找到匹配的密钥配置";
                    break;
                case "ILLEGAL_AGENT":
                    strErrorText = "代理ID不正确";
                    break;
                case "ILLEGAL_SIGN_TYPE":
                    strErrorText = "签名类型不正确";
                    break;
                case "ILLEGAL_CHARSET":
                    strErrorText = "字符集不合法";
                    break;
                case "HAS_NO_PRIVILEGE":
                    strErrorText = "无权访问";
                    break;
                case "INVALID_CHARACTER_SET":
                    strErrorText = "字符集无效";
                    break;
                case "SYSTEM_ERROR":
                    strErrorText = "支付宝系统错误";
                    break;
                case "SESSION_TIMEOUT":
                    strErrorText = "session超时";
                    break;
                case "ILLEGAL_TARGET_SERVICE":
                    strErrorText = "错误的target_service";
                    break;
                case "ILLEGAL_ACCESS_SWITCH_SYSTEM":
                    strErrorText = "partner不允许访问该类型的系统";
                    break;
                case "EXTERFACE_IS_CLOSED":
                    strErrorText = "partner接口已关闭";
                    break;
                default:
                    strErrorText = "未知错误代码";
                    break;
            }
            return strErrorText;
        }



        /// <summary>
        /// Requests a refund of refundFee, formatted to two decimals, against the Alipay trade
        /// number tradeNo, with outRefundNo sent as out_request_no. Unlike the other two requests,
        /// it takes the app id from GlobalResource.AlipayConfig instead of a PayModel and writes
        /// nothing to the log.
        /// </summary>
        public static bool CreateAliRefund(string tradeNo, string outRefundNo, decimal refundFee, Hashtable htInfo)
        {
            bool bFlag = false;

            string amount = refundFee.ToString("f2");
            Biz_content_trade_Refund model = new Biz_content_trade_Refund();
            model.trade_no = tradeNo;//支付平台订单号
            model.out_request_no = outRefundNo;//商户网站订单系统中唯一订单号
            model.refund_amount = amount;
            string bizContent = Jayrock.Json.Conversion.JsonConvert.ExportToString(model);
            Dictionary<string, string> sParaTemp = new Dictionary<string, string>();
            sParaTemp.Add("method", "alipay.trade.refund");
            // ToString on the Appid entry requires that GlobalResource.AlipayConfig holds a
            // non-null value for that key.
            sParaTemp.Add("app_id", GlobalResource.AlipayConfig["Appid"].ToString());
            sParaTemp.Add("charset", "utf-8");
            // Like pay and query, the refund declares sign_type "RSA2" and signs with the same
            // PEM file; it sends no alipay_public_key.
            sParaTemp.Add("sign_type", "RSA2");
            sParaTemp.Add("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sParaTemp.Add("version", "1.0");
            sParaTemp.Add("biz_content", bizContent);

            string path = Application.StartupPath + "\\rsa_private_key.pem";
            string sign = AlipaySignature.RSASign(sParaTemp, path, null);
            sParaTemp.Add("sign", sign);

            var web = new WebUtils();
            string GATEWAY_NEW = "https://openapi.alipay.com/gateway.do?charset=utf-8";

            var str = web.DoPost(GATEWAY_NEW, sParaTemp, "utf-8");

            AliRefundResponse APR = new AliRefundResponse();
            APR = (AliRefundResponse)Jayrock.Json.Conversion.JsonConvert.Import(typeof(AliRefundResponse), str);

            string strRESULT_CODE = APR.alipay_trade_refund_response.code;
            // On success OUT_TRADE_NO is outRefundNo exactly as passed in, neither uppercased nor
            // read from the reply, while TRADE_NO comes from the reply.
            if (strRESULT_CODE.Equals("10000"))
            {
                bFlag = true;
                htInfo.Add("RESULT_CODE", strRESULT_CODE);
                htInfo.Add("BUYER_LOGON_ID", APR.alipay_trade_refund_response.buyer_logon_id.ToUpper());
                htInfo.Add("BUYER_USER_ID", APR.alipay_trade_refund_response.buyer_logon_id.ToUpper());
                htInfo.Add("OUT_TRADE_NO", outRefundNo);
                htInfo.Add("TRADE_NO", APR.alipay_trade_refund_response.trade_no.ToUpper());

            }
            else
            {
                bFlag = false;
                // A failure records only code and msg, with no MESSAGE key, unlike CreateAliOrder.
                htInfo.Add("ERROR_CODE", APR.alipay_trade_refund_response.code.ToUpper());
                htInfo.Add("ERROR_DES", APR.alipay_trade_refund_response.msg.ToUpper());
            }

            return bFlag;
        }

    }
}
