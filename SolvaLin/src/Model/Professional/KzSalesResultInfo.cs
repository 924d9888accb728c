/*
 * Carries the outcome of a sales or recharge operation as a flat set of get/set properties. These
 * cover payment-channel identifiers, shopping-guide and sharer codes, document amounts, member
 * values before the change, order header data and goods totals. Each property reads and writes one
 * private field with no checks or side effects, so values can be filled in any order. Amounts in
 * the nested amount region are strings that default to "0", while balances, order totals and goods
 * totals are longs that default to 0, so callers convert between the two forms themselves.
 */
using Newtonsoft.Json;
using System.Web;

namespace SolvaLin.Model.Professional
{
    public class KzSalesResultInfo
    {
        #region 扫呗特含
        /// <summary>
        /// The four payment-channel fields in this region have no summaries. Each starts as an
        /// empty string and is stored exactly as given.
        /// </summary>
        private string _fEvmetorPayId = "";

        public string fEvmetorPayId
        {
            get { return _fEvmetorPayId; }
            set { _fEvmetorPayId = value; }
        }
        private string _fThirdPayWay = "";

        public string fThirdPayWay
        {
            get { return _fThirdPayWay; }
            set { _fThirdPayWay = value; }
        }
        private string _fShopName = "";

        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }
        private string _fShopCode = "";

        public string fShopCode
        {
            get { return _fShopCode; }
            set { _fShopCode = value; }
        }


        #endregion



        #region 导购员优先
        // 导购员优先
        private string _asstistandCode = string.Empty;

        /// <summary>
        /// The shopping-guide code, sharer code and sharer name are independent strings; setting
        /// one neither fills nor clears the others.
        /// </summary>
        public string asstistandCode
        {
            get { return _asstistandCode; }
            set { _asstistandCode = value; }
        }
        // 员工分享
        private string _pkCode = string.Empty;

        public string pkCode
        {
            get { return _pkCode; }
            set { _pkCode = value; }
        }
        // 分享人名称
        private string _pkName = string.Empty;

        public string pkName
        {
            get { return _pkName; }
            set { _pkName = value; }
        }

        #region 单据金额问题
        /// <summary>
        /// 金额
        /// </summary>
        private string _retMoney = "0";

        /// <summary>
        /// retMoney is a string set to "0" rather than a number, so combining it with the long
        /// fields below needs parsing first. An empty or non-numeric value assigned by a caller
        /// would fail that parse.
        /// </summary>
        public string retMoney
        {
            get { return _retMoney; }
            set { _retMoney = value; }
        }
        /// <summary>
        /// 金额扣减积分后
        /// </summary>
        private string _retAftMoney = "0";

        /// <summary>
        /// The class does not compute this after-points amount from retMoney, so the two agree only
        /// if the caller sets both.
        /// </summary>
        public string retAftMoney
        {
            get { return _retAftMoney; }
            set { _retAftMoney = value; }
        }
        /// <summary>
        /// 充值金额
        /// </summary>
        private string _pfRechageBefMoney = "0";

        /// <summary>
        /// The public name fRechageBefMoney reads and writes the differently named field
        /// _pfRechageBefMoney, and code inside the class must use the field's name.
        /// </summary>
        public string fRechageBefMoney
        {
            get { return _pfRechageBefMoney; }
            set { _pfRechageBefMoney = value; }
        }
        /// <summary>
        /// 充值消费加赠送金额
        /// </summary>
        private string _fRechageaftMoney = "0";

        /// <summary>
        /// Like the other recharge amounts, this spend-plus-bonus total is stored as given and is
        /// not checked against fRechageBefMoney or fRechageMoney.
        /// </summary>
        public string fRechageaftMoney
        {
            get { return _fRechageaftMoney; }
            set { _fRechageaftMoney = value; }
        }
        /// <summary>
        /// 充值余额
        /// </summary>
        private string _fRechageMoney = "0";

