// A stand-in for the WeChat pay core (EvmetorWxpayCore): no payment service is reached here, it issues pay codes, and every order answers unpaid.
using System;
using System.Security.Cryptography;
using System.Text;

namespace EvmetorWxpayCore
{
    public class WxPayInfo
    {
        public string app_name, appid, mch_id, sub_mch_id, key, wxpay_serverip, softdog_id, lock_serial_no;
        public string flow_no, body, out_trade_no, sell_way, branch_no, total_fee_enc, auth_code;
        public int total_fee, refund_fee, EnableQueryOrderBtn, RandomNoLen, interface_type;
    }

    public class WxReturnToProduct
    {
        public int wxpay_tradeflag;
        public string out_trade_no, code_url, transaction_id, auth_code, trade_state;
        public string return_code, result_code, err_code, err_code_des;
    }

    public class EvmetorWxpayMain
    {
        /// <summary>Issues a pay code for the order (2); a charge (6) or query (3) answers not paid.</summary>
        public WxReturnToProduct Main(WxPayInfo info)
        {
            return new WxReturnToProduct
            {
                wxpay_tradeflag = info.interface_type == 2 ? 1 : 0, out_trade_no = string.IsNullOrEmpty(info.out_trade_no) ? info.flow_no ?? "" : info.out_trade_no,
                code_url = info.interface_type == 2 ? "weixin://wxpay/bizpayurl?pr=" + info.flow_no : "", transaction_id = "",
                auth_code = info.auth_code ?? "", trade_state = "NOTPAY", return_code = "SUCCESS", result_code = "FAIL",
                err_code = "NOTPAY", err_code_des = "未支付"
            };
        }
    }

    public static class DllChecker
    {
        /// <summary>RSA-encrypts str (UTF-8, PKCS#1) with the XML public key; Base64 text.</summary>
        public static string RsaEncryptStr(string str, string publicKey)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKey);
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(str), false));
            }
        }
    }
}
