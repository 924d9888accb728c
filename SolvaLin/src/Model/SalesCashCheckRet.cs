/*
 * Models the reply to a sales shift or day-end report query in three layers. SalesCashCheckRet
 * holds resultCode, logicCode and resultMsg with a data holder, SalesCashCheckRetData wraps a
 * single baseMapResponse, and SalesCashCheckRetInfo holds the report itself. The report pairs six
 * transaction counts, kept as strings, with result objects for each area. It adds cost and
 * card-return figures and an income total. Every nested object is created with its owner, so a
 * report read before it is filled yields empty defaults instead of null references.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 销售日结班报表查询返回结果
    /// </summary>
    public class SalesCashCheckRet
    {
        /// <summary>
        /// Eager like the payload beneath it; success has to be read from the status strings.
        /// </summary>
        private SalesCashCheckRetData _basePlatformResponseData = new SalesCashCheckRetData();
        public SalesCashCheckRetData basePlatformResponseData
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
    /// 销售日结班报表查询返回结果数据
    /// </summary>
    public class SalesCashCheckRetData
    {
        private SalesCashCheckRetInfo _baseMapResponse = new SalesCashCheckRetInfo();
        public SalesCashCheckRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }


    /// <summary>
    /// 销售日结班报表查询返回结果数据实体
    /// </summary>
    public class SalesCashCheckRetInfo
    {
        /// <summary>
        /// 卡倒扣查询
        /// </summary>
        private RechargeMoneyResultInfo _consumeSuperCardResult = new RechargeMoneyResultInfo();
        /// <summary>
        /// This uses RechargeMoneyResultInfo, the same type as the recharge, goods, gift and
        /// item-recharge results, so five fields share one shape and can be read by the same code.
        /// </summary>
        public RechargeMoneyResultInfo consumeSuperCardResult
        {
            get { return _consumeSuperCardResult; }
            set { _consumeSuperCardResult = value; }
        }


        private string _shopName = string.Empty;
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        private string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        /// <summary>
        /// The report window bounds are free text; no order between startTime and endTime is
        /// enforced here.
        /// </summary>
        private string _startTime = string.Empty;
        public string startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        private string _endTime = string.Empty;
        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// 充值笔数
        /// </summary>
        private string _rechargeMoneyCount = string.Empty;
        /// <summary>
        /// Each count is a string held apart from its matching result object. For example, nothing
        /// keeps rechargeMoneyCount in step with rechargeMoneyResult; filling one leaves the other
        /// at its default.
        /// </summary>
        public string rechargeMoneyCount
        {
            get { return _rechargeMoneyCount; }
            set { _rechargeMoneyCount = value; }
        }

        /// <summary>
        /// 消费礼券笔数
        /// </summary>
        private string _consumeGiftCount = string.Empty;
        public string consumeGiftCount
        {
            get { return _consumeGiftCount; }
            set { _consumeGiftCount = value; }
        }
        /// <summary>
        /// 消费商品笔数
        /// </summary>
        private string _consumeGoodsCount = string.Empty;
        public string consumeGoodsCount
        {
            get { return _consumeGoodsCount; }
            set { _consumeGoodsCount = value; }
        }

        /// <summary>
        /// 项目充值笔数
        /// </summary>
        private string _itemRechargeCount = string.Empty;
        public string itemRechargeCount
        {
            get { return _itemRechargeCount; }
            set { _itemRechargeCount = value; }
        }

        /// <summary>
        /// 项目消费笔数
        /// </summary>
        private string _itemConsumeCount = string.Empty;
        public string itemConsumeCount
        {
            get { return _itemConsumeCount; }
            set { _itemConsumeCount = value; }
        }

        /// <summary>
        /// 卡倒扣支付笔数
        /// </summary>
        private string _consumeSuperCardCount = string.Empty;
        /// <summary>
        /// Count for the card deduction entries, whose details are held in consumeSuperCardResult
        /// above.
        /// </summary>
        public string consumeSuperCardCount
        {
            get { return _consumeSuperCardCount; }
            set { _consumeSuperCardCount = value; }
        }

        /// <summary>
        /// 充值数据
        /// </summary>
        private RechargeMoneyResultInfo _rechargeMoneyResult = new RechargeMoneyResultInfo();
        /// <summary>
        /// Replacing this through the setter swaps the whole object, so a reference taken earlier
        /// keeps pointing at the previous instance.
        /// </summary>
        public RechargeMoneyResultInfo rechargeMoneyResult
        {
            get { return _rechargeMoneyResult; }
            set { _rechargeMoneyResult = value; }
        }

        /// <summary>
        /// 消费商品数据
        /// </summary>
        private RechargeMoneyResultInfo _consumeGoodsResult = new RechargeMoneyResultInfo();
        public RechargeMoneyResultInfo consumeGoodsResult
        {
            get { return _consumeGoodsResult; }
            set { _consumeGoodsResult = value; }
        }

        /// <summary>
        /// 消费礼券接口
        /// </summary>
        private RechargeMoneyResultInfo _consumeGiftResult = new RechargeMoneyResultInfo();
        public RechargeMoneyResultInfo consumeGiftResult
        {
            get { return _consumeGiftResult; }
            set { _consumeGiftResult = value; }
        }

        /// <summary>
        /// 项目充值
        /// </summary>
        private RechargeMoneyResultInfo _itemRechargeResult = new RechargeMoneyResultInfo();
        public RechargeMoneyResultInfo itemRechargeResult
        {
            get { return _itemRechargeResult; }
            set { _itemRechargeResult = value; }
        }

        /// <summary>
        /// 项目消费
        /// </summary>
        private ItemConsumeResultInfo _itemConsumeResult = new ItemConsumeResultInfo();
        /// <summary>
        /// Item consumption has its own ItemConsumeResultInfo type, unlike the item recharge just
        /// above, which shares RechargeMoneyResultInfo.
        /// </summary>
        public ItemConsumeResultInfo itemConsumeResult
        {
            get { return _itemConsumeResult; }
            set { _itemConsumeResult = value; }
        }

        /// <summary>
        /// 支出
        /// </summary>
        private CostResultInfo _costResult = new CostResultInfo();
        /// <summary>
        /// Cost and card-return figures each have their own type and are created empty, so the
        /// whole report can be walked without null checks.
        /// </summary>
        public CostResultInfo costResult
        {
            get { return _costResult; }
            set { _costResult = value; }
        }


        /// <summary>
        /// 退卡金额
        /// </summary>
        private RetreatCardResultInfo _retreatCardResult = new RetreatCardResultInfo();
        public RetreatCardResultInfo retreatCardResult
        {
            get { return _retreatCardResult; }
            set { _retreatCardResult = value; }
        }

        /// <summary>
        /// A single text total that this class does not compute from the result objects; converting
        /// the empty default to a number throws, so check it before parsing.
        /// </summary>
        private string _income = string.Empty;
        /// <summary>
        /// 卡上充值总现金收入 
        /// </summary>
        public string income
        {
            get { return _income; }
            set { _income = value; }
        }
    }
}
