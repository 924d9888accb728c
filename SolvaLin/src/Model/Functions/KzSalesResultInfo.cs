/*
 * Holds one sales or recharge result as plain get/set properties, each reading and writing its own
 * private field with no validation or derived values. Amount-like fields mix types: order totals,
 * card balances and fees are long, while cash-cancel and recharge amounts are strings defaulting
 * to "0". Other strings default to empty and longs to 0.
 */
namespace SolvaLin.Model.Functions
{
    /// <summary>
    /// With no constructor, defaults come only from the field initializers below. Nothing here is
    /// null until a caller assigns null, which every setter accepts and every getter then returns.
    /// </summary>
    public class KzSalesResultInfo
    {
        /// <summary>
        /// 开单人编码
        /// </summary>
        public string asstistandCode
        {
            // The value is stored exactly as given, with no trimming, format check or lookup
            // against pkCode or fAssistant.
            get
            {
                return this._asstistandCode;
            }
            set
            {
                this._asstistandCode = value;
            }
        }
        /// <summary>
        /// 开单人编码
        /// </summary>
        public string pkCode
        {
            // Kept in its own field, so setting pkCode never changes asstistandCode even though
            // both carry the same description; code that needs both must set both.
            get
            {
                return this._pkCode;
            }
            set
            {
                this._pkCode = value;
            }
        }
        /// <summary>
        /// 开单人名称
        /// </summary>
        public string pkName
        {
            // Stored independently of pkCode; nothing here keeps the code and name pair
            // consistent.
            get
            {
                return this._pkName;
            }
            set
            {
                this._pkName = value;
            }
        }
        /// <summary>
        /// 现金撤销金额
        /// </summary>
        public string retMoney
        {
            // A string defaulting to "0", so code that parses it as a number gets 0 when it was
            // never set. An empty string or null assigned by a caller would not parse as a number.
            get
            {
                return this._retMoney;
            }
            set
            {
                this._retMoney = value;
            }
        }
        /// <summary>
        /// 现金撤销后流水账余额
        /// </summary>
        public string retAftMoney
        {
            // Set independently of retMoney: assigning retMoney "100" leaves this at its default
            // "0" until a caller sets it too.
            get
            {
                return this._retAftMoney;
            }
            set
            {
                this._retAftMoney = value;
            }
        }

