/*
 * Gathers into one flat object every field that shop order payment, revoke and query operations
 * may need, with no nesting or behaviour. Text fields default to empty strings, and counts, codes
 * and money default to zero, so an unfilled field reads as "" or 0 rather than null. Several
 * concepts appear more than once under different names: three order identifiers, two phone fields,
 * and operator data under both f-prefixed and plain names. Each copy is independent; setting one
 * never updates another. Money is held in long fields, so amounts are whole numbers in some unit
 * chosen by the caller.
 */
namespace SolvaLin.Model.Professional
{
    public class ShopOrderPayMainInfo
    {

        #region 属性

        private string _fOperatorName = string.Empty;
        /// <summary>
        /// 操作员名称
        /// </summary>
        public string fOperatorName
        {
            get { return _fOperatorName; }
            set { _fOperatorName = value; }
        }



        /// <summary>
        /// One of three separate order identifiers here, alongside orderNum and fOrderNum. A caller
        /// filling one must fill the others explicitly if the receiving side reads them.
        /// </summary>
        private string _fSsisOrderNumber = string.Empty;
        /// <summary>
        /// 商家原始订单号
        /// </summary>
        public string fSsisOrderNumber
        {
            get { return _fSsisOrderNumber; }
            set { _fSsisOrderNumber = value; }
        }

        private string _orderNum = string.Empty;
        /// <summary>
        /// 本单流水号
        /// </summary>
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }


        private string _cusCode = string.Empty;
        /// <summary>
        /// 客户编码
        /// </summary>
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }

        private string _fState = string.Empty;
        /// <summary>
        /// 订单状态
        /// </summary>
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }

        private string _fPayNum = string.Empty;
        /// <summary>
        /// 订单支付流水号Id
        /// </summary>
        public string fPayNum
        {
            get { return _fPayNum; }
            set { _fPayNum = value; }
        }
        private string _fOrderNum = string.Empty;
        /// <summary>
        /// 订单号
        /// </summary>
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }

        /// <summary>
        /// A long, so fractional amounts cannot be stored. A value like 12.5 must be scaled to a
        /// whole unit before assignment, and a long also leaves room far beyond int totals.
        /// </summary>
        private long _fFee = 0;
        /// <summary>
        /// 支付金额
        /// </summary>
        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }

        private string _fOptType = string.Empty;
        /// <summary>
        /// 操作类型
        /// </summary>
        public string fOptType
        {
            get { return _fOptType; }
            set { _fOptType = value; }
        }

        /// <summary>
        /// Held as an int, while shopId further down is a string. Moving a shop identifier between
        /// them needs parsing one way and formatting the other.
        /// </summary>
        private int _fShopCode = 0;
        /// <summary>
        /// 商家ID
        /// </summary>
        public int fShopCode
        {
            get { return _fShopCode; }
            set { _fShopCode = value; }
        }

        private string _fPayTime = string.Empty;
        /// <summary>
        /// 支付时间
        /// </summary>
        public string fPayTime
        {
            get { return _fPayTime; }
            set { _fPayTime = value; }
        }
        private string _fPayer = string.Empty;
        /// <summary>
        /// 付款人
        /// </summary>
        public string fPayer
        {
            get { return _fPayer; }
            set { _fPayer = value; }
        }

        private string _fOperId = string.Empty;
        /// <summary>
        /// 操作员Id
        /// </summary>
        public string fOperId
        {
            get { return _fOperId; }
            set { _fOperId = value; }
        }

        /// <summary>
        /// The 0 default means a new object asks for the full-revoke case unless a caller sets 1.
        /// </summary>
        private int _fRevokeType = 0;
        /// <summary>
        /// 撤销类型0 全撤消,1部分撤消
        /// </summary>
        public int fRevokeType
        {
            get { return _fRevokeType; }
            set { _fRevokeType = value; }
        }

        private string _fRevokeReason = string.Empty;
        /// <summary>
        /// 撤消原因
        /// </summary>
        public string fRevokeReason
        {
            get { return _fRevokeReason; }
            set { _fRevokeReason = value; }
        }

        /// <summary>
        /// Independent of fFee and fOriOrderMoney. No code here sums or checks them against each
        /// other, so any total must be computed before assignment.
        /// </summary>
        private long _fFeeAll = 0;
        /// <summary>
        /// 进出货总金额
        /// </summary>
        public long fFeeAll
        {
            get { return _fFeeAll; }
            set { _fFeeAll = value; }
        }

        /// <summary>
        /// Default 0 already matches the value the summary asks for, so callers only touch it to
        /// send something else.
        /// </summary>
        private int _fBeforePay = 0;
        /// <summary>
        /// 是否支付结算（选0）
        /// </summary>
        public int fBeforePay
        {
            get { return _fBeforePay; }
            set { _fBeforePay = value; }
        }


        /// <summary>
        /// startTime and endTime are free strings with no format checking or ordering check, so an
        /// end before the start is stored as given.
        /// </summary>
        private string _startTime = string.Empty;
        /// <summary>
        /// 消费开始时间
        /// </summary>
        public string startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        private string _endTime = string.Empty;
        /// <summary>
        /// 消费结束时间
        /// </summary>
        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        private string _cardCode = string.Empty;
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }
        private string _fShopUserCode = string.Empty;
        /// <summary>
        /// 操作员
        /// </summary>
        public string fShopUserCode
        {
            get { return _fShopUserCode; }
            set { _fShopUserCode = value; }
        }
        /// <summary>
        /// phone and fPhone are distinct fields; whichever one the receiving side reads is the one
        /// that must be set.
        /// </summary>
        private string _phone = string.Empty;
        /// <summary>
        /// 手机系
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private string _fPhone = string.Empty;
        /// <summary>
        /// 手机号
        /// </summary>
        public string fPhone
        {
            get
            {
                return _fPhone;
            }
            set
            {
                _fPhone = value;
            }
        }



        /// <summary>
        /// Starts at 0. Whether paging counts from 0 or 1 is not set here, so callers choose the
        /// value explicitly.
        /// </summary>
        private int _pageNum = 0;
        /// <summary>
        /// 页码
        /// </summary>
        public int pageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }

        /// <summary>
        /// A third money field beside fFee and fFeeAll, also long and also defaulting to 0.
        /// </summary>
        private long _fOriOrderMoney = 0;
        /// <summary>
        ///真实金额
        /// </summary>
        public long fOriOrderMoney
        {
            get { return _fOriOrderMoney; }
            set { _fOriOrderMoney = value; }
        }




        /// <summary>
        /// merchantId, shopId, operId, operName and keyt form the identity block also seen on other
        /// request models here. They default to empty strings, so a request built without them
        /// carries "" for each.
        /// </summary>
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

        private string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        private string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        /// <summary>
        /// Passed through unchanged. This object does no key derivation or signing, so the caller
        /// supplies the final value.
        /// </summary>
        private string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        #endregion

    }
}
