/*
 * Declares the bill operations a socket service exposes over the POS: opening, querying,
 * confirming, repricing, checking out, deleting and reversing bills, plus reading notices, sales,
 * daily totals and table state. Most members return an APIResult. GetKZOrderNotices,
 * GetSalesStatistics and GetTableOrderState return their own types directly. The two
 * KZOrderNotices update members return nothing and address one notice by its int flowId.
 */
using JalviNo.Dinner.KZSocketMiddleware.Model;
using System.Collections.Generic;

namespace JalviNo.Dinner.KZSocketMiddleware.Interface
{
    /// <summary>
    /// The POS bills as the KZ services and notices read and write them. Results carry their rows
    /// in APIResult.Data (List of ReturnOrderDetailInfo / ReturnOrderMemo, a bill or pay number,
    /// a KZDaysSumTotal or a List of KZTableState).
    /// </summary>
    public interface IOrderClientService : JALVINO.BCP.ISocketServiceBase
    {
        List<KZOrderNoticeInfo> GetKZOrderNotices();
        void KZOrderNoticesUpdateCnt(int flowId);
        void KZOrderNoticesUpdateState(int flowId, string state, string msg);
        APIResult QueryBillOrderDish(string billno, string tableno, string payno);
        APIResult GetOrderMemo(string billno, string tableno);
        List<SalesStatistics> GetSalesStatistics();
        APIResult GetDaysSumTotal(string date);
        APIResult GetOrder(string tableno, string type, string billno, bool isPrint, string shopMode, string kzOrderNo, string thirdOrderNo);
        APIResult KzDeleteBill(string kzOrderNo, string newKzOrderNo, string remark);
        APIResult KzBackBill(string kzOrderNo, string remark);
        APIResult GetBillNo(string tableno, string dishPicture, bool changeTable, string resv, string extOrderNo);
        APIResult DeleteBillML(string billno, string tableno);
        APIResult GetOrderIntId(string billno, string tableno);
        APIResult Confirm(string dishJson, string memoJson, int person, string kzOrderNo);
        APIResult TableWaitBalacnce(string billno, string tableno);
        APIResult GetPayNo(string type);
        APIResult UpdateDishPrice(KZModel.KeZhiOrderSubItem item, string billno, string tableno);
        APIResult OrderCheck(string billno, string tableno, string kzOrderNo);
        APIResult RequestOfflineDataV2(string dishJson, string memoJson, string billno);
        /// <summary>
        /// Takes the whole settlement in one call: money as decimal, person and discount as int,
        /// and the payments as payList. Many neighbouring arguments share a type, so a swapped
        /// argument still compiles and callers must keep the exact order.
        /// </summary>
        APIResult CheckOutSum(string billno, string payno, string tableno, string payType, decimal amount, decimal serviceFee,
            decimal lowAmount, int discount, string memberNo, string payNum, string cardNo, string password,
            List<PayMethodInfo> payList, decimal freeAmount, decimal roundAmount, int person, decimal tipAmount, string ticketNo,
            decimal ticketAmount, string kzOrderNo, string takeFoodCode, string resv, decimal otherAmount, string paySource,
            string operId, string remark, string eatModel, string extra);
        /// <summary>
        /// Unlike GetDaysSumTotal and GetTableAmt, this returns a TableOrderState directly rather
        /// than wrapping it in an APIResult.
        /// </summary>
        TableOrderState GetTableOrderState(string tableno, string kzOrderNo);
        APIResult GetTableAmt();
    }
}
