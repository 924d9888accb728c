namespace SolvaLin.Model
{
    /// <summary>
    /// Operator and terminal identity. Unlike the order classes, merchantId has no fallback to
    /// UserConfig; it is empty until set.
    /// </summary>
    public class ShopUsers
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
        /// 操作员姓名
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        /// <summary>
        /// 商户编号
        /// </summary>
        public string merchantId
        {
            // Plain value with no config lookup, so an unset merchant ID stays empty.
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
        /// 操作员ID
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
    }
}
