/*
 * Carries the request for confirming a card return: operator, merchant, store and token context,
 * the card's codes, a return amount, a remark and a long fGoodsNeedsIntegral value. The private
 * fields are declared together at the top, and their plain get/set properties follow further down.
 */
namespace SolvaLin.Model.Functions
{
    public class WDcardBackConfirm
    {
        /// <summary>
        /// The page number starts at 1 instead of the int default of 0, so a fresh instance reports
        /// page 1.
        /// </summary>
        private int _PageNum = 1; // 页数
        public int PageNum
        {
            get { return _PageNum; }
            set { _PageNum = value; }
        }
        private string _merchantId = string.Empty; // 商户ID
        private string _shopId = string.Empty;  // 门店ID
        private string _operId = string.Empty;  // 操作员ID
        private string _operName = string.Empty;// 员工名称
        private string _keyt = string.Empty; // 令牌
        private string _darkCode = string.Empty; // 暗码
        private string _userCode = string.Empty; // 会员卡号
        /// <summary>
        /// The return amount is text here, as in WDcardBackInfo.retreatMoney, so it copies across
        /// unchanged but must be parsed before any arithmetic.
        /// </summary>
        private string _retreatMoney = string.Empty; // 退款金额

        public string retreatMoney
        {
            get { return _retreatMoney; }
            set { _retreatMoney = value; }
        }
        private string _bz = string.Empty; // 备注
        /// <summary>
        /// The same name and long type appear in WDcardBackInfo, so the value moves between the two
        /// without conversion.
        /// </summary>
        private long _fGoodsNeedsIntegral = 0;

        public long fGoodsNeedsIntegral
        {
            get { return _fGoodsNeedsIntegral; }
            set { _fGoodsNeedsIntegral = value; }
        }

        public string bz
        {
            get { return _bz; }
            set { _bz = value; }
        }

        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }

        public string userCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
    }
}
