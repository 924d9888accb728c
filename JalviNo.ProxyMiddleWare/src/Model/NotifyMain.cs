/*
 * Wraps a payment notification: status code and message, merchant id, sign type and signature. The
 * body is kept as one string.
 */
namespace JalviNo.ProxyMiddleWare.Model {
    public class NotifyMain {
        public string charset { get; set; }
        public string version { get; set; }
        public string code { get; set; }
        public string msg { get; set; }
        public string evmetor_pay_id { get; set; }
        public string sign_type { get; set; }
        public string sign { get; set; }
        public string body { get; set; }
    }
}
