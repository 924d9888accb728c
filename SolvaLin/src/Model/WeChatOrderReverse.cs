/*
 * Holds the fields of a reversal request keyed by kzPaySeq, along with shop, terminal, operator,
 * pay type and time. Three properties are read-only. keyt and merchantId always come from
 * GlobalResource.UserConfig because their fields are never written. payKey returns the value
 * GlobalResource.PayKey had when the object was constructed.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 微信撤销书面
    /// </summary>
    public class WeChatOrderReverse
    {
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        public string keyt
        {
            // _keyt has no writer, so each read goes to UserConfig["Key"].
            get { if (string.IsNullOrEmpty(_keyt)) return SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString(); else return _keyt; }
        }
        public string payKey
        {
            get { return _payKey; }
        }
        public string payType
        {
            set { _payType = value; }
            get { return _payType; }
        }
        public string operId
        {
            set { _operId = value; }
            get { return _operId; }
        }
        public string merchantId
        {
            get
            {
                if (string.IsNullOrEmpty(_merchantId)) return SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                else return _merchantId;
            }
        }
        
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }
        
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _terminalNo = string.Empty;
        private string _operId = string.Empty;
        private string _kzPaySeq = string.Empty;
        private string _payType = string.Empty;
        /// <summary>
        /// The field initializer reads GlobalResource.PayKey once per instance, at construction,
        /// and the payKey getter returns that stored value rather than re-reading the global.
        /// </summary>
        private string _payKey = SolvaLin.Global.GlobalResource.PayKey;
        private string _keyt = string.Empty;
        private string _time = string.Empty;
    }
}
