/*
 * Request parameter holders. WeChatMarketInfo has no setters for merchantId or keyt, and falls
 * back to GlobalResource.UserConfig whenever their fields are empty. It copies
 * GlobalResource.PayKey into payKey when the instance is created. TelExist is a plain holder whose
 * fields are all settable and have no configuration fallback.
 */
using SolvaLin.Global;

namespace SolvaLin.Model
{
    public class WeChatMarketInfo
    {
       private string _merchantId = string.Empty;
        public string merchantId
        {
            get
            {
                // The fallback reads UserConfig["MerchantId"] on every get, so a change to that
                // entry shows up in existing instances.
                if (string.IsNullOrEmpty(_merchantId))
                    return GlobalResource.UserConfig["MerchantId"].ToString();
                else 
                return _merchantId;
            }
        }

       private string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

       private string _terminalNo = string.Empty;
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

       private string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        private string _time = string.Empty;
       public string time
        {
            get { return _time; }
            set { _time = value; }
        }

       /// <summary>
       /// GlobalResource.PayKey is read once, when the instance is constructed. A later change to
       /// it does not reach existing instances unless payKey is set again.
       /// </summary>
       private string _payKey = GlobalResource.PayKey;
        public string payKey
        {
            get { return _payKey; }
            set { _payKey = value; }
        }

        private string _keyt = string.Empty;
        public string keyt
        {
            get
            {
                // Like merchantId, this reads UserConfig["Key"] on each get whenever the field is
                // null or empty.
                if (string.IsNullOrEmpty(_keyt))
                    return GlobalResource.UserConfig["Key"].ToString();
                else 
                return _keyt;
            }
        }
    }
    public class TelExist
    {
        private string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        private string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// Unlike WeChatMarketInfo.keyt, this property is settable and has no configuration
        /// fallback, so it stays empty until assigned.
        /// </summary>
        private string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

        private string _operId = string.Empty;

        /// <summary>
        /// 操作门店业绩人员id
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        /// <summary>
        /// Stored as given with no format check. It starts empty rather than null.
        /// </summary>
        private string _phone = string.Empty;

        /// <summary>
        /// 手机号码
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
    }
}
