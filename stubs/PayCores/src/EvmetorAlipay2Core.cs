// A stand-in for the Alipay pay core (EvmetorAlipay2Core): no payment service is reached here, it issues pay codes, and every order answers unpaid.
using System.Collections.Generic;

namespace EvmetorAlipay2Core
{
    public class goods_detail
    {
        public string goods_id, goods_name, price, quantity;
    }

    public class AlipayV2PayInfo
    {
        public string store_id, sell_way, total_amount, total_amount_enc, app_id, subject, app_name, branch_no;
        public string discountable_amount, undiscountable_amount, privite_key_str, alipay_publick_key_str, server_ip;
        public string flow_no, out_trade_no, softdog_id, lock_serial_no, auth_code;
        public int is_isv_auth, EnableQueryOrderBtn, interface_type;
        public List<goods_detail> goods_detail;
    }

    public class Ali2ReturnToProduct
    {
        public int tradeflag;
        public string code, msg, out_trade_no, trade_no, qr_code, auth_code;
    }

    public class EvmetorAlipay2Main
    {
        /// <summary>Issues a pay code for the order (2); a charge (6) or query (3) answers a business failure: not paid.</summary>
        public Ali2ReturnToProduct Main(AlipayV2PayInfo info)
        {
            return new Ali2ReturnToProduct
            {
                tradeflag = info.interface_type == 2 ? 1 : 0, code = "40004", msg = "TRADE_NOT_PAID", out_trade_no = info.out_trade_no ?? info.flow_no ?? "",
                trade_no = "", qr_code = info.interface_type == 2 ? "https://qr.alipay.com/" + info.flow_no : "", auth_code = info.auth_code ?? ""
            };
        }
    }

    public static class DllChecker
    {
        public static string RsaEncryptStr(string str, string publicKey)
        {
            return EvmetorWxpayCore.DllChecker.RsaEncryptStr(str, publicKey);
        }
    }
}
