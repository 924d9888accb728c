/*
 * Models an auto-upgrade check reply using the same nested envelope as the other responses.
 * autoUpgradeRet holds resultCode, logicCode and resultMsg, and basePlatformResponseData wraps an
 * autoUpgradeRetData. That object's baseMapResponse is an autoUpgrade carrying the current and
 * target version strings plus merchant, shop, operator and key fields. Every string starts empty
 * and every nested object is created at construction, so the full chain can be read on a fresh
 * instance.
 */
namespace SolvaLin.Model.Professional
{
    public class autoUpgradeRet
    {
        private autoUpgradeRetData _basePlatformResponseData = new autoUpgradeRetData();
        /// <summary>
        /// 请求参数
        /// </summary>
        public autoUpgradeRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }


        private string _resultCode = string.Empty;
        /// <summary>
        /// 错误码
        /// </summary>
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        /// <summary>
        /// 描述信息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }


    public class autoUpgradeRetData
    {
        /// <summary>
        /// Created eagerly, so reading basePlatformResponseData.baseMapResponse.upVersion on a new
        /// reply yields "" instead of throwing.
        /// </summary>
        private autoUpgrade _baseMapResponse = new autoUpgrade();
        /// <summary>
        /// 请求参数
        /// </summary>
        public autoUpgrade baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    public class autoUpgrade
    {
        /// <summary>
        /// Version values are kept as opaque strings. Nothing here parses or orders them, so
        /// deciding whether upVersion is newer than currentVersion is left to the caller; comparing
        /// them as plain strings would put "10" before "9".
        /// </summary>
        private string _currentVersion = string.Empty;
        /// <summary>
        /// 当前版本
        /// </summary>
        public string currentVersion
        {
            get
            {
                return _currentVersion;
            }
            set
            {
                _currentVersion = value;
            }
        }

        /// <summary>
        /// Empty by default, so an unset target version cannot be told apart from a reply that sent
        /// "".
        /// </summary>
        private string _upVersion = string.Empty;
        /// <summary>
        /// 升级版本
        /// </summary>
        public string upVersion
        {
            get
            {
                return _upVersion;
            }
            set
            {
                _upVersion = value;
            }
        }

        /// <summary>
        /// The identity fields repeat the request-side block used elsewhere, so this one object can
        /// be sent and received with the same shape.
        /// </summary>
        private string _merchantId = string.Empty;
        /// <summary>
        /// 商户ID
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        private string _shopId = string.Empty;
        /// <summary>
        /// 商户门店ID
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        private string _operId = string.Empty;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        private string _operName = string.Empty;
        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        /// <summary>
        /// Stored as given, with no transformation in this class.
        /// </summary>
        private string _keyt = string.Empty;
        /// <summary>
        /// 密钥
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
    }
}
