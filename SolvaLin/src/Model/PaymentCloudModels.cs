// Request and reply models of the member and payment cloud (the members its callers use).
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary>
    /// Order request: strings that identify the operator, the shop and two terminal numbers, three
    /// order-level money amounts as double, a goodsList of Good items, and string order references
    /// that nothing in this type checks.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// keyt recurs as a plain string member on many request types in this file; each type holds
        /// its own copy, with no shared base class.
        /// </summary>
        public string keyt { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
        /// <summary>
        /// KzterminalNo is a separate string from terminalNo, so setting one leaves the other as it
        /// was; Completion and ReadStoreCard carry the same pair.
        /// </summary>
        public string KzterminalNo { get; set; }
        /// <summary>
        /// time is a string rather than a DateTime, so its format is whatever the caller writes;
        /// the same holds for every field named time in this file.
        /// </summary>
        public string time { get; set; }
        public string fOperId { get; set; }
        /// <summary>
        /// The three amounts are independent doubles; no code here derives payFee from orderPrice
        /// and discountPrice, so callers must fill each one.
        /// </summary>
        public double discountPrice { get; set; }
        public double orderPrice { get; set; }
        public double payFee { get; set; }
        public double vipPrice { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new Order accepts Add calls at once; the setter can still
        /// replace it with null.
        /// </summary>
        public List<Good> goodsList { get; set; } = new List<Good>();
        public string fCusCode { get; set; }
        public string fBusinessModel { get; set; }
        public string fDeskNo { get; set; }
        public string fOrderNum { get; set; }
        public string fTaskNum { get; set; }
        public string fThirdOrderNum { get; set; }
    }

    /// <summary>
    /// One goods line: num is a double, so a fractional quantity such as 1.5 fits, and allPrice is
    /// stored, not computed from num and the prices.
    /// </summary>
    public class Good
    {
        public double allPrice { get; set; }
        /// <summary>
        /// classsId is spelled with three s; that exact spelling is the member name.
        /// </summary>
        public string classsId { get; set; }
        /// <summary>
        /// discountFlag is an int, not a bool, so any integer can be stored; nothing here limits it
        /// to 0 or 1, and a new Good starts at 0.
        /// </summary>
        public int discountFlag { get; set; }
        public double discountPrice { get; set; }
        public string goodsId { get; set; }
        public string goodsName { get; set; }
        public string grandId { get; set; }
        public double num { get; set; }
        public double vipPrice { get; set; }
    }

    /// <summary>
    /// Completion carries no keyt and no goods list; beside the header strings it holds the strings
    /// paySeq and kzPaySeq and the doubles kzPrice and orderPrice.
    /// </summary>
    public class Completion
    {
        public string operId { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
        public string KzterminalNo { get; set; }
        /// <summary>
        /// operFlg is a string, so the set of allowed values is not fixed by this type.
        /// </summary>
        public string operFlg { get; set; }
        public string kzPaySeq { get; set; }
        public double kzPrice { get; set; }
        public string memberId { get; set; }
        public double orderPrice { get; set; }
        public string paySeq { get; set; }
        public string time { get; set; }
    }

    /// <summary>
    /// Settlement and Coupon declare the same four strings, yet are separate types, so one cannot
    /// be passed where the other is expected and a change to one does not reach the other.
    /// </summary>
    public class Settlement
    {
        public string keyt { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
    }

    public class Coupon
    {
        public string keyt { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
    }

    /// <summary>
    /// Only the three header strings; there is no keyt, amount or order number on this type.
    /// </summary>
    public class WeChatPay
    {
        public string operId { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
    }

    public class Member
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string shopName { get; set; }
        public string terminalNo { get; set; }
        public string time { get; set; }
        /// <summary>
        /// fOrderType, fPayBank and fPayState are strings, so whatever text the caller sets is held
        /// as is, with no check against a list of values.
        /// </summary>
        public string fOrderType { get; set; }
        public string fPayBank { get; set; }
        public string fPayState { get; set; }
    }

    public class MemberBusinessCardInfo
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
        public string time { get; set; }
        /// <summary>
        /// cardType and isGiftCard are typed, unlike the string fields around them; a new instance
        /// starts with cardType 0 and isGiftCard false, which stay if the caller sets nothing.
        /// </summary>
        public int cardType { get; set; }
        /// <summary>
        /// darkCode is also declared on ConfirmStorageGoods and GiftCard, each as its own member.
        /// </summary>
        public string darkCode { get; set; }
        public bool isGiftCard { get; set; }
    }

    public class ReadStoreCard
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
        public string KzterminalNo { get; set; }
        public string time { get; set; }
        public string cardCode { get; set; }
        /// <summary>
        /// noShopUseLimitFlag is a string, not a bool, so its form is left to the caller.
        /// </summary>
        public string noShopUseLimitFlag { get; set; }
    }

    public class PayLogin
    {
        /// <summary>
        /// keyT has a capital T, unlike the keyt of the other types, so the two names are distinct
        /// and do not match case-sensitively.
        /// </summary>
        public string keyT { get; set; }
    }

    /// <summary>
    /// ConfirmStorageGoods carries no keyt, operId or shopId; its four members are all strings,
    /// including fIsEcard and printTicket.
    /// </summary>
    public class ConfirmStorageGoods
    {
        public string darkCode { get; set; }
        public string fIsEcard { get; set; }
        public string fOperTime { get; set; }
        public string printTicket { get; set; }
    }

    public class ChangeMemberPhone
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string shopName { get; set; }
        public string cusCode { get; set; }
        /// <summary>
        /// phone is a string, so leading zeros and a plus sign are kept as typed.
        /// </summary>
        public string phone { get; set; }
    }

    /// <summary>
    /// DiscountTicket has cusCode, the same member name as ChangeMemberPhone, but no terminalNo.
    /// </summary>
    public class DiscountTicket
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        public string cusCode { get; set; }
    }

    public class GiftCard
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string darkCode { get; set; }
    }

    /// <summary>
    /// MultipleCardConfirm holds only keyt and the four operator and shop strings, with no card or
    /// amount field.
    /// </summary>
    public class MultipleCardConfirm
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
    }

    public class QueryCard
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        /// <summary>
        /// code is the only field beyond the header strings; its content is an opaque string to
        /// this type.
        /// </summary>
        public string code { get; set; }
    }

    public class RePrinterSend
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        /// <summary>
        /// fIsUseGoodsSubNum is a string here and also on
        /// QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail.
        /// </summary>
        public string fIsUseGoodsSubNum { get; set; }
    }

    /// <summary>
    /// RechargeLevel has no keyt; it holds only merchant, operator, shop, terminal and time
    /// strings.
    /// </summary>
    public class RechargeLevel
    {
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
        public string time { get; set; }
    }

    public class RechargePay
    {
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
        public string time { get; set; }
        public string assistant { get; set; }
        public string cardCode { get; set; }
        public string marketId { get; set; }
        /// <summary>
        /// rechargeMoney is a string, unlike the double amounts on Order and Completion, so turning
        /// it into a number is left to whoever reads it; FunctionsRight has a different member with
        /// the same name.
        /// </summary>
        public string rechargeMoney { get; set; }
    }

    public class ShopCheckMoney
    {
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
        public string time { get; set; }
        /// <summary>
        /// startTime and endTime are separate strings, so nothing here ensures that start comes
        /// before end or that both are set.
        /// </summary>
        public string startTime { get; set; }
        public string endTime { get; set; }
    }

    /// <summary>
    /// One string per function; the type places no rule on the values, and the member names keep
    /// their mixed casing, including the two upper-case snake-case ones.
    /// </summary>
    public class FunctionsRight
    {
        public string SHOP_PROJECT_CHANGECARD { get; set; }
        public string SHOP_PROJECT_PRICECHANGE { get; set; }
        public string ShopCashCheck { get; set; }
        public string addMember { get; set; }
        public string getQrCode { get; set; }
        public string getShopOrderSelf { get; set; }
        public string goodsPickUp { get; set; }
        public string goodsStorage { get; set; }
        public string goodsStorageOrPickUpQuery { get; set; }
        public string mallSendOrder { get; set; }
        public string memberBusiness { get; set; }
        public string packageQuery { get; set; }
        public string packageReturn { get; set; }
        public string packageSales { get; set; }
        public string projectClear { get; set; }
        public string projectClearReturn { get; set; }
        public string queryCardStore { get; set; }
        public string queryGoodsSales { get; set; }
        public string queryKzSales { get; set; }
        public string quickClear { get; set; }
        public string rechargeMoney { get; set; }
        public string rechargeReturn { get; set; }
        public string superSales { get; set; }
    }

    /// <summary>
    /// ThirdPayParamInfo declares no members, as do several classes below, so an instance carries
    /// no data of its own.
    /// </summary>
    public class ThirdPayParamInfo
    {
    }

    public class QueryItemListRetInfo
    {
        public string fId { get; set; }
        public string fName { get; set; }
        /// <summary>
        /// showFPrice is a string, so the price is held as text rather than as a number.
        /// </summary>
        public string showFPrice { get; set; }
        public string zizengma { get; set; }
    }

    /// <summary>
    /// Adds nothing to BaseMapResponseInfo, so every member of this reply comes from that base
    /// type.
    /// </summary>
    public class CompletionRetInfo : BaseMapResponseInfo
    {
    }

    public class CompletionRetDetailInfo
    {
    }

    public class GoodOrderRetInfo
    {
    }

    public class AreaInfoBean
    {
    }

    public class CouponInfo
    {
    }

    public class DisCountInfo
    {
    }

    public class GiftCardPayInfo
    {
    }

    public class MarketingRewordDetail
    {
    }

    public class OrderSubParamlInfo
    {
    }

    public class PackageInfo
    {
        public string fPackageName { get; set; }
    }

    public class QueryMarketRegisterResul
    {
    }

    public class RechargeBackPlanInFo
    {
    }

    public class shopAssistantlistInfo
    {
    }

    public class loadRepealPayList
    {
    }

    public class AlipayPayConfigInfo
    {
    }

    /// <summary>
    /// OrderRet holds only logicCode and resultMsg, the same two strings that many reply types in
    /// this file repeat, each as its own class.
    /// </summary>
    public class OrderRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    /// <summary>
    /// Adds to PayResultInfo; RetCode, KzPaySeq and GoodsList use Pascal case, unlike the
    /// camel-case kzPaySeq and goodsList of Completion and Order.
    /// </summary>
    public class PaymentRet : PayResultInfo
    {
        public string RetCode { get; set; }
        public string KzPaySeq { get; set; }
        /// <summary>
        /// PaidMoney and DisCountMoney are doubles stored side by side; nothing here derives one
        /// from the other.
        /// </summary>
        public double PaidMoney { get; set; }
        public double DisCountMoney { get; set; }
        public string MemberId { get; set; }
        /// <summary>
        /// Starts as an empty list of the same Good type that Order uses, so lines can be added
        /// without a null check.
        /// </summary>
        public List<Good> GoodsList { get; set; } = new List<Good>();
    }

    public class SendValidateRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class GiftCardRet
    {
        /// <summary>
        /// A new GiftCardRet already holds a GiftCardRetData whose baseMapResponse is a
        /// GiftCardRetInfo, so basePlatformResponseData.baseMapResponse.fState can be read on a
        /// fresh instance without null checks; either level can still be set to null through its
        /// setter.
        /// </summary>
        public GiftCardRetData basePlatformResponseData { get; set; } = new GiftCardRetData();
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class GiftCardRetData
    {
        public GiftCardRetInfo baseMapResponse { get; set; } = new GiftCardRetInfo();
    }

    public class GiftCardRetInfo
    {
        /// <summary>
        /// fState is the only field of the inner reply, held as a string.
        /// </summary>
        public string fState { get; set; }
    }

    public class GiftCardComfirmRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class ProjectConfirmRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryItemListRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryMarketRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    /// <summary>
    /// Unlike OrderRet, this reply also has resultCode, next to logicCode and resultMsg.
    /// </summary>
    public class ShopCheckMoneyRet
    {
        public string resultCode { get; set; }
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class WeChatMarketInfoRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class WeChatOrderReverseRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    /// <summary>
    /// Despite the lower-case, verb-like name, this type has the same two reply strings as
    /// OrderRet.
    /// </summary>
    public class addInstantDistributionOrder
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class queryDistantDistributionOrderRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }
}
namespace SolvaLin.Model.Functions
{
    /// <summary>
    /// Lives in SolvaLin.Model.Functions, so code in SolvaLin.Model needs that namespace to name
    /// it.
    /// </summary>
    public class WDcardBackRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class WDcardBackContirmRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }
}
namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// Despite the Ret suffix, it holds keyt and the operator and shop strings and has no logicCode
    /// or resultMsg.
    /// </summary>
    public class DelSelfDeliveryIntoShopServletSendRet
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
    }

    public class QueryCusPackageDetailsInfoRetDetail
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        /// <summary>
        /// fMainId is the only member beyond the shared header strings.
        /// </summary>
        public string fMainId { get; set; }
    }

    public class QueryItemPackageInfoByCodeRetDetail
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
    }

    /// <summary>
    /// Sales-order query fields: two start and end time pairs as strings, many string filters, and
    /// the int paging pair pageNum and pageSize.
    /// </summary>
    public class QueryKzSalesOrderRetDetail
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string terminalNo { get; set; }
        public string UserId { get; set; }
        public string fAssistant { get; set; }
        /// <summary>
        /// fBuildEndTime comes before fBuildStartTime in the listing, but each is a separate string
        /// and nothing links or orders them.
        /// </summary>
        public string fBuildEndTime { get; set; }
        public string fBuildStartTime { get; set; }
        public string fDeliveryType { get; set; }
        public string fGoodsCategroyId { get; set; }
        public string fGoodsName { get; set; }
        public string fGoodsNum { get; set; }
        public string fGoodsType { get; set; }
        public string fOperParamId { get; set; }
        public string fOrderNumber { get; set; }
        public string fOrderOverEndTime { get; set; }
        public string fOrderOverStartTime { get; set; }
        public string fOrderResource { get; set; }
        public string fOrderStateCode { get; set; }
        public string fOrderType { get; set; }
        public string fPayNum { get; set; }
        public string fPayType { get; set; }
        public string fState { get; set; }
        /// <summary>
        /// pageNum and pageSize are ints that start at 0 on a new instance, so a caller that does
        /// not set them leaves both at 0.
        /// </summary>
        public int pageNum { get; set; }
        public int pageSize { get; set; }
        public string queryLevel { get; set; }
        public string queryType { get; set; }
    }

    public class QueryKzSalesOrderSend
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        /// <summary>
        /// fMer is the one member beyond the header strings.
        /// </summary>
        public string fMer { get; set; }
    }

    public class QueryOrdersParamInfo
    {
        public string keyt { get; set; }
    }

    public class QueryPackageSubInfoByPackageCodeRetSend
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
        public string packageCode { get; set; }
    }

    public class QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail
    {
        /// <summary>
        /// extractingCode is a string, so any leading zeros in it are kept.
        /// </summary>
        public string extractingCode { get; set; }
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string shopName { get; set; }
        public string fIsUseGoodsSubNum { get; set; }
    }

    public class QuerySelfDeliveryOrderListServlet
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string shopId { get; set; }
    }

    public class UpdateKzCardServletRetDetail
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string shopName { get; set; }
    }

    public class tradeAssistantSend
    {
        public string keyt { get; set; }
        public string merchantId { get; set; }
        public string operId { get; set; }
        public string operName { get; set; }
        public string shopId { get; set; }
        public string isSalespersonCrossPointSales { get; set; }
    }

    public class DelSelfDeliveryIntoShopServletRet1
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class OrdersRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryCusPackageDetailsInfoRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryItemPackageInfoByCodeRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryItemTradeServletRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryKzSalesOrderResult
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryKzSalesOrderRet
    {
        /// <summary>
        /// As with GiftCardRet, the data and map levels are created with each new instance, so the
        /// nested chain is non-null until a setter replaces a level.
        /// </summary>
        public QueryKzSalesOrderRetData basePlatformResponseData { get; set; } = new QueryKzSalesOrderRetData();
        public string resultCode { get; set; }
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryKzSalesOrderRetData
    {
        public QueryKzSalesOrderRetInfo baseMapResponse { get; set; } = new QueryKzSalesOrderRetInfo();
    }

    public class QueryKzSalesOrderRetInfo
    {
        /// <summary>
        /// totalNum is a string, so a caller must convert it before any page-count arithmetic, and
        /// an empty or non-numeric value will not convert.
        /// </summary>
        public string totalNum { get; set; }
        /// <summary>
        /// Starts empty, so a fresh reply lists no goods rather than holding null.
        /// </summary>
        public List<KzSalesInitParamResult> initGoodsInfo { get; set; } = new List<KzSalesInitParamResult>();
    }

    public class QueryPOSConsumetionRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryPOSOrderPayRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryPackageInfoRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryPackageSubInfoByPackageCodeRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QuerySelfDeliveryOrderInfoByExtractingCodeRet
    {
        /// <summary>
        /// The nested data and map objects are built with each instance, so
        /// baseMapResponse.fOrderNumber can be read on a fresh reply without a null check.
        /// </summary>
        public QuerySelfDeliveryOrderInfoByExtractingCodeRetData basePlatformResponseData { get; set; } = new QuerySelfDeliveryOrderInfoByExtractingCodeRetData();
        public string resultCode { get; set; }
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QuerySelfDeliveryOrderInfoByExtractingCodeRetData
    {
        public QuerySelfDeliveryOrderInfoByExtractingCodeRetInfo baseMapResponse { get; set; } = new QuerySelfDeliveryOrderInfoByExtractingCodeRetInfo();
    }

    public class QuerySelfDeliveryOrderInfoByExtractingCodeRetInfo
    {
        public string fOrderNumber { get; set; }
    }

    public class QueryShopInfoListRet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryUnionTokenServletRet
    {
        /// <summary>
        /// Same nested pattern as the other replies: a new instance has both inner levels, and
        /// accessToken starts as null inside them.
        /// </summary>
        public QueryUnionTokenServletRetData basePlatformResponseData { get; set; } = new QueryUnionTokenServletRetData();
        public string resultCode { get; set; }
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class QueryUnionTokenServletRetData
    {
        public QueryUnionTokenServletRetInfo baseMapResponse { get; set; } = new QueryUnionTokenServletRetInfo();
    }

    public class QueryUnionTokenServletRetInfo
    {
        public string accessToken { get; set; }
    }

    /// <summary>
    /// tradeAssistantSet differs from tradeAssistantSend only in its last letter, but it is a reply
    /// shape with logicCode and resultMsg.
    /// </summary>
    public class tradeAssistantSet
    {
        public string logicCode { get; set; }
        public string resultMsg { get; set; }
    }
}
