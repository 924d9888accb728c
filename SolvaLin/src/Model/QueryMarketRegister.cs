namespace SolvaLin.Model
{
    /// <summary>
    /// Query for a marketing register. All fields are plain values that start empty, and none of
    /// them fall back to UserConfig.
    /// </summary>
    public class QueryMarketRegister
    {
        /// <summary>
        /// PERSON
        /// </summary>
        private string _packageType = string.Empty;
        /// <summary>
        /// PER_PERSON_VALUE
        /// </summary>
        private string _packageCode = string.Empty;
        /// <summary>
        /// 商户编号
        /// </summary>
        private string _merchantId = string.Empty;
        /// <summary>
        /// 门店编号
        /// </summary>
        private string _shopId = string.Empty;
        /// <summary>
        /// 密钥
        /// </summary>
        private string _keyt = string.Empty;
        /// <summary>
        /// 操作员ID
        /// </summary>
        private string _operId = string.Empty;
        /// <summary>
        /// 操作员姓名
        /// </summary>
        private string _operName = string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        private string _terminalNo = string.Empty;
        /// <summary>
        /// 时间
        /// </summary>
        private string _time = string.Empty;
        /// <summary>
        /// PERSON
        /// </summary>
        public string packageType
        {
            // The expected value is "PERSON", and it stays empty unless a caller sets it.
            get { return _packageType; }
            set { _packageType = value; }
        }
        /// <summary>
        /// PER_PERSON_VALUE
        /// </summary>
        public string packageCode
        {
            // The expected value is "PER_PERSON_VALUE", and it stays empty unless a caller sets
            // it.
            get { return _packageCode; }
            set { _packageCode = value; }
        }

        /// <summary>
        /// 商户编号
        /// </summary>
        public string merchantId
        {
            // Set directly, with no fallback to the "MerchantId" config entry.
            get { return _merchantId; }
            set { _merchantId = value; }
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
        /// 密钥
        /// </summary>
        public string keyt
        {
            // Set directly. Unlike the order classes, this has no fallback to the "Key" config
            // entry.
            get { return _keyt; }
            set { _keyt = value; }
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
        /// 操作员姓名
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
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
        /// yyyy-MM-dd HH:mm:ss格式的下单时间
        /// </summary>
        public string time
        {
            // Held as a string, so callers must format it as yyyy-MM-dd HH:mm:ss themselves;
            // nothing here checks the format.
            get { return _time; }
            set { _time = value; }
        }
    }
}