        /// <summary>
        /// 充值前余额
        /// </summary>
        public string fRechageBefMoney
        {
            // Backed by _pfRechageBefMoney, whose name differs from the property's, so a rename or
            // search must follow both spellings.
            get
            {
                return this._pfRechageBefMoney;
            }
            set
            {
                this._pfRechageBefMoney = value;
            }
        }
        /// <summary>
        /// 充值后余额
        /// </summary>
        public string fRechageaftMoney
        {
            // No arithmetic links the three recharge fields: setting fRechageBefMoney to "100" and
            // fRechageMoney to "50" leaves this at "0" until it is assigned.
            get
            {
                return this._fRechageaftMoney;
            }
            set
            {
                this._fRechageaftMoney = value;
            }
        }
        /// <summary>
        /// 充值金额
        /// </summary>
        public string fRechageMoney
        {
            // Held as text like the other recharge amounts, so combining it with fOrderMoney or
            // fFee, which are long, needs an explicit conversion.
            get
            {
                return this._fRechageMoney;
            }
            set
            {
                this._fRechageMoney = value;
            }
        }
        /// <summary>
        /// 消费人姓名
        /// </summary>
        public string fCusName 
        {
            // Only a stored name; nothing ties it to fBuildMemberCode or fCardNo.
            get
            {
                return this._fCusName;
            }
            set
            {
                this._fCusName = value;
            }
        }
        /// <summary>
        /// 消费人的会员卡的剩余余额,(单位:分)
        /// </summary>
        public long fBeforeFee
        {
            // Counted in cents as a long, so a balance of 12.34 is stored as 1234; integer
            // division by 100 would drop the 34.
            get
            {
                return this._fBeforeFee;
            }
            set
            {
                this._fBeforeFee = value;
            }
        }
        /// <summary>
        /// 消费前卡内积分
        /// </summary>
        public long fBeforeIntegral
        {
            // Points before the purchase, a long defaulting to 0; no setter here subtracts
            // fIntegral or fOrderIntegral from it.
            get
            {
                return this._fBeforeIntegral;
            }
            set
            {
                this._fBeforeIntegral = value;
            }
        }
        /// <summary>
        /// 消费人卡上的剩余次数，计次卡显示卡上剩余次数 
        /// </summary>
        public long fBeforeItemCount
        {
            // The default 0 cannot be told apart from a card that really has zero uses left, since
            // the type has no unset marker.
            get
            {
                return this._fBeforeItemCount;
            }
            set
            {
                this._fBeforeItemCount = value;
            }
        }
        /// <summary>
        /// 订单编码
        /// </summary>
        public string fOrderNumber 
        {
            // Text, so leading zeros in an order number survive where a numeric type would drop
            // them.
            get
            {
                return this._fOrderNumber;
            }
            set
            {
                this._fOrderNumber = value;
            }
        }//订单编码
        /// <summary>
        /// 消费人编码
        /// </summary>
        public string fBuildMemberCode 
        {
            // A string code, so "007" and "7" are different values here.
            get
            {
                return this._fBuildMemberCode;
            }
            set
            {
                this._fBuildMemberCode = value;
            }
        }//消费人编码
        /// <summary>
        /// 消费人电话 
        /// </summary>
        public string fPhone 
        {
            // Stored as a string, which keeps leading zeros intact.
            get
            {
                return this._fPhone;
            }
            set
            {
                this._fPhone = value;
            }
        }//消费人电话
        /// <summary>
        /// 消费人卡上定义名称 
        /// </summary>
        public string payName
        {
            // Separate from fPayNum and fPayType; the three are set one by one and nothing here
            // keeps them consistent.
            get
            {
                return this._payName;
            }
            set
            {
                this._payName = value;
            }
        }
        /// <summary>
        /// 订单总金额，(单位:分)
        /// </summary>
        public long fOrderMoney 
        {
            // Order total in cents, so 99.50 is held as 9950. It is not derived from the goods
            // fields.
            get
            {
                return this._fOrderMoney;
            }
            set
            {
                this._fOrderMoney = value;
            }
        }//订单总金额
        /// <summary>
        /// 消费人的会员卡卡号
        /// </summary>
        public string fCardNo 
        {
            // A string, so card numbers with leading zeros or more digits than a long can hold
            // survive intact.
            get
            {
                return this._fCardNo;
            }
            set
            {
                this._fCardNo = value;
            }
        }
        /// <summary>
        /// 订单类型关联code_type等于0021的值
        /// </summary>
        public string fOrderType 
        {
            // Holds the code value as a string; this class performs no lookup against the code
            // table named in its description.
            get
            {
                return this._fOrderType;
            }
            set
            {
                this._fOrderType = value;
            }
        }//订单类型关联code_type等于0021的值
        /// <summary>
        /// 此笔订单总积分
        /// </summary>
        public long fOrderIntegral 
        {
            // Set independently of fGoodsSumIntegral and fIntegral; nothing here sums goods points
            // into this total.
            get
            {
                return this._fOrderIntegral;
            }
            set
            {
                this._fOrderIntegral = value;
            }
        }//此笔订单总积分
        /// <summary>
        /// 配送方式
        /// </summary>
        public string fDeliveryType 
        {
            // Starts empty, so an unset delivery type reads as "" rather than null.
            get
            {
                return this._fDeliveryType;
            }
            set
            {
                this._fDeliveryType = value;
            }
        }
        /// <summary>
        /// 订单状态
        /// </summary>
        public string fState 
        {
            // fState and fOrderStateCode live in separate fields, so changing one never updates
            // the other.
            get
            {
                return this._fState;
            }
            set
            {
                this._fState = value;
            }
        }//订单状态
        /// <summary>
        /// 订单状态编码
        /// </summary>
        public string fOrderStateCode 
        {
            get
            {
                return this._fOrderStateCode;
            }
            set
            {
                this._fOrderStateCode = value;
            }
        }//订单状态编码
        /// <summary>
        /// 订单来源
        /// </summary>
        public string fOrderResource 
        {
            get
            {
                return this._fOrderResource;
            }
            set
            {
                this._fOrderResource = value;
            }
        }//订单来源
        /// <summary>
        /// 订单创建时间
        /// </summary>
        public string fBuildTime 
        {
            // Times are kept as caller-formatted strings with no parsing, so an unparsable value
            // is stored without error.
            get
            {
                return this._fBuildTime;
            }
            set
            {
                this._fBuildTime = value;
            }
        }//订单创建时间
        /// <summary>
        /// 订单失效时间
        /// </summary>
        public string fOrderOverTime 
        {
            // Nothing here checks that this time comes after fBuildTime.
            get
            {
                return this._fOrderOverTime;
            }
            set
            {
                this._fOrderOverTime = value;
            }
        }//订单失效时间
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string fPayNum 
        {
            get
            {
                return this._fPayNum;
            }
            set
            {
                this._fPayNum = value;
            }
        }
        /// <summary>
        /// 订单操作人ID
        /// </summary>
        public string fOperId 
        {
            get
            {
                return this._fOperId;
            }
            set
            {
                this._fOperId = value;
            }
        }//订单操作人ID
        /// <summary>
        /// 订单操作人中文
        /// </summary>
        public string fUserName
        {
            // Stored apart from fOperId; nothing keeps the id and display name matched.
            get
            {
                return this._fUserName;
            }
            set
            {
                this._fUserName = value;
            }
        }//订单操作人中文
        /// <summary>
        /// 商品编码 
        /// </summary>
        public string fGoodsNum 
        {
            // Goods code as text, independent of fGoodsName; nothing looks one up from the other.
            get
            {
                return this._fGoodsNum;
            }
            set
            {
                this._fGoodsNum = value;
            }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string fGoodsName 
        {
            get
            {
                return this._fGoodsName;
            }
            set
            {
                this._fGoodsName = value;
            }
        }
        /// <summary>
        /// 购买次数
        /// </summary>
        public long fGoodsCount 
        {
            // A long count defaulting to 0. fGoodsSumAmount is not recomputed from it, so setting
            // a count of 3 leaves the total at whatever was last assigned.
            get
            {
                return this._fGoodsCount;
            }
            set
            {
                this._fGoodsCount = value;
            }
        }
        /// <summary>
        /// 购买次数商品总价
        /// </summary>
        public long fGoodsSumAmount 
        {
            // Unlike fOrderMoney and fBeforeFee, no unit is stated for this amount, so check the
            // producer before mixing the values.
            get
            {
                return this._fGoodsSumAmount;
            }
            set
            {
                this._fGoodsSumAmount = value;
            }
        }
        /// <summary>
        /// 购买数量商品积分
        /// </summary>
        public long fGoodsSumIntegral 
        {
            // Independent of fGoodsCount; no per-unit points value is stored from which it could
            // be checked.
            get
            {
                return this._fGoodsSumIntegral;
            }
            set
            {
                this._fGoodsSumIntegral = value;
            }
        }
        /// <summary>
        /// 开单人
        /// </summary>
        public string fAssistant 
        {
            get
            {
                return this._fAssistant;
            }
            set
            {
                this._fAssistant = value;
            }
        }
        /// <summary>
        /// 消费金额
        /// </summary>
        public long fFee 
        {
            // Set apart from fOrderMoney, so the two can differ; no code here reconciles them.
            get
            {
                return this._fFee;
            }
            set
            {
                this._fFee = value;
            }
        }
        /// <summary>
        /// 消费积分
        /// </summary>
        public long fIntegral 
        {
            // Subtracting this from fBeforeIntegral to get the remaining points is left to
            // callers, since no after-points field exists here.
            get
            {
                return this._fIntegral;
            }
            set
            {
                this._fIntegral = value;
            }
        }
        /// <summary>
        /// 消费方式
        /// </summary>
        public string fPayType 
        {
            get
            {
                return this._fPayType;
            }
            set
            {
                this._fPayType = value;
            }
        }
        /// <summary>
        /// 消费时间
        /// </summary>
        public string fPayTime 
        {
            // Kept as text like fBuildTime, so sorting these strings orders them by time only if
            // every caller uses one fixed-width format.
            get
            {
                return this._fPayTime;
            } 
            set
            {
                this._fPayTime = value;
            }
        }

        #region 私有字段
        /// <summary>
        /// Initializers run when the object is created, giving the defaults that every getter
        /// returns until a value is set.
        /// </summary>
        private string _asstistandCode = string.Empty;
        private string _pkCode = string.Empty;
        private string _pkName = string.Empty;
        /// <summary>
        /// 现金撤销金额
        /// </summary>
        private string _retMoney = "0";
        /// <summary>
        /// 现金撤销后流水账余额
        /// </summary>
        private string _retAftMoney = "0";

        /// <summary>
        /// 充值前余额
        /// </summary>
        private string _pfRechageBefMoney = "0";
        /// <summary>
        /// 充值后余额
        /// </summary>
        private string _fRechageaftMoney = "0";
        /// <summary>
        /// 充值金额
        /// </summary>
        private string _fRechageMoney = "0";
        /// <summary>
        /// 消费人姓名
        /// </summary>
        private string _fCusName = string.Empty;
        /// <summary>
        /// 消费人的会员卡的剩余余额,(单位:分)
        /// </summary>
        private long _fBeforeFee = 0;
        /// <summary>
        /// 消费前卡内积分
        /// </summary>
        private long _fBeforeIntegral = 0;
        /// <summary>
        /// 消费人卡上的剩余次数，计次卡显示卡上剩余次数 
        /// </summary>
        private long _fBeforeItemCount = 0;
        /// <summary>
        /// 订单编码
        /// </summary>
        private string _fOrderNumber = string.Empty;//订单编码
        /// <summary>
        /// 消费人编码
        /// </summary>
        private string _fBuildMemberCode = string.Empty;//消费人编码
        /// <summary>
        /// 消费人电话 
        /// </summary>
        private string _fPhone = string.Empty;//消费人电话
        /// <summary>
        /// 订单总金额，(单位:分)
        /// </summary>
        private long _fOrderMoney = 0;//订单总金额
        /// <summary>
        /// 消费人卡上定义名称
        /// </summary>
        private string _payName = string.Empty;
        /// <summary>
        /// Backs fOrderIntegral and starts at 0, like every long field.
        /// </summary>
        private long _fOrderIntegral = 0;//此笔订单总积分
        /// <summary>
        /// 消费人的会员卡卡号
        /// </summary>
        private string _fCardNo = string.Empty;
        /// <summary>
        /// 订单类型关联code_type等于0021的值
        /// </summary>
        private string _fOrderType = string.Empty;//订单类型关联code_type等于0021的值
        /// <summary>
        /// 配送方式
        /// </summary>
        private string _fDeliveryType = string.Empty;//配送方式 
        /// <summary>
        /// 订单状态
        /// </summary>
        private string _fState = string.Empty;//订单状态
        /// <summary>
        /// 订单状态编码
        /// </summary>
        private string _fOrderStateCode = string.Empty;//订单状态编码
        /// <summary>
        /// Backs fOrderResource and starts empty, so an unset source reads as "" rather than null.
        /// </summary>
        private string _fOrderResource = string.Empty;//订单来源
        /// <summary>
        /// 订单创建时间
        /// </summary>
        private string _fBuildTime = string.Empty;//订单创建时间
        /// <summary>
        /// 订单失效时间
        /// </summary>
        private string _fOrderOverTime = string.Empty;//订单失效时间
        /// <summary>
        /// 订单操作人ID
        /// </summary>
        private string _fOperId = string.Empty;//订单操作人ID
        /// <summary>
        /// 订单操作人中文
        /// </summary>
        private string _fUserName = string.Empty;//订单操作人中文
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _fGoodsName = string.Empty;
        /// <summary>
        /// 购买次数 
        /// </summary>
        private long _fGoodsCount = 0;
        /// <summary>
        /// 支付方式名称 
        /// </summary>
        private string _fPayNum = string.Empty;
        /// <summary>
        /// 商品编码
        /// </summary>
        private string _fGoodsNum = string.Empty;
        /// <summary>
        /// 购买次数商品总价
        /// </summary>
        private long _fGoodsSumAmount = 0;
        /// <summary>
        /// 购买数量商品积分
        /// </summary>
        private long _fGoodsSumIntegral = 0;
        /// <summary>
        /// 开单人
        /// </summary>
        private string _fAssistant = string.Empty;
        /// <summary>
        /// 消费金额
        /// </summary>
        private long _fFee = 0;


        /// <summary>
        /// 消费积分
        /// </summary>
        private long _fIntegral = 0;
        /// <summary>
        /// 消费方式
        /// </summary>
        private string _fPayType = string.Empty;
        /// <summary>
        /// 消费时间
        /// </summary>
        private string _fPayTime = string.Empty;
        #endregion
    }
}
