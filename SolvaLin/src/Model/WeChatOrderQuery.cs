using SolvaLin.Global;

namespace SolvaLin.Model
{
    /// <summary>
    /// Query for an earlier WeChat or Alipay payment, identified by kzPaySeq. Merchant ID and key
    /// come from config unless set, and neither can be set here.
    /// </summary>
    public class WeChatOrderQuery
    {
        /// <summary>
        /// 商户编号
        /// </summary>
        private string _merchantId = string.Empty;
        /// <summary>
        /// 门店编号
        /// </summary>
        private string _shopId = string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        private string _terminalNo = string.Empty;
        /// <summary>
        /// 操作员ID
        /// </summary>
        private string _operId = string.Empty;
        /// <summary>
        /// 支付流水号
        /// </summary>
        private string _kzPaySeq = string.Empty;
        /// <summary>
        /// 支付类型
        /// </summary>
        private string _payType = string.Empty;
        /// <summary>
        /// 支付key
        /// </summary>
        private string _payKey = GlobalResource.PayKey;
        /// <summary>
        /// 32位key
        /// </summary>
        private string _keyt = string.Empty;
        /// <summary>
        /// 时间
        /// </summary>
        private string _time = string.Empty;

        /// <summary>
        /// 时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// 32位key
        /// </summary>
        public string keyt
        {
            // No setter, so _keyt stays empty and this always returns the "Key" entry of
            // UserConfig, read again on every get.
            get { if (string.IsNullOrEmpty(_keyt))return GlobalResource.UserConfig["Key"].ToString(); else return _keyt; }
        }

        /// <summary>
        /// 32位key
        /// </summary>
        public string payKey
        {
            // Starts as GlobalResource.PayKey as it was when this object was built; later changes
            // there are not picked up.
            get { return _payKey; }
            set { _payKey = value; }
        }

        /// <summary>
        /// PAY_WX:微信,PAY_CFB:支付宝
        /// </summary>
        public string payType
        {
            get { return _payType; }
            set { _payType = value; }
        }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        /// <summary>
        /// 商户编号
        /// </summary>
        public string merchantId
        {
            // No setter, so this always returns the "MerchantId" entry of UserConfig, read on each
            // get.
            get { if (string.IsNullOrEmpty(_merchantId))return GlobalResource.UserConfig["MerchantId"].ToString(); else return _merchantId; }
        }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        /// <summary>
        /// 下单返回支付流水号
        /// </summary>
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }
    }
}