        public string fRechageMoney
        {
            get { return _fRechageMoney; }
            set { _fRechageMoney = value; }
        }
        #endregion
        #endregion
        
        #region 会员信息
        /// <summary>
        /// 会员姓名
        /// </summary>
        private string _fCusName = string.Empty;

        public string fCusName
        {
            get { return _fCusName; }
            set { _fCusName = value; }
        }
        /// <summary>
        /// 获取变更前会员余额(卡金)
        /// </summary>
        private long _fBeforeFee = 0;

        /// <summary>
        /// The values from before the change are longs that default to 0, so an unfilled result
        /// looks the same as a member whose balance really was zero.
        /// </summary>
        public long fBeforeFee
        {
            get { return _fBeforeFee; }
            set { _fBeforeFee = value; }
        }
        /// <summary>
        /// 获取变更前会员积分
        /// </summary>
        private long _fBeforeIntegral = 0;

        public long fBeforeIntegral
        {
            get { return _fBeforeIntegral; }
            set { _fBeforeIntegral = value; }
        }
        /// <summary>
        /// 获取变更前会员新次(09.2017)
        /// </summary>
        private long _fBeforeItemCount = 0;

        public long fBeforeItemCount
        {
            get { return _fBeforeItemCount; }
            set { _fBeforeItemCount = value; }
        }
        #endregion

