// The KZ cloud's JSON as the client sends and reads it.
using System.Collections.Generic;

namespace JalviNo.Dinner.KZSocketMiddleware.KZModel
{
    /// <summary>A table as the KZ cloud takes it.</summary>
    public class KZTableInfo
    {
        public string fTableCode { get; set; }
        public string fTableName { get; set; }
        public string fTableType { get; set; }
    }

    /// <summary>A table type as the KZ cloud takes it.</summary>
    public class KZTableType
    {
        public string fTableTypeCode { get; set; }
        public string fTableTypeName { get; set; }
    }

    /// <summary>A business time as the KZ cloud takes it.</summary>
    public class KZBusTime
    {
        public string fBusTimeCode { get; set; }
        public string fBusTimeName { get; set; }
        public string fBusStartTime { get; set; }
    }

    /// <summary>A dish as the KZ cloud takes it (prices in cents).</summary>
    public class KZGoodsInfo
    {
        public string fGoodsNum { get; set; }
        public string fGoodsName { get; set; }
        public string fGoodsTypeNum { get; set; }
        public string fGoodsTypeName { get; set; }
        public string fUnit { get; set; }
        public string fSizeName { get; set; }
        public int fSalePrice { get; set; }
        public string fStatus { get; set; }
        public string fWeight { get; set; }
        public string fCurrentPrice { get; set; }
        public int fFixed { get; set; }
    }

    /// <summary>A dish type as the KZ cloud takes it.</summary>
    public class KZGoodsType
    {
        public string fGoodsTypeNum { get; set; }
        public string fGoodsTypeName { get; set; }
    }

    /// <summary>A cooking method as the KZ cloud takes it.</summary>
    public class KZCook
    {
        public string fGoodsNum { get; set; }
        public string fCookCode { get; set; }
        public string fCookName { get; set; }
        public int fPrice { get; set; }
        public int fIfGoodsCount { get; set; }
        public string fCookSign { get; set; }
        public string fCookSingle { get; set; }
        public string fCookType { get; set; }
        public string fCookTypeName { get; set; }
    }

