/*
 * Models the reply to a shop-payment reversal in the same three layers as the other replies.
 * ReverseShopPayRet pairs resultCode, logicCode and resultMsg with a data holder.
 * ReverseShopPayRetData wraps one baseMapResponse. ReverseShopPayRetInfo carries the reversal's
 * sequence strings, operator, time, member, phone, returned and remaining up-score and points, the
 * refunded consumption amount and a list of per-card rows. The nested objects and the list are
 * created up front, so reading down the chain needs no null checks until a setter stores null.
 * Every value, amounts and balances included, is a string.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 冲正返回数据封装
    /// </summary>
    public class ReverseShopPayRet
    {
        /// <summary>
        /// Created eagerly, so callers must judge success from the status strings, not from whether
        /// this object is present.
        /// </summary>
        private ReverseShopPayRetData _basePlatformResponseData = new ReverseShopPayRetData();
        public ReverseShopPayRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        private string _resultCode = string.Empty;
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
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }


    /// <summary>
    /// 冲正返回数据封装
    /// </summary>
    public class ReverseShopPayRetData
    {
        private ReverseShopPayRetInfo _baseMapResponse = new ReverseShopPayRetInfo();
        public ReverseShopPayRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }

    }

    /// <summary>
    /// 冲正返回数据封装
    /// </summary>
    public class ReverseShopPayRetInfo
    {
        private string _shopName = string.Empty;
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        /// <summary>
        /// paySeq and kzPaySeq are independent strings; nothing here copies one into the other or
        /// compares them.
        /// </summary>
        private string _paySeq = string.Empty;
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }

        private string _kzPaySeq = string.Empty;
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }

        private string _fOperId = string.Empty;
        public string fOperId
        {
            get { return _fOperId; }
            set { _fOperId = value; }
        }

        private string _operTime = string.Empty;
        public string operTime
        {
            get { return _operTime; }
            set { _operTime = value; }
        }

        private string _memberId = string.Empty;
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        private string _myPhone = string.Empty;
        public string myPhone
        {
            get { return _myPhone; }
            set { _myPhone = value; }
        }

        /// <summary>
        /// Each returned figure has a remaining counterpart (returnUpNum with restUpNum,
        /// returnIntegral with restIntegral). The class does not compute one from the other, so a
        /// rest value is only as current as whatever set it.
        /// </summary>
        private string _returnUpNum = string.Empty;
        /// <summary>
        /// 退还上分数
        /// </summary>
        public string returnUpNum
        {
            get { return _returnUpNum; }
            set { _returnUpNum = value; }
        }

        private string _restUpNum = string.Empty;
        /// <summary>
        /// 剩余上分数
        /// </summary>
        public string restUpNum
        {
            get { return _restUpNum; }
            set { _restUpNum = value; }
        }

        private string _returnIntegral = string.Empty;
        /// <summary>
        /// 退还积分
        /// </summary>
        public string returnIntegral
        {
            get { return _returnIntegral; }
            set { _returnIntegral = value; }
        }

        private string _restIntegral = string.Empty;
        /// <summary>
        /// 剩余积分
        /// </summary>
        public string restIntegral
        {
            get { return _restIntegral; }
            set { _restIntegral = value; }
        }

        /// <summary>
        /// operFlg is an opaque string; this class defines no values for it.
        /// </summary>
        private string _operFlg = string.Empty;
        public string operFlg
        {
            get { return _operFlg; }
            set { _operFlg = value; }
        }

        /// <summary>
        /// Amount held as text; decimal.Parse on the empty default throws FormatException, so a
        /// reply that left it unset needs a check before conversion.
        /// </summary>
        private string _repealFee = string.Empty;
        /// <summary>
        /// 消费退还
        /// </summary>
        public string repealFee
        {
            get { return _repealFee; }
            set { _repealFee = value; }
        }



        /// <summary>
        /// Per-card rows of the reversal; the list starts empty, so a reply with no rows iterates
        /// zero times.
        /// </summary>
        private System.Collections.Generic.List<ReverseShopPayRetInfoDetail> _cardPayResultList = new System.Collections.Generic.List<ReverseShopPayRetInfoDetail>();
        public System.Collections.Generic.List<ReverseShopPayRetInfoDetail> cardPayResultList
        {
            get { return _cardPayResultList; }
            set { _cardPayResultList = value; }
        }
    }


    /// <summary>
    /// 冲正返回数据封装明细
    /// </summary>
    public class ReverseShopPayRetInfoDetail
    {
        private string _code = string.Empty;
        /// <summary>
        /// 卡序号
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _payName = string.Empty;
        public string payName
        {
            get { return _payName; }
            set { _payName = value; }
        }

        /// <summary>
        /// payMoney and remainMoney are separate strings; the remaining balance is read as reported
        /// and is not derived from the paid amount.
        /// </summary>
        private string _payMoney = string.Empty;
        public string payMoney
        {
            get { return _payMoney; }
            set { _payMoney = value; }
        }

        private string _remainMoney = string.Empty;
        public string remainMoney
        {
            get { return _remainMoney; }
            set { _remainMoney = value; }
        }

        /// <summary>
        /// payKey and payType sit side by side as unrelated strings; nothing maps one to the other
        /// here.
        /// </summary>
        private string _payKey = string.Empty;
        /// <summary>
        /// 卡类型
        /// </summary>
        public string payKey
        {
            get { return _payKey; }
            set { _payKey = value; }
        }

        private string _payType = string.Empty;
        public string payType
        {
            get { return _payType; }
            set { _payType = value; }
        }
    }
}