        #region 订单信息
        /// <summary>
        /// 订单编号
        /// </summary>
        private string _fOrderNumber = string.Empty;

        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }
        /// <summary>
        /// 销售会员手机号
        /// </summary>
        private string _fBuildMemberCode = string.Empty;

        public string fBuildMemberCode
        {
            get { return _fBuildMemberCode; }
            set { _fBuildMemberCode = value; }
        }

        /// <summary>
        /// 收银方式名称
        /// </summary>
        private string _payName = string.Empty;

        public string payName
        {
            get { return _payName; }
            set { _payName = value; }
        }
        /// <summary>
        /// 客户手机
        /// </summary>
        private string _fPhone = string.Empty;

        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }
        /// <summary>
        /// 获取订单额(充值金额)
        /// </summary>
        private long _fOrderMoney = 0;

        /// <summary>
        /// fOrderMoney is a long, unlike the string amounts above. Nothing links it to retMoney, so
        /// the two can hold different figures.
        /// </summary>
        public long fOrderMoney
        {
            get { return _fOrderMoney; }
            set { _fOrderMoney = value; }
        }
        /// <summary>
        /// Order points have no summary. The field starts at 0 and, like fOrderMoney, is a plain
        /// long with no sign check.
        /// </summary>
        private long _fOrderIntegral = 0;

        public long fOrderIntegral
        {
            get { return _fOrderIntegral; }
            set { _fOrderIntegral = value; }
        }
        /// <summary>
        /// 卡号
        /// </summary>
        private string _fCardNo = string.Empty;

        public string fCardNo
        {
            get { return _fCardNo; }
            set { _fCardNo = value; }
        }
        /// <summary>
        /// 订单类型(改单状态)
        /// </summary>
        private string _fOrderType = string.Empty;

        /// <summary>
        /// fOrderType, fState and fOrderStateCode are free strings. The status name and the status
        /// code are kept apart, and neither is derived from the other.
        /// </summary>
        public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }
        /// <summary>
        /// 订单配送方式
        /// </summary>
        private string _fDeliveryType = string.Empty;

        public string fDeliveryType
        {
            get { return _fDeliveryType; }
            set { _fDeliveryType = value; }
        }
        /// <summary>
        /// 订单状名称
        /// </summary>
        private string _fState = string.Empty;

        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }
        /// <summary>
        ///  订单状态
        /// </summary>
        private string _fOrderStateCode = string.Empty;

        public string fOrderStateCode
        {
            get { return _fOrderStateCode; }
            set { _fOrderStateCode = value; }
        }
        /// <summary>
        /// 订单来源
        /// </summary>
        private string _fOrderResource = string.Empty;

        public string fOrderResource
        {
            get { return _fOrderResource; }
            set { _fOrderResource = value; }
        }
        /// <summary>
        /// 订单创建时间
        /// </summary>
        private string _fBuildTime = string.Empty;

        /// <summary>
        /// Times are stored as text rather than DateTime, so no format is enforced, and the empty
        /// default means the value is unset.
        /// </summary>
        public string fBuildTime
        {
            get { return _fBuildTime; }
            set { _fBuildTime = value; }
        }
        /// <summary>
        /// 订单完成时间/充值过期时间
        /// </summary>
        private string _fOrderOverTime = string.Empty;

        public string fOrderOverTime
        {
            get { return _fOrderOverTime; }
            set { _fOrderOverTime = value; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        private string _fOperId = string.Empty;

        /// <summary>
        /// This operator ID and name pair also appears in KzSalesInitParamResult, but the two
        /// classes share no storage, so each must be set on its own.
        /// </summary>
        public string fOperId
        {
            get { return _fOperId; }
            set { _fOperId = value; }
        }
        /// <summary>
        /// 操作员姓名
        /// </summary>
        private string _fUserName = string.Empty;

        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }
        #endregion

        #region 商品信息
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _fGoodsName = string.Empty;

        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        /// <summary>
        /// 商品数目(暂无，前台开单时关联查询获取)
        /// </summary>
        private long _fGoodsCount = 0;
        /// <summary>
        /// fPayNum and fGoodsNum sit between _fGoodsCount and its property further down. The
        /// goods-count summary above belongs to _fGoodsCount, not to these two strings.
        /// </summary>
        private string _fPayNum = string.Empty;

        public string fPayNum
        {
            get { return _fPayNum; }
            set { _fPayNum = value; }
        }
        private string _fGoodsNum = string.Empty;

        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        /// <summary>
        /// fGoodsCount reads and writes _fGoodsCount, declared above fPayNum. It starts at 0 and is
        /// not counted from any goods list here.
        /// </summary>
        public long fGoodsCount
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }
        /// <summary>
        /// 商品总价
        /// </summary>
        private long _fGoodsSumAmount = 0;

        /// <summary>
        /// fGoodsSumAmount and fGoodsSumIntegral are stored totals; this class does not add them
        /// up.
        /// </summary>
        public long fGoodsSumAmount
        {
            get { return _fGoodsSumAmount; }
            set { _fGoodsSumAmount = value; }
        }
        private long _fGoodsSumIntegral = 0;

        public long fGoodsSumIntegral
        {
            get { return _fGoodsSumIntegral; }
            set { _fGoodsSumIntegral = value; }
        }
        /// <summary>
        /// 所属导购ID
        /// </summary>
        private string _fAssistant = string.Empty;

        public string fAssistant
        {
            get { return _fAssistant; }
            set { _fAssistant = value; }
        }
        /// <summary>
        /// 获取本次消费(卡金)
        /// </summary>
        private long _fFee = 0;

        /// <summary>
        /// fFee and fIntegral hold this transaction's card-money and points spend. The class stores
        /// no balance after the change, so a caller that needs one works it out, for example 500
        /// before minus 120 spent gives 380.
        /// </summary>
        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }
        /// <summary>
        /// 获取本次消费积分
        /// </summary>
        private long _fIntegral = 0;

        public long fIntegral
        {
            get { return _fIntegral; }
            set { _fIntegral = value; }
        }
        /// <summary>
        /// fPayType and fPayTime are plain strings with no summaries; fPayTime, like the other
        /// times, is neither parsed nor checked.
        /// </summary>
        private string _fPayType = string.Empty;

        public string fPayType
        {
            get { return _fPayType; }
            set { _fPayType = value; }
        }
        private string _fPayTime = string.Empty;

        public string fPayTime
        {
            get { return _fPayTime; }
            set { _fPayTime = value; }
        }
        #endregion
    }
}