    /// <summary>The KZ cloud's answer ("200" is success).</summary>
    public class KeZhiResult
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public object resultBody { get; set; }
    }

    /// <summary>The KZ cloud's answer to an order task.</summary>
    public class KeZhiOffLineResult
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public object basePlatformResponseData { get; set; }
    }

    /// <summary>A task number of the KZ cloud.</summary>
    public class PushTaskModel
    {
        public string fTaskNum { get; set; }
    }

    /// <summary>Response data of a task the KZ cloud opened.</summary>
    public class BasePlatformResponseOffData
    {
        public PushTaskModel baseMapResponse { get; set; }
    }

    /// <summary>An order state sent back for a task.</summary>
    public class KZOrderState
    {
        public string fTaskNum { get; set; }
        public string fOrderState { get; set; }
        public KeZhiOrderPushBody resultBody { get; set; }
    }

    /// <summary>A settlement notice sent to the KZ cloud.</summary>
    public class KZOrderNotice
    {
        public string fOrderNum { get; set; }
        public string fTableCode { get; set; }
        public string fNoticeType { get; set; }
        public KeZhiOrderPushBody resultBody { get; set; }
    }

    /// <summary>The table of an order.</summary>
    public class KeZhiTableInfo
    {
        public string fTableId { get; set; }
        public string fTableName { get; set; }
        public int fTablePeopleCount { get; set; }
        public string fOpenTableTime { get; set; }
        public string fBz { get; set; }
        public string fOrderNumber { get; set; }
    }

    /// <summary>An order as the KZ cloud pushes and takes it (money in cents).</summary>
    public class KeZhiOrderPushBody
    {
        public string fOrderNumber { get; set; }
        public string fNewOrderNumber { get; set; }
        public string fExtOrderNumber { get; set; }
        public string fExtOrderNum { get; set; }
        public string fOrderOperType { get; set; }
        public int fOrderType { get; set; }
        public int fOrderResource { get; set; }
        public string fBuildTime { get; set; }
        public string fTablId { get; set; }
        public KeZhiTableInfo fTableInfo { get; set; }
        public string fBusinessModel { get; set; }
        public string fSettlementMode { get; set; }
        public string fEatModel { get; set; }
        public int fOrderMoney { get; set; }
        public int fServiceFee { get; set; }
        public string fRemark { get; set; }
        public string fTakeFoodCode { get; set; }
        public string fOperId { get; set; }
        public string fScheduledTime { get; set; }
        public string fBuildMemberName { get; set; }
        public string fCusPhone { get; set; }
        public KeZhiPayMainInfo fPayMainInfo { get; set; }
        public List<KeZhiOrderSubItem> fOrderSubList { get; set; }
    }

    /// <summary>A dish line of an order (money in cents).</summary>
    public class KeZhiOrderSubItem
    {
        public string fOrderNumber { get; set; }
        public string fOrderSubNum { get; set; }
        public string fPOSId { get; set; }
        public string fGoodsNum { get; set; }
        public string fGoodsName { get; set; }
        public int fGoodsType { get; set; }
        public string fGoodsCls { get; set; }
        public string fGoodsClsName { get; set; }
        public string fSizeName { get; set; }
        public decimal fGoodsCount { get; set; }
        public int fGoodsPrice { get; set; }
        public int fGoodsOriPrice { get; set; }
        public int fGoodsAddPrice { get; set; }
        public int fOtherMoney { get; set; }
        public int fOtherBefore { get; set; }
        public int fPromoMoney { get; set; }
        public int fTicketSplitMoney { get; set; }
        public int fTicketSplitMoneyOfPos { get; set; }
        public string fIsPostGift { get; set; }
        public string fIsPosGift { get; set; }
        public string fIsOnlineCanMofifyPrice { get; set; }
        public string fIsOnlineModifyPrice { get; set; }
        public string fLineSuitFlag { get; set; }
        public List<KeZhiCookItem> fCookList { get; set; }
    }

    /// <summary>A cooking method of a dish line.</summary>
    public class KeZhiCookItem
    {
        public string fOrderNumber { get; set; }
        public string fCookCode { get; set; }
        public string fCookName { get; set; }
        public int fCookCount { get; set; }
        public int fPrice { get; set; }
        public string fType { get; set; }
    }

    /// <summary>The payment of an order (fState 0: paid).</summary>
    public class KeZhiPayMainInfo
    {
        public int fState { get; set; }
        public string fPayNum { get; set; }
        public string fPaySource { get; set; }
        public int fFeeAll { get; set; }
        public List<KeZhiPaySubInfo> fPaySubInfoList { get; set; }
    }

    /// <summary>One payment of an order.</summary>
    public class KeZhiPaySubInfo
    {
        public string fPayNum { get; set; }
        public string fPaySubNum { get; set; }
        public int fFee { get; set; }
        public int fPayState { get; set; }
        public int fPayType { get; set; }
        public string fPayTime { get; set; }
        public string fCardCode { get; set; }
        public string fDarkCode { get; set; }
        public string fRemark { get; set; }
    }

    /// <summary>A sold-out dish as the KZ cloud takes it.</summary>
    public class KeZhiDishWarn
    {
        public string fGoodsNum { get; set; }
        public string fGoodsName { get; set; }
        public string fSizeName { get; set; }
        public string fStartDateTime { get; set; }
        public string fEndDateTime { get; set; }
        public string fisSell { get; set; }
    }

    /// <summary>Today's sales as the KZ cloud takes them.</summary>
    public class KeZhiSalesStatistics
    {
        public decimal fOriMoney { get; set; }
        public decimal fMoney { get; set; }
        public decimal fKzMoney { get; set; }
        public int fOrderCount { get; set; }
        public decimal fTableRate { get; set; }
        public int fAttendance { get; set; }
        public decimal fPerPrice { get; set; }
        public decimal fAvePrice { get; set; }
        public int fToDayTableCount { get; set; }
        public int fNowTableCount { get; set; }
        public decimal fToDayConsumeAmount { get; set; }
        public string fCreateTime { get; set; }
        public string fDateType { get; set; }
        public string fStartTime { get; set; }
        public string fEndTime { get; set; }
    }

    /// <summary>One day's sales total.</summary>
    public class KZDaysSumTotal
    {
        public string fDate { get; set; }
        public int fOrderCount { get; set; }
        public int fPeopleCount { get; set; }
        public decimal fMoney { get; set; }
    }

    /// <summary>A table's state and amount (cents).</summary>
    public class KZTableState
    {
        public string fTableCode { get; set; }
        public string fTableState { get; set; }
        public int fPeopleCount { get; set; }
        public int fOrderMoney { get; set; }
    }

    /// <summary>The table states sent back for a task.</summary>
    public class KZTableStateMaster
    {
        public string fTaskNum { get; set; }
        public List<KZTableState> resultArray { get; set; }
    }

    /// <summary>A refund or reversed checkout notice.</summary>
    public class KZReturnCheckout
    {
        public string fOrderNumber { get; set; }
        public string fExtOrderNumber { get; set; }
        public string fOrderOperType { get; set; }
        public string fOrderType { get; set; }
    }

    /// <summary>A table-situation notice of the KZ cloud (only logged).</summary>
    public class KeZhiTaiKuangNoticeBody
    {
    }
}
