/*
 * Holds the fields of a payment result: merchant, platform and third-party trade numbers, the
 * total amount, the trade time and the result, each as a string.
 */
namespace JalviNo.ProxyMiddleWare.Model {
    public class NotifyBody {
        public string out_trade_no { get; set; }
        public string trade_no { get; set; }
        public string third_trade_no { get; set; }
        public string total_amount { get; set; }
        public string trade_time { get; set; }
        public string pay_result { get; set; }
    }
}
