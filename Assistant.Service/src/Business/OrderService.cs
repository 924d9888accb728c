/*
 * Writes a table order received for the shop into the POS database through its stored procedures.
 * First it checks which optional parameters the installed procedures declare. Then, inside one
 * transaction on a single connection, it writes the header, each line's memos and the line itself,
 * and finally runs the processing procedure. That procedure's result row decides whether the
 * transaction commits or rolls back. The answer is a JSON Response whose Code is set only on
 * success.
 */
using Assistant.Kernel;
using Assistant.Model;
using Assistant.Model.CommBusinessModel;
using Assistant.Service.DataHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Assistant.Service.Business
{
    /// <summary>
    /// Table orders sent to the branch (004's SendOrderToBranch).
    /// </summary>
    public class OrderService : ServiceBase
    {
        /// <summary>
        /// Writes the order into the POS in one transaction: the header through
        /// pr_wxsf_order_dish_write_mid_soh, each line's memos and then the line, and last
        /// pr_wxsf_order_dish_proc_mid_soh, whose result "N" (or an empty column) rolls all back.
        /// Answers Response&lt;OrderDishWriteResponse&gt; as JSON; a database error is thrown, and closing
        /// the connection rolls the transaction back.
        /// </summary>
        public string Write<T>(T req) where T : Request<OrderDishWriteRequest>
        {
            // res and response are filled either on the rollback path or after the commit.
            var res = new Response<OrderDishWriteResponse>();
            var response = new OrderDishWriteResponse();
            base_t_order_dish mas = req.Data.master;
            // Every command below uses this db's connection, so the Trans opened on db.connection
            // covers them all.
            DbUtility db = new DbUtility(_dbHelper.ConnectionString);
            // Card and head-count parameters go only to a POS whose procedure declares them.
            DataTable procParams = db.ExecuteDataTable(db.GetSqlStringCommond(
                "select name from syscolumns where id = object_id('pr_wxsf_order_dish_write_mid_soh')"));
            // Holds each declared parameter name with its '@', for example "@card_id" and
            // "@personnum".
            List<string> names = procParams.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            // The check text and the dish memo go only to a POS whose detail procedure declares them.
            DataTable detailParams = db.ExecuteDataTable(db.GetSqlStringCommond(
                "select name from syscolumns where id = object_id('pr_wxsf_order_detail_write_mid_soh') and name in ('@vch_chktext', '@vch_dish_memo')"));
            // Passed to ToOrderDetail, which decides from it which optional line parameters to
            // send.
            List<string> detailNames = detailParams.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            using (Trans trans = new Trans(db.connection))
            {
                DbCommand cmdMid = db.GetStoredProcCommond("pr_wxsf_order_dish_write_mid_soh");
                // An unreadable or missing operdate becomes the current time. The same value is
                // also sent as @deliverdate.
                DateTime operdate = SIString.TryDateTime(mas.operdate, DateTime.Now);
                db.AddInParameter(cmdMid, "@shopid", DbType.String, mas.shopid ?? "");
                db.AddInParameter(cmdMid, "@branchno", DbType.String, mas.branchno ?? "");
                db.AddInParameter(cmdMid, "@openid", DbType.String, mas.openid ?? "");
                db.AddInParameter(cmdMid, "@orderno", DbType.String, mas.orderno ?? "");
                db.AddInParameter(cmdMid, "@total_cost", DbType.Decimal, mas.total_cost);
                db.AddInParameter(cmdMid, "@memo", DbType.String, mas.memo ?? "");
                db.AddInParameter(cmdMid, "@operdate", DbType.DateTime, operdate);
                db.AddInParameter(cmdMid, "@tableorderno", DbType.String, mas.tableorderno ?? "");
                db.AddInParameter(cmdMid, "@tableno", DbType.String, mas.tableno ?? "");
                db.AddInParameter(cmdMid, "@state", DbType.String, mas.state ?? "");
                db.AddInParameter(cmdMid, "@deliverdate", DbType.DateTime, operdate);
                db.AddInParameter(cmdMid, "@payflag", DbType.String, mas.payflag ?? "");
                db.AddInParameter(cmdMid, "@paymode", DbType.String, mas.paymode ?? "");
                db.AddInParameter(cmdMid, "@wxpayno", DbType.String, mas.wxpayno ?? "");
                db.AddInParameter(cmdMid, "@upflag", DbType.String, mas.upflag ?? "");
                db.AddInParameter(cmdMid, "@old_orderno", DbType.String, mas.old_orderno ?? "");
                db.AddInParameter(cmdMid, "@online_payno", DbType.String, mas.online_payno ?? "");
                if (names.Contains("@card_id"))
                {
                    db.AddInParameter(cmdMid, "@card_id", DbType.String, mas.card_id ?? "");
                    // A missing card balance is sent as 0.
                    db.AddInParameter(cmdMid, "@card_remain", DbType.Decimal, mas.card_remain ?? 0);
                }
                if (names.Contains("@personnum"))
                {
                    db.AddInParameter(cmdMid, "@personnum", DbType.Int32, mas.personnum);
                }
                // The header is written first; the line writes and the processing step that follow
                // run in the same transaction.
                db.ExecuteNonQuery(cmdMid, trans.DbTrans);

                foreach (base_t_order_detail detail in req.Data.lstData)
                {
                    // A line with a null memo list writes no memo rows.
                    foreach (base_zf_list zf in detail.zf ?? new List<base_zf_list>())
                    {
                        DbCommand cmdMemo = db.GetStoredProcCommond("pr_wxsf_order_detail_memo_mid_soh");
                        db.AddInParameter(cmdMemo, "@shopid", DbType.String, detail.shopid ?? "");
                        db.AddInParameter(cmdMemo, "@openid", DbType.String, detail.openid ?? "");
                        db.AddInParameter(cmdMemo, "@orderno", DbType.String, detail.orderno ?? "");
                        db.AddInParameter(cmdMemo, "@itemno", DbType.String, detail.itemno ?? "");
                        db.AddInParameter(cmdMemo, "@item_name", DbType.String, detail.item_name ?? "");
                        db.AddInParameter(cmdMemo, "@item_spec", DbType.String, detail.item_spec ?? "");
                        db.AddInParameter(cmdMemo, "@memo_no", DbType.String, zf.ch_memono ?? "");
                        db.AddInParameter(cmdMemo, "@memo_name", DbType.String, zf.vch_memo ?? "");
                        // The memo quantity is the dish's ordernum, while the price comes from the
                        // memo itself.
                        db.AddInParameter(cmdMemo, "@num_memo", DbType.Decimal, detail.ordernum);
                        db.AddInParameter(cmdMemo, "@num_price", DbType.Decimal, zf.num_price);
                        db.AddInParameter(cmdMemo, "@ch_type", DbType.String, "1");
                        db.AddInParameter(cmdMemo, "@sortno", DbType.Int32, detail.sortno);
                        db.ExecuteNonQuery(cmdMemo, trans.DbTrans);
                    }
                    DbCommand cmdDetail = db.GetStoredProcCommond("pr_wxsf_order_detail_write_mid_soh");
                    // ToOrderDetail fills this command's parameters. It receives the connection
                    // string, product and database names it needs, plus the optional parameter
                    // names found above.
                    OrderTakeoutService.ToOrderDetail(cmdDetail, db, detail, _dbHelper.ConnectionString, SqlEnvironment.ProductName, SqlEnvironment.DbName, detailNames);
                    db.ExecuteNonQuery(cmdDetail, trans.DbTrans);
                }

                DbCommand cmdProc = db.GetStoredProcCommond("pr_wxsf_order_dish_proc_mid_soh");
                db.AddInParameter(cmdProc, "@orderno", DbType.String, mas.orderno ?? "");
                // The processing procedure runs inside the transaction, so it works on the rows
                // written above before they are committed.
                DataTable dt = db.ExecuteDataTable(cmdProc, trans.DbTrans);
                // With no result row the order is committed and answered as success, with empty
                // response fields.
                if (dt != null && dt.Rows.Count > 0)
                {
                    response.result = dt.Rows[0]["result"].ToString();
                    response.return_message = dt.Rows[0]["return_message"].ToString();
                    response.is_opentable = dt.Rows[0]["is_opentable"].ToString();
                    // Any empty column, or a result of "N" in any case, counts as a failure.
                    if (response.result == "" || response.return_message == "" || response.is_opentable == ""
                        || response.result.ToUpper() == "N")
                    {
                        Logger.XCXLog("落单失败：" + mas.orderno + " " + response.return_message);
                        // Rolls back the header, memo and line rows together, so no part of the
                        // order stays in the POS.
                        trans.RollBack();
                        // Code is not set on this path, so the caller gets the procedure's message
                        // without the SUCCESS code.
                        res.Message = response.return_message;
                        res.Data = response;
                        return ObjectToJsonString(res);
                    }
                }
                trans.Commit();
            }
            // Reached only after the commit.
            res.Code = Codes.SUCCESS;
            res.Data = response;
            return ObjectToJsonString(res);
        }
    }
}
