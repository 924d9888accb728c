/*
 * Holds an order-detail response as nested plain objects. queryOrderDetailInfoRet carries the
 * status strings and wraps queryOrderDetailInfoRetData, which wraps queryOrderDetailInfoRetInfo.
 * That innermost object holds the order fields, a payment list and a list of MallOrderSubInfos
 * line items. Every nested object and list starts initialized, so a new instance can be walked
 * down without null checks unless a setter later assigns null. Properties are bare get/set pairs
 * with no validation. Codes and flags are strings, and amounts are int or long.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 订单详情
    /// </summary>
    public class queryOrderDetailInfoRet
    {
        /// <summary>
        /// Starts as an empty data object rather than null, so
        /// basePlatformResponseData.baseMapResponse is readable on a freshly made instance.
        /// </summary>
        private queryOrderDetailInfoRetData _basePlatformResponseData =new queryOrderDetailInfoRetData();

        public queryOrderDetailInfoRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            // The setter accepts null without checking. After that, chained reads such as
            // basePlatformResponseData.baseMapResponse throw NullReferenceException.
            set { _basePlatformResponseData = value; }
        }

        /// <summary>
        /// The three status strings start empty rather than null, so Length checks and Equals calls
        /// on them work before any value is assigned.
        /// </summary>
        private string _resultCode = string.Empty;

        /// <summary>
        /// 成功：OK  失败：keyt   异常：error
        /// </summary>
        public string resultCode
        {
            // Returned exactly as stored. Nothing in this class checks it against the listed
            // success, failure or error values.
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;

        /// <summary>
        /// 编码说明
        /// </summary>
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;

        /// <summary>
        /// 具体业务操作返回的消息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    /// <summary>
    /// 订单详情
    /// </summary>
    public class queryOrderDetailInfoRetData
    {
        /// <summary>
        /// Created up front for the same reason as the outer data object, so the order fields are
        /// reachable on a new response without null checks.
        /// </summary>
        private queryOrderDetailInfoRetInfo _baseMapResponse=new queryOrderDetailInfoRetInfo();
        /// <summary>
        /// 订单明细
        /// </summary>
        public queryOrderDetailInfoRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary>
    /// 订单详情
    /// </summary>
    public class queryOrderDetailInfoRetInfo
    {
        /// <summary>
        /// _fDeliveryType and _fShopCode start as empty strings. Most other string fields here have
        /// no initializer and start as null, so callers must treat both null and empty as not set.
        /// </summary>
        private string _fDeliveryType = "";//配送方式

        /// <summary>
        /// 配送状态
        /// 10 未配送
        /// 20 已揽件
        /// 30 已发货
        /// 40 配送中
        /// 50 已到达
        /// 60 长时间配送中
        /// 70 到自提点
        /// 80 配送失败
        /// 100 已完成
        /// 110长时间未取货
        /// 120已退件
        /// </summary>
        private string _fDistributionState;

        /// <summary>
        /// Starts as an empty list, so iterating payList on a new instance yields nothing instead
        /// of throwing.
        /// </summary>
        private List<ThirdPayParamInfo> _PayList = new List<ThirdPayParamInfo>();

        private string _fShopCode = string.Empty;

        /// <summary>
        /// 退款状态名称
        /// 不需要退款，待退款，已退款
        /// </summary>
        private string _fRefundStateName;

        /// <summary>
        /// Amounts in this class are int, so any fractional value has to be scaled to a whole
        /// number before it is stored. Explicit zero here matches the int default.
        /// </summary>
        private int _fPenalSum = 0;

        private int _fOriReturnMoney = 0;

        private string _fRefundId;


        /// <summary>
        /// The flag is a string, so tests must compare text, for example fIsGroupPurchase == "1",
        /// not numbers.
        /// </summary>
        private string _fIsGroupPurchase;

        /// <summary>
        /// 订单号
        /// </summary>
        private string _fOrderNumber;

        /// <summary>
        /// 下单时间
        /// </summary>
        private string _fBuildTime;

        /// <summary>
        /// 订单总金额
        /// </summary>
        private int _fOriOrderMoney;

        /// <summary>
        /// 使用积分
        /// </summary>
        private int _fOrderIntegral;

        /// <summary>
        /// 运费
        /// </summary>
        private int _fLogisFreight;

        /// <summary>
        /// 收货人
        /// </summary>
        private string _fMemberName;

        /// <summary>
        /// 收货手机号码
        /// </summary>
        private string _fMemberPhone;

        /// <summary>
        /// 收货地址
        /// </summary>
        private string _fMemberAddress;

        /// <summary>
        /// 顾客
        /// </summary>
        private string _fCusName;

        /// <summary>
        /// 顾客手机号码
        /// </summary>
        private string _fCusPhone;

        /// <summary>
        /// 配送地址
        /// </summary>
        private string _fDelivAddress;

        /// <summary>
        /// 买家留言
        /// </summary>
        private string _fOrderBz;
        /// <summary>
        /// Line items start as an empty list, so a new order reports zero items rather than null.
        /// </summary>
        private List<MallOrderSubInfos> _mallOrderSubInfos=new List<MallOrderSubInfos>();



        /// <summary>
        /// 配送状态
        /// 10 未配送
        /// 20 已揽件
        /// 30 已发货
        /// 40 配送中
        /// 50 已到达
        /// 60 长时间配送中
        /// 70 到自提点
        /// 80 配送失败
        /// 100 已完成
        /// 110长时间未取货
        /// 120已退件
        /// </summary>
        public string fDistributionState
        {
            // Codes are stored as text, so ordering comparisons misplace them: an ordinal compare
            // puts "100" before "20" because '1' sorts before '2'. Parse to int before comparing
            // ranges.
            get { return _fDistributionState; }
            set { _fDistributionState = value; }
        }

        /// <summary>
        /// 退款状态名称
        /// 不需要退款，待退款，已退款
        /// </summary>
        public string fRefundStateName
        {
            // Holds a display name, independent of fOrderStateCode. Nothing here keeps the two
            // consistent.
            get { return _fRefundStateName; }
            set { _fRefundStateName = value; }
        }

        /// <summary>
        /// 退款id
        /// </summary>
        public string fRefundId
        {
            get { return _fRefundId; }
            set { _fRefundId = value; }
        }

        /// <summary>
        /// 预约标识
        /// 0.否
        /// 1.是
        /// </summary>
        public string fIsGroupPurchase
        {
            get { return _fIsGroupPurchase; }
            set { _fIsGroupPurchase = value; }
        }

        /// <summary>
        /// 订单号
        /// </summary>
        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }

        /// <summary>
        /// 下单时间
        /// </summary>
        public string fBuildTime
        {
            get { return _fBuildTime; }
            set { _fBuildTime = value; }
        }

        /// <summary>
        /// 订单总金额
        /// </summary>
        public int fOriOrderMoney
        {
            // Stored as int, so adding many order totals in an int accumulator can wrap past
            // 2,147,483,647 unless a wider type or checked arithmetic is used.
            get { return _fOriOrderMoney; }
            set { _fOriOrderMoney = value; }
        }

        /// <summary>
        /// 使用积分
        /// </summary>
        public int fOrderIntegral
        {
            // Points are a separate int from the money fields. No total here is derived by
            // combining them, so any net amount must be computed by the caller.
            get { return _fOrderIntegral; }
            set { _fOrderIntegral = value; }
        }

        /// <summary>
        /// 运费
        /// </summary>
        public int fLogisFreight
        {
            get { return _fLogisFreight; }
            set { _fLogisFreight = value; }
        }

        /// <summary>
        /// 收货人
        /// </summary>
        public string fMemberName
        {
            get { return _fMemberName; }
            set { _fMemberName = value; }
        }

        /// <summary>
        /// 收货手机号码
        /// </summary>
        public string fMemberPhone
        {
            get { return _fMemberPhone; }
            set { _fMemberPhone = value; }
        }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string fMemberAddress
        {
            get { return _fMemberAddress; }
            set { _fMemberAddress = value; }
        }

        /// <summary>
        /// 顾客
        /// </summary>
        public string fCusName
        {
            get { return _fCusName; }
            set { _fCusName = value; }
        }

        /// <summary>
        /// 顾客手机号码
        /// </summary>
        public string fCusPhone
        {
            get { return _fCusPhone; }
            set { _fCusPhone = value; }
        }

        /// <summary>
        /// 配送地址
        /// </summary>
        public string fDelivAddress
        {
            get { return _fDelivAddress; }
            set { _fDelivAddress = value; }
        }

        /// <summary>
        /// 买家留言
        /// </summary>
        public string fOrderBz
        {
            get { return _fOrderBz; }
            set { _fOrderBz = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so adding to or clearing the
        /// returned list changes this order object.
        /// </summary>
        public List<MallOrderSubInfos> mallOrderSubInfos
        {
            get { return _mallOrderSubInfos; }
            set { _mallOrderSubInfos = value; }
        }

        /// <summary>
        /// 订单状态
        /// 10不需要退款（配送）
        /// 90待退款
        /// 100已退款
        /// </summary>
        private string _fOrderStateCode;

        /// <summary>
        /// 订单状态
        /// 10不需要退款（配送）
        /// 90待退款
        /// 100已退款
        /// </summary>
        public string fOrderStateCode
        {
            // The code is a string, so equality tests must use the exact text, for example "90". A
            // numeric 90 will not match.
            get { return _fOrderStateCode; }
            set { _fOrderStateCode = value; }
        }

        /// <summary>
        /// 订单类型
        /// 10 网售订单
        /// 20 网售订单
        /// 30 门店订单
        /// </summary>
        private string _fOrderType;

        /// <summary>
        /// 订单类型
        /// 10 网售订单
        /// 20 网售订单
        /// 30 门店订单
        /// </summary>
         public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }
         /// <summary>
         /// Held separately from each line item's own fDeliveryType in MallOrderSubInfos. The
         /// order-level and item-level values are not synchronized.
         /// </summary>
         public string fDeliveryType
         {
             get { return _fDeliveryType; }
             set { _fDeliveryType = value; }
         }

         /// <summary>
         /// Like mallOrderSubInfos, this returns the live list. Changes made through it affect this
         /// object, and assigning null replaces the empty default.
         /// </summary>
         public List<ThirdPayParamInfo> payList
         {
             get { return _PayList; }
             set { _PayList = value; }
         }

         /// <summary>
         /// Starts as an empty string, not null, so string calls on a new instance do not throw.
         /// </summary>
         public string fShopCode
         {
             get { return _fShopCode; }
             set { _fShopCode = value; }
         }

        /// <summary>
        /// Kept as int, like the other order amounts, with no link to fOriOrderMoney or
        /// fOriReturnMoney. Any relation among them is left to callers.
        /// </summary>
        public int fPenalSum
        {
            get { return _fPenalSum; }
            set { _fPenalSum = value; }
        }

		        public int fOriReturnMoney
        {
            get { return _fOriReturnMoney; }
            set { _fOriReturnMoney = value; }
        }
    }

    /// <summary>
    /// 订单详情
    /// </summary>
    public class MallOrderSubInfos
    {
        /// <summary>
        /// In this line-item class only _fOrderSubNum, _IsSend and _fGoodsNum start as empty
        /// strings. The other string fields start as null.
        /// </summary>
        private string _fOrderSubNum = "";
        private string _IsSend = string.Empty;

        private string _fGoodsNum = "";
        /// <summary>
        /// This amount is int while fGoodsPrice and fGoodsSumIntegral are long. Copying a price
        /// into it needs an explicit cast, which in unchecked code drops the high bits of values
        /// above int range.
        /// </summary>
        private int _fGoodsSumAmount = 0;
        //自提或派送

        /// <summary>
        /// 自提或派送开始时间
        /// </summary>
        private string _fExtractSendStartTime;

        /// <summary>
        /// 自提或派送开始时间
        /// </summary>
        public string fExtractSendStartTime
        {
            // Start and end times are kept as raw strings. Nothing checks their format or that the
            // start precedes the end.
            get { return _fExtractSendStartTime; }
            set { _fExtractSendStartTime = value; }
        }

        /// <summary>
        /// 自提或派送结束时间
        /// </summary>
        private string _fExtractSendEndTime;

        /// <summary>
        /// 自提或派送结束时间
        /// </summary>
        public string fExtractSendEndTime
        {
            get { return _fExtractSendEndTime; }
            set { _fExtractSendEndTime = value; }
        }

        /// <summary>
        /// 配送方式
        /// 0
        /// 定时配送
        /// 1
        /// 快速配送
        /// 2
        /// 门店自提
        /// 3
        /// 配送到宿舍
        /// 4
        /// 自取
        /// </summary>
        private string _fDeliveryType;

        /// <summary>
        /// 订单明细ID
        /// </summary>
        private string _fGoodsSubNum;

        /// <summary>
        /// 商品单价（叠加积分后的金额）
        /// </summary>
        private long _fGoodsSumIntegral;

        #region 20150825
        /// <summary>
        /// 商品单价（叠加积分前的金额）
        /// </summary>
        private long _fGoodsPrice;

        /// <summary>
        /// 商品单价（叠加积分前的金额）
        /// </summary>
        public long fGoodsPrice
        {
            // Set independently of fGoodsSumIntegral. Neither value is derived from the other
            // inside this class.
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }

        private string _fGoodsTypeNum;
        /// <summary>
        /// 商品类型
        /// </summary>
        public string fGoodsTypeNum
        {
            get { return _fGoodsTypeNum; }
            set { _fGoodsTypeNum = value; }
        }

        private string _fBrandNum;
        /// <summary>
        /// 商品品牌
        /// </summary>
        public string fBrandNum
        {
            get { return _fBrandNum; }
            set { _fBrandNum = value; }
        }


        #endregion
        /// <summary>
        /// 配送方式
        /// </summary>
        public string fDeliveryType
        {
            // Independent of the order-level fDeliveryType. Its codes, listed on the field above,
            // are strings and must be compared as text.
            get { return _fDeliveryType; }
            set { _fDeliveryType = value; }
        }

        /// <summary>
        /// 订单明细ID
        /// </summary>
        public string fGoodsSubNum
        {
            get { return _fGoodsSubNum; }
            set { _fGoodsSubNum = value; }
        }

        /// <summary>
        /// 尺码名称
        /// </summary>
        private string _fGoodsSizeName;

        /// <summary>
        /// 尺码名称
        /// </summary>
        public string fGoodsSizeName
        {
            get { return _fGoodsSizeName; }
            set { _fGoodsSizeName = value; }
        }

        /// <summary>
        /// 颜色名称
        /// </summary>
        private string _fGoodsColorName;

        /// <summary>
        /// 颜色名称
        /// </summary>
        public string fGoodsColorName
        {
            get { return _fGoodsColorName; }
            set { _fGoodsColorName = value; }
        }


        /// <summary>
        /// 商品单价（叠加积分后的金额）
        /// </summary>
        public long fGoodsSumIntegral
        {
            get { return _fGoodsSumIntegral; }
            set { _fGoodsSumIntegral = value; }
        }

        /// <summary>
        /// 订单明细ID
        /// </summary>
        public string fOrderSubNum
        {
            // fOrderSubNum and fGoodsSubNum are separate string fields, and neither is filled from
            // the other.
            get { return _fOrderSubNum; }
            set { _fOrderSubNum = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        private string _fGoodsName;

        /// <summary>
        /// 商品名称
        /// </summary>
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }

        /// <summary>
        /// 货架号
        /// </summary>
        private string _fShelfNum;

        /// <summary>
        /// 货架号
        /// </summary>
        public string fShelfNum
        {
            get { return _fShelfNum; }
            set { _fShelfNum = value; }
        }

        /// <summary>
        /// 货架名称
        /// </summary>
        private string _fShelfName;

        //20150827
        public string IsSend
        {
            // A string flag starting empty rather than a bool, so callers test it by comparing
            // text.
            get { return _IsSend; }
            set { _IsSend = value; }
        }

        /// <summary>
        /// A string starting empty, distinct from the numeric fGoodsCount below. Neither is derived
        /// from the other.
        /// </summary>
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }

        public int fGoodsSumAmount
        {
            get { return _fGoodsSumAmount; }
            set { _fGoodsSumAmount = value; }
        }

        /// <summary>
        /// 货架名称
        /// </summary>
        public string fShelfName
        {
            get { return _fShelfName; }
            set { _fShelfName = value; }
        }

        /// <summary>
        /// 商品数量
        /// </summary>
        private long _fGoodsCount;

        /// <summary>
        /// 商品数量
        /// </summary>
        public long fGoodsCount
        {
            // A long count with default 0, so a line item never given a count reports zero.
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }
    }
}
