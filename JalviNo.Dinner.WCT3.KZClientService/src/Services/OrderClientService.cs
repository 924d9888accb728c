/*
 * Maps each order, bill, notice and checkout request to one pr_wct_kz_* stored procedure on the
 * Conn member, using Dapper with anonymous objects whose property names become the procedure's
 * parameter names. Three private helpers carry every call: Rows runs a procedure and closes Conn
 * afterwards, RowsResult wraps the row list in an APIResult, and Run reads the single status row.
 * Methods returning raw lists or rows call Rows directly, so database exceptions reach their
 * callers, while methods built on RowsResult or Run report them as State=false with the message in
 * Msg. Confirm and RequestOfflineDataV2 share AddDishes, which writes dishes and then memos one
 * call at a time.
 */
using Dapper;
using JalviNo.Dinner.KZSocketMiddleware.Interface;
using JalviNo.Dinner.KZSocketMiddleware.KZModel;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace JalviNo.Dinner.WCT3.KZClientService.Services
{
    /// <summary>
    /// The POS bills for the KZ services and notices, through the POS database's pr_wct_kz_* procedures.
    /// A procedure that does a job answers one row: issuccess ("Y"/"N"), ret_message and, where the job
    /// yields a value (bill number, pay number, next dish id), ret_value.
    /// </summary>
    public class OrderClientService : BaseService, IOrderClientService
    {
        /// <summary>
        /// Conn is closed in finally whether the query returns or throws, so each call leaves it
        /// closed for the next; nothing is caught here, so exceptions pass straight to the caller.
        /// With args null the procedure is called with no parameters.
        /// </summary>
        List<T> Rows<T>(string proc, object args = null)
        {
            try
            {
                return Conn.Query<T>(proc, args, commandType: CommandType.StoredProcedure).ToList();
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// A successful call gives State=true with the row list as Data, an empty list when the
        /// procedure returns no rows; any exception is logged under the procedure name and returned
        /// as State=false with its message.
        /// </summary>
        APIResult RowsResult<T>(string proc, object args)
        {
            try
            {
                return new APIResult { State = true, Data = Rows<T>(proc, args) };
            }
            catch (Exception ex)
            {
                ClientLogger.Error(proc, ex);
                return new APIResult { State = false, Msg = ex.Message };
            }
        }

        APIResult Run(string proc, object args)
        {
            try
            {
                // Only the first row of the first result set is read; Dapper's dynamic rows
                // implement IDictionary<string, object>, so columns are looked up by name, and a
                // missing issuccess or ret_message column throws KeyNotFoundException, which the
                // catch below turns into State=false.
                var row = (IDictionary<string, object>)Rows<dynamic>(proc, args).FirstOrDefault();
                // An empty result set counts as failure, with the procedure name at the start of
                // the message.
                if (row == null)
                    return new APIResult { State = false, Msg = proc + "无返回" };
                // Only the exact string "Y" counts as success; "N", "y", NULL (converted to "") or
                // anything else gives State=false. A row with issuccess 'Y', ret_message 'OK' and
                // ret_value 1024 yields State=true, Msg "OK", Data 1024; without a ret_value
                // column Data is null.
                object value;
                return new APIResult
                {
                    State = Convert.ToString(row["issuccess"]) == "Y",
                    Msg = Convert.ToString(row["ret_message"]),
                    Data = row.TryGetValue("ret_value", out value) ? value : null
                };
            }
            catch (Exception ex)
            {
                ClientLogger.Error(proc, ex);
                return new APIResult { State = false, Msg = ex.Message };
            }
        }

        public List<KZOrderNoticeInfo> GetKZOrderNotices()
        {
            return Rows<KZOrderNoticeInfo>("pr_wct_kz_notice_get");
        }

        public void KZOrderNoticesUpdateCnt(int flowId)
        {
            // The APIResult from Run is discarded, so a State=false answer is not reported to the
            // caller; only exceptions are logged, inside Run.
            Run("pr_wct_kz_notice_cnt", new { int_flowID = flowId });
        }

        public void KZOrderNoticesUpdateState(int flowId, string state, string msg)
        {
            Run("pr_wct_kz_notice_state", new { int_flowID = flowId, ch_state = state, vch_msg = msg });
        }

        public APIResult QueryBillOrderDish(string billno, string tableno, string payno)
        {
            return RowsResult<ReturnOrderDetailInfo>("pr_wct_kz_bill_orderdish", new { billno, tableno, payno });
        }

        public APIResult GetOrderMemo(string billno, string tableno)
        {
            return RowsResult<ReturnOrderMemo>("pr_wct_kz_order_memo", new { billno, tableno });
        }

        public List<SalesStatistics> GetSalesStatistics()
        {
            return Rows<SalesStatistics>("pr_wct_kz_sales_statistics");
        }

        public APIResult GetDaysSumTotal(string date)
        {
            try
            {
                // Only the first row is kept; when the procedure returns none, Data is null while
                // State is still true.
                return new APIResult { State = true, Data = Rows<KZDaysSumTotal>("pr_wct_kz_days_sum", new { date }).FirstOrDefault() };
            }
            catch (Exception ex)
            {
                ClientLogger.Error("pr_wct_kz_days_sum", ex);
                return new APIResult { State = false, Msg = ex.Message };
            }
        }

        public APIResult GetOrder(string tableno, string type, string billno, bool isPrint, string shopMode, string kzOrderNo, string thirdOrderNo)
        {
            // isPrint is sent as "Y" or "N"; the string arguments go through unchanged, null ones
            // as SQL NULL.
            return RowsResult<ReturnOrderDetailInfo>("pr_wct_kz_get_order", new { tableno, type, billno, isprint = isPrint ? "Y" : "N", shopmode = shopMode, kzorderno = kzOrderNo, thirdorderno = thirdOrderNo });
        }

        public APIResult KzDeleteBill(string kzOrderNo, string newKzOrderNo, string remark)
        {
            return Run("pr_wct_kz_delete_bill", new { kzorderno = kzOrderNo, newkzorderno = newKzOrderNo, remark });
        }

        public APIResult KzBackBill(string kzOrderNo, string remark)
        {
            return Run("pr_wct_kz_back_bill", new { kzorderno = kzOrderNo, remark });
        }

        public APIResult GetBillNo(string tableno, string dishPicture, bool changeTable, string resv, string extOrderNo)
        {
            // changeTable is sent as "Y" or "N", and resv goes to the ch_resv parameter.
            return Run("pr_wct_kz_get_billno", new { tableno, dishpicture = dishPicture, changetable = changeTable ? "Y" : "N", ch_resv = resv, extorderno = extOrderNo });
        }

        public APIResult DeleteBillML(string billno, string tableno)
        {
            return Run("pr_wct_kz_delete_bill_ml", new { billno, tableno });
        }

        public APIResult GetOrderIntId(string billno, string tableno)
        {
            return Run("pr_wct_kz_get_order_intid", new { billno, tableno });
        }

        /// <summary>Writes the online dishes and their cooking notes (JSON lists) to their bill, then the bill's guests and KZ order.</summary>
        public APIResult Confirm(string dishJson, string memoJson, int person, string kzOrderNo)
        {
            // dishJson must be a JSON array of dish rows; its first element supplies the bill
            // number for the confirm step.
            var dishes = JsonConvert.DeserializeObject<List<selrofen_u_tmp_orderdish>>(dishJson);
            var result = AddDishes(dishes, memoJson);
            // An empty dish list still lets AddDishes write the memos, then its State=true result
            // is returned without calling pr_wct_kz_confirm; a failed dish or memo write is
            // returned as is, also without confirming.
            if (!result.State || dishes.Count == 0)
                return result;
            return Run("pr_wct_kz_confirm", new { billno = dishes[0].billno, person, kzorderno = kzOrderNo });
        }

        APIResult AddDishes(List<selrofen_u_tmp_orderdish> dishes, string memoJson)
        {
            // Each dish and each memo is a separate procedure call; rows written before a failing
            // one remain written, and that failing result is returned at once. Dishes are always
            // written before memos.
            foreach (var d in dishes)
            {
                // A null spec is sent as an empty string, and amt_add is passed as price_add.
                var r = Run("pr_wct_kz_add_dish", new { d.billno, int_id = d.id, d.dishno, spec = d.spec ?? "", d.num, d.price, d.price_org, price_add = d.amt_add, d.presentflag, d.kz_flowid });
                if (!r.State)
                    return r;
            }
            foreach (var m in JsonConvert.DeserializeObject<List<selrofen_u_orderdish_memo>>(memoJson))
            {
                var r = Run("pr_wct_kz_add_memo", new { m.billno, int_id = m.id, m.no, m.print_memo, m.num, m.price });
                if (!r.State)
                    return r;
            }
            return new APIResult { State = true };
        }

        public APIResult TableWaitBalacnce(string billno, string tableno)
        {
            return Run("pr_wct_kz_table_wait_balance", new { billno, tableno });
        }

        public APIResult GetPayNo(string type)
        {
            return Run("pr_wct_kz_get_payno", new { type });
        }

        public APIResult UpdateDishPrice(KeZhiOrderSubItem item, string billno, string tableno)
        {
            // Both amounts are divided by 100 in decimal arithmetic: fGoodsPrice 1250 and
            // fOtherMoney 300 become price 12.5 and amt_change 3.
            return Run("pr_wct_kz_update_dish_price", new { billno, tableno, int_id = item.fPOSId, price = item.fGoodsPrice / 100.0M, amt_change = item.fOtherMoney / 100.0M });
        }

        public APIResult OrderCheck(string billno, string tableno, string kzOrderNo)
        {
            return Run("pr_wct_kz_order_check", new { billno, tableno, kzorderno = kzOrderNo });
        }

        public APIResult RequestOfflineDataV2(string dishJson, string memoJson, string billno)
        {
            // Writes dishes and memos exactly as Confirm does, but without the confirm step.
            return AddDishes(JsonConvert.DeserializeObject<List<selrofen_u_tmp_orderdish>>(dishJson), memoJson);
        }

        public APIResult CheckOutSum(string billno, string payno, string tableno, string payType, decimal amount, decimal serviceFee,
            decimal lowAmount, int discount, string memberNo, string payNum, string cardNo, string password,
            List<PayMethodInfo> payList, decimal freeAmount, decimal roundAmount, int person, decimal tipAmount, string ticketNo,
            decimal ticketAmount, string kzOrderNo, string takeFoodCode, string resv, decimal otherAmount, string paySource,
            string operId, string remark, string eatModel, string extra)
        {
            // payList is serialized to a JSON string and sent as the single paylist parameter;
            // every other value maps to the procedure parameter named by its property here.
            return Run("pr_wct_kz_checkout", new
            {
                billno, payno, tableno, paytype = payType, amount, servicefee = serviceFee, lowamount = lowAmount, discount,
                memberno = memberNo, paynum = payNum, cardno = cardNo, password, paylist = JsonConvert.SerializeObject(payList),
                freeamount = freeAmount, roundamount = roundAmount, person, tipamount = tipAmount, ticketno = ticketNo,
                ticketamount = ticketAmount, kzorderno = kzOrderNo, takefoodcode = takeFoodCode, ch_resv = resv,
                otheramount = otherAmount, paysource = paySource, operid = operId, remark, eatmodel = eatModel, extra
            });
        }

        public TableOrderState GetTableOrderState(string tableno, string kzOrderNo)
        {
            // A missing row yields a new default TableOrderState instead of null; database
            // exceptions are not caught and reach the caller.
            return Rows<TableOrderState>("pr_wct_kz_table_order_state", new { tableno, kzorderno = kzOrderNo }).FirstOrDefault() ?? new TableOrderState();
        }

        public APIResult GetTableAmt()
        {
            // Null args calls the procedure with no parameters.
            return RowsResult<KZTableState>("pr_wct_kz_table_amt", null);
        }
    }
}
