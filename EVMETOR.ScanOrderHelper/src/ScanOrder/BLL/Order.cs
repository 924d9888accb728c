/*
 * Handles scan-to-order requests for a shop: placing, cancelling and querying orders, reading open
 * bills and shop parameters, settling bills and changing table status. Each public handler casts
 * its generic argument to a matching Request type and passes it to BLL.GetReqData. It then rejects
 * a blank shop id, resolves the shop's connection string with BLL.GetConStr and, in every handler
 * except Query, checks activation through ConfigBll.SelectCfg. The work itself runs as stored
 * procedures or SQL on the shop database. The result goes into a Response object that is
 * serialized to a JSON string. A handled failure sets a message and jumps to the ERREND label for
 * serialization, while unexpected database errors are rethrown to the caller. SettleAccounts can
 * also open a second, headquarters database and keep a transaction on each side, committing or
 * aborting both together.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using Assistant;
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using Assistant.ScanOrderHelper.BLL;
using System.Data;
using PetaPoco;
using Assistant.Win;
using Dapper;
using System.Web;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// The class declares no fields, so every handler works only on its own locals and the handlers
    /// can be called in any order.
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class Order
    {

        /// <summary>
        /// 写餐厅线下正式单据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string Write<T>(T request)
        {
            // The as-cast yields null for any argument that is not a Request of OrderWriteRequest,
            // and the later read of req.ShopID then throws instead of producing JSON.
            Assistant.ScanOrder.Models.Request<OrderWriteRequest> req = request as Assistant.ScanOrder.Models.Request<OrderWriteRequest>;
            // rsp collects code and message on every path, but data is attached only on success,
            // so failure responses carry no Data.
            Response<OrderWriteResponse> rsp = new Response<OrderWriteResponse>();
            Models.OrderWriteResponse data = new OrderWriteResponse();

            #region
            // Runs before any field of req is read, so the shop id check below sees whatever this
            // call leaves in the request.
            BLL.GetReqData(req);
            // A shop id of only spaces trims to empty and is rejected the same as a null or empty
            // one.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                // This failure falls through the else branch straight to serialization; no goto is
                // needed.
                rsp.Code = Codes.FAILED;
                rsp.Message = "没有此shopid";
            }
            else
            {
                // The connection string is derived from the shop id and auth code and is shared by
                // both database helpers below.
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);
                // With an empty list both loops are skipped, and the order-processing procedure
                // still runs with empty order numbers.
                List<Assistant.ScanOrder.Models.base_wxsf_order_detail> lstDish = req.Data.lstData;
                // No configuration row for this shop id and auth code is treated as not activated
                // or a wrong auth code.
                DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    rsp.Code = Codes.FAILED;
                    rsp.Message = "未激活或授权码错误";
                }
                else
                {
                    // This helper serves only the existence checks, which run outside any
                    // transaction.
                    DbUtility db = new DbUtility(_conn);
                    DbCommand dbCmd;
                    DataTable dt;
                    // Every item is checked before anything is written, so one unknown item number
                    // stops the request before the transaction begins.
                    foreach (var item in lstDish)
                    {
                        dbCmd = db.GetStoredProcCommond("pr_wxsf_item_query");
                        // Only the item number varies between calls; the operation type is fixed
                        // at "0" and the branch and class filters are left empty.
                        db.AddInParameter(dbCmd, "@oper_type", DbType.String, "0");
                        // A null item number is sent as an empty string.
                        db.AddInParameter(dbCmd, "@item_no", DbType.String, item.itemno == null ? "" : item.itemno);
                        db.AddInParameter(dbCmd, "@branch_no", DbType.String, "");
                        db.AddInParameter(dbCmd, "@item_clsno", DbType.String, "");
                        dt = db.ExecuteDataTable(dbCmd);
                        // A null table and an empty table both count as a missing item.
                        if (dt == null || dt.Rows.Count == 0)
                        {
                            // The message names the first item that failed; the goto leaves both
                            // the loop and the nested branches and serializes with Data unset.
                            rsp.Message = string.Format("货号{0}不存在！", item.itemno.Trim());
                            goto ERREND;
                        }
                    }
                    // These keep the values of the last line written, so the processing call below
                    // receives the last item's order and old order numbers; with lines for orders
                    // A and then B it is passed B.
                    string orderno = "", old_orderno = "";
                    // A second helper whose connection backs the transaction, so every detail
                    // write and the processing call share it.
                    DbUtility dbCheck = new DbUtility(_conn);
                    DataTable dtResult = null;
                    // The using block disposes the transaction wrapper whether the body commits,
                    // rolls back or throws.
                    using (Trans trans = new Trans(dbCheck.connection))
                    {
                        try
                        {
                            foreach (var item in lstDish)
                            {
                                // Captured per line so they survive the loop for the processing
                                // call.
                                orderno = item.orderno;
                                old_orderno = item.old_orderno;
                                // A fresh command is built for each line because parameters
                                // accumulate on a command.
                                DbCommand dbCmd_wxsf_order_detail = dbCheck.GetStoredProcCommond("pr_wxsf_order_detail_write_mid_soh");
                                // Each string field is sent as an empty string when null, so the
                                // procedure never receives a database null for text.
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@shopid", DbType.String, item.shopid == null ? "" : item.shopid);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@openid", DbType.String, item.openid == null ? "" : item.openid);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@orderno", DbType.String, item.orderno == null ? "" : item.orderno);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@itemno", DbType.String, item.itemno == null ? "" : item.itemno);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@item_name", DbType.String, item.item_name == null ? "" : item.item_name);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@ordernum", DbType.Decimal, item.ordernum);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@item_unit", DbType.String, item.item_unit == null ? "" : item.item_unit);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@item_spec", DbType.String, item.item_spec == null ? "" : item.item_spec);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@saleprice", DbType.Decimal, item.saleprice);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@saleprice_org", DbType.Decimal, item.saleprice_org);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@type", DbType.String, item.type == null ? "" : item.type);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@add_suit", DbType.Decimal, item.add_suit);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@suitflag", DbType.String, item.suitflag == null ? "" : item.suitflag);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@suitno", DbType.String, item.suitno == null ? "" : item.suitno);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@special", DbType.String, item.special == null ? "" : item.special);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@operdate", DbType.String, item.operdate == null ? "" : item.operdate);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@vch_chktext", DbType.String, item.vch_chktext == null ? "" : item.vch_chktext);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@vch_dish_memo", DbType.String, item.vch_dish_memo == null ? "" : item.vch_dish_memo);
                                dbCheck.AddInParameter(dbCmd_wxsf_order_detail, "@old_orderno", DbType.String, item.old_orderno == null ? "" : item.old_orderno);
                                // Executed inside the transaction, so either all lines and the
                                // processing step commit or none of them do.
                                dbCheck.ExecuteNonQuery(dbCmd_wxsf_order_detail, trans);
                            }

                            //----订单处理----
                            DbCommand dbCmd_pr_wxsf_order_dish_proc = dbCheck.GetStoredProcCommond("pr_wxsf_order_dish_proc_mid_soh");
                            dbCheck.AddInParameter(dbCmd_pr_wxsf_order_dish_proc, "@orderno", DbType.String, orderno == null ? "" : orderno);
                            dbCheck.AddInParameter(dbCmd_pr_wxsf_order_dish_proc, "@old_orderno", DbType.String, old_orderno == null ? "" : old_orderno);
                            // The processing procedure runs in the same transaction after all
                            // lines are written; its result table is kept for the response.
                            dtResult = dbCheck.ExecuteDataTable(dbCmd_pr_wxsf_order_dish_proc, trans);
                            // Commit happens only after the processing procedure has returned
                            // without error.
                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback is attempted only while the wrapper still holds a
                            // connection; the exception is then rethrown, so the caller gets an
                            // exception rather than a JSON failure.
                            if (trans != null && trans.DbConnection != null)
                            {
                                trans.RollBack();
                            }
                            throw ex;
                        }
                    }
                    // Only the first row is read, and its three columns are copied as strings; a
                    // null result still reports success with those fields unset.
                    if (dtResult != null)
                    {
                        data.result = dtResult.Rows[0]["result"].ToString();
                        data.return_message = dtResult.Rows[0]["return_message"].ToString();
                        data.is_opentable = dtResult.Rows[0]["is_opentable"].ToString();
                    }


                    // Success is reported whatever value the procedure put in result.
                    rsp.Code = Codes.SUCCESS;
                    rsp.Data = data;
                }


            }
        #endregion
        // Shared exit for the early failures; the normal path also falls through to it.
        ERREND:

            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                // The serializer writes rsp into an in-memory buffer that is then decoded as a
                // string.
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    // ToArray copies every written byte and Length matches that count, so the
                    // whole buffer is decoded as UTF-8.
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }
            }
        }

        /// <summary>
        /// 取消点单单号
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string Cancel<T>(T request)
        {
            // Same cast as the other handlers: any other request type becomes null.
            Assistant.ScanOrder.Models.Request<OrderCancelRequest> req = request as Assistant.ScanOrder.Models.Request<OrderCancelRequest>;
            Response<OrderCancelResponse> rsp = new Response<OrderCancelResponse>();
            // data is never assigned, so even a successful cancel returns a response whose Data is
            // null.
            Models.OrderCancelResponse data = null;

            #region
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                // Unlike Write, a missing shop id throws to the caller instead of returning JSON.
                throw new Exception("no shopid");
            }
            else
            {
                // The connection string is resolved before request_data is checked, so it is built
                // even for requests rejected just below.
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);
                // The encrypted request_data is required; without it the handler returns a message
                // and skips all database work.
                if (string.IsNullOrEmpty(req.Data.request_data))
                {
                    rsp.Message = "无request_data";
                    goto ERREND;
                }

                // A missing configuration throws here rather than returning a failure message.
                DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    throw new Exception("未激活");
                }

                // Only the first configuration row is used; its modn and pub_key feed the RSA
                // decryption.
                DataRow rCfg = dtCfg.Rows[0];
                string modn = SIString.TryStr(rCfg["modn"]);
                string pub_key = SIString.TryStr(rCfg["pub_key"]);
                // Both values must be non-empty; either one missing is reported as not activated.
                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
                {
                    throw new Exception("未激活");
                }

                // Any exception from decryption or from reading the split result is reported as a
                // decryption failure.
                try
                {
                    // request_data解密
                    string orginalText = RsaHelper.DecryptString(modn, pub_key, req.Data.request_data);
                    // The decrypted text is split on newlines and only the first segment is kept:
                    // "A100\nxyz" gives order number "A100", and text with no newline is used
                    // whole.
                    string[] list = orginalText.Split(new Char[] { '\n' });
                    req.Data.orderno = list[0];
                }
                catch (Exception)
                {
                    rsp.Message = "解密失败";
                    goto ERREND;
                }

                // 防止二次开台
                DbUtility db = new DbUtility(_conn);
                // The same lookup procedure Query uses; it confirms the order exists and reads its
                // status before cancelling.
                DbCommand dbCmdCheck = db.GetStoredProcCommond("pr_wxsf_order_query");
                db.AddInParameter(dbCmdCheck, "@orderno", DbType.String, req.Data.orderno == null ? "" : req.Data.orderno);
                DataTable dtCheck = db.ExecuteDataTable(dbCmdCheck);
                // An unknown order number ends the request with a message and cancels nothing.
                if (dtCheck == null || dtCheck.Rows.Count == 0)
                {
                    rsp.Message = "无此单号";
                    goto ERREND;
                }
                // Only a status of exactly "1" blocks the cancel; any other value, including
                // empty, lets it proceed.
                string order_status = SIString.TryStr(dtCheck.Rows[0]["order_status"]);
                if (order_status == "1")
                {
                    rsp.Message = "此单已被使用";
                    goto ERREND;
                }
                // The cancel procedure is given only the decrypted order number.
                DbCommand dbCmd = db.GetStoredProcCommond("pr_wxsf_order_cancel");
                db.AddInParameter(dbCmd, "@orderno", DbType.String, req.Data.orderno == null ? "" : req.Data.orderno);
                // The returned value is not inspected, so success is reported whatever the
                // procedure did.
                object objResult = db.ExecuteNonQuery(dbCmd);

                rsp.Code = Codes.SUCCESS;
                rsp.Data = data;
            }
        #endregion
        ERREND:

            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }

            }
        }



        /// <summary>
        /// 点菜的状态查询
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string Query<T>(T request)
        {
            // Same cast as the other handlers; a wrong request type becomes null.
            Assistant.ScanOrder.Models.Request<OrderQueryRequest> req = request as Assistant.ScanOrder.Models.Request<OrderQueryRequest>;
            Response<OrderQueryResponse> rsp = new Response<OrderQueryResponse>();
            Models.OrderQueryResponse data = new OrderQueryResponse();

            #region
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                // A missing shop id throws rather than returning JSON.
                throw new Exception("no shopid");
            }
            else
            {
                // No activation lookup is made here; only the shop id and connection string gate
                // the query.
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);
                DbUtility db = new DbUtility(_conn);
                DbCommand dbCmd = db.GetStoredProcCommond("pr_wxsf_order_query");
                // A null order number is sent as an empty string.
                db.AddInParameter(dbCmd, "@orderno", DbType.String, req.Data.orderno == null ? "" : req.Data.orderno);
                DataTable dt = db.ExecuteDataTable(dbCmd);
                // No row means the order number is unknown, and the response carries a message
                // without Data.
                if (dt == null || dt.Rows.Count == 0)
                {
                    rsp.Message = "无此单号";
                    goto ERREND;
                }

                // The first row's status is returned verbatim.
                string order_status = SIString.TryStr(dt.Rows[0]["order_status"]);
                //order_status:  1已使用，0未使用
                data.order_status = order_status;


                rsp.Code = Codes.SUCCESS;
                rsp.Data = data;
            }
        #endregion
        ERREND:

            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }

            }
        }


        /// <summary>
        /// 获取线下订单数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string Get<T>(T request)
        {
            // Same cast as the other handlers; a wrong request type becomes null.
            Assistant.ScanOrder.Models.Request<OrderGetRequest> req = request as Assistant.ScanOrder.Models.Request<OrderGetRequest>;
            Response<OrderGetResponse> rsp = new Response<OrderGetResponse>();
            Models.OrderGetResponse data = new OrderGetResponse();

            #region
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                // A blank shop id is reported in the JSON response rather than thrown.
                rsp.Code = Codes.FAILED;
                rsp.Message = "没有此shopid";
            }
            else
            {
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);
                DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    rsp.Code = Codes.FAILED;
                    rsp.Message = "未激活或授权码错误";
                }
                else
                {
                    // The Dapper connection is opened explicitly because BeginTransaction needs an
                    // open connection.
                    using (IDbConnection dbFD = DbUtility.CreateConnection(_conn))
                    {
                        dbFD.Open();
                        IDbTransaction tran = dbFD.BeginTransaction();
                        try
                        {
                            // Dapper binds the anonymous object's property names as procedure
                            // parameters; null strings become empty and qry_type is passed as
                            // given.
                            data.lstData = dbFD.Query<base_order_get_detail>("dbo.pr_wxsf_billanddish_qry_soh",
                              new
                              {
                                  tableNo = req.Data.tableNo ?? "",
                                  ch_branchno = req.Data.ch_branchno ?? "",
                                  vch_memberno = req.Data.vch_memberno ?? "",
                                  qry_type = req.Data.qry_type//0:点菜营销 1：点餐订菜
                              },
                              tran,
                              true, null,
                               CommandType.StoredProcedure).ToList();
                            // The read runs inside a transaction that is committed once the rows
                            // are buffered into a list.
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Any error rolls back while the transaction still has a connection
                            // and is rethrown to the caller.
                            if (tran != null && tran.Connection != null)
                            {
                                tran.Rollback();
                            }
                            throw ex;
                        }
                    }
                    // The first row doubles as a status row: a retcode of "N" in any case, such as
                    // "n", fails with the procedure's msg; any other value, including empty, is
                    // success.
                    if (data.lstData != null && data.lstData.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(data.lstData[0].retcode) && data.lstData[0].retcode.ToUpper() == "N")
                        {
                            rsp.Code = Codes.FAILED;
                            rsp.Message = "失败！";
                            if (!string.IsNullOrEmpty(data.lstData[0].msg))
                            {
                                rsp.Message = "失败！" + data.lstData[0].msg;
                            }
                            goto ERREND;
                        }
                        else
                        {
                            // On success the first row's bill number is logged.
                            GLog.WriteLog("获取线下订单:billno:" + data.lstData[0].billno);
                        }
                    }
                    else
                    {
                        // An empty result is a failure here, whereas BillnoOpentableReturn reports
                        // an empty result as success.
                        rsp.Code = Codes.FAILED;
                        rsp.Message = "未获取到订单信息！";
                        goto ERREND;
                    }
                    rsp.Code = Codes.SUCCESS;
                    rsp.Data = data;
                }
            }
        #endregion
        ERREND:
            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }

            }
        }

        /// <summary>
        /// 传入门店id和桌台id,获取某桌未开台订单明细
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string BillnoOpentableReturn<T>(T request)
        {
            // Same cast as the other handlers; a wrong request type becomes null.
            Assistant.ScanOrder.Models.Request<OrderBillnoOpentableReturnRequest> req = request as Assistant.ScanOrder.Models.Request<OrderBillnoOpentableReturnRequest>;
            Response<OrderBillnoOpentableReturnResponse> rsp = new Response<OrderBillnoOpentableReturnResponse>();
            Models.OrderBillnoOpentableReturnResponse data = new OrderBillnoOpentableReturnResponse();

            #region
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                rsp.Code = Codes.FAILED;
                rsp.Message = "没有此shopid";
            }
            else
            {
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);

                DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    rsp.Code = Codes.FAILED;
                    rsp.Message = "未激活或授权码错误";
                }
                else
                {
                    // Opened explicitly so a transaction can be started on it.
                    using (IDbConnection dbFD = DbUtility.CreateConnection(_conn))
                    {
                        dbFD.Open();
                        IDbTransaction tran = dbFD.BeginTransaction();
                        try
                        {
                            // Only the table number is sent to the procedure; a null table number
                            // becomes an empty string.
                            data.lstData = dbFD.Query<base_wxsf_billnoopentable>("dbo.pr_wxsf_billnoopentable_qry_soh",
                              new
                              {
                                  tableNo = req.Data.tableNo ?? ""
                              },
                              tran,
                              true, null,
                               CommandType.StoredProcedure).ToList();
                            // Committed once the rows are buffered into a list.
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Any error rolls back while the transaction still has a connection
                            // and is rethrown.
                            if (tran != null && tran.Connection != null)
                            {
                                tran.Rollback();
                            }
                            throw ex;
                        }
                    }
                    if (data.lstData != null && data.lstData.Count > 0)
                    {
                        // A first-row retcode of "N" in any case fails with the procedure's msg,
                        // as in Get.
                        if (!string.IsNullOrEmpty(data.lstData[0].retcode) && data.lstData[0].retcode.ToUpper() == "N")
                        {
                            rsp.Code = Codes.FAILED;
                            rsp.Message = "失败！";
                            if (!string.IsNullOrEmpty(data.lstData[0].msg))
                            {
                                rsp.Message = "失败！" + data.lstData[0].msg;
                            }
                            goto ERREND;
                        }
                        else
                        {
                            // On success the first row's order number is logged.
                            GLog.WriteLog("获取未开台订单明细数据订单号:orderno:" + data.lstData[0].orderno);
                        }
                    }
                    else
                    {
                        // No rows is not a failure here: the message is set, but the code below
                        // still reports success with an empty list.
                        rsp.Message = "未获取到未开台订菜的菜品明细数据！";
                    }
                    rsp.Code = Codes.SUCCESS;
                    rsp.Data = data;
                }
            }
        #endregion
        ERREND:
            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }

            }
        }


        /// <summary>
        /// 获取订单是否开单的以及若已经开单的订单号
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string IsOrNoOrdernoOpentable<T>(T request)
        {
            // Same cast as the other handlers; a wrong request type becomes null.
            Assistant.ScanOrder.Models.Request<OrderIsOrNoOrdernoOpentableRequest> req = request as Assistant.ScanOrder.Models.Request<OrderIsOrNoOrdernoOpentableRequest>;
            Response<OrderIsOrNoOrdernoOpentableResponse> rsp = new Response<OrderIsOrNoOrdernoOpentableResponse>();
            Models.OrderIsOrNoOrdernoOpentableResponse data = new OrderIsOrNoOrdernoOpentableResponse();

            #region
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                rsp.Code = Codes.FAILED;
                rsp.Message = "没有此shopid";
            }
            else
            {
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);

                DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    rsp.Code = Codes.FAILED;
                    rsp.Message = "未激活或授权码错误";
                }
                else
                {
                    // Opened explicitly so a transaction can be started on it.
                    using (IDbConnection dbFD = DbUtility.CreateConnection(_conn))
                    {
                        dbFD.Open();
                        IDbTransaction tran = dbFD.BeginTransaction();
                        try
                        {
                            // Branch and order numbers are passed as given, without the
                            // null-to-empty mapping used for the other procedures.
                            data.lstData = dbFD.Query<base_wxsf_isorno_orderno_opentable>("dbo.pr_wxsf_orderno_opentable_qry_soh",
                              new
                              {
                                  branchno = req.Data.branchno,
                                  orderno = req.Data.orderno
                              },
                              tran,
                              true, null,
                               CommandType.StoredProcedure).ToList();
                            // Committed once the rows are buffered into a list.
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Any error rolls back while the transaction still has a connection
                            // and is rethrown.
                            if (tran != null && tran.Connection != null)
                            {
                                tran.Rollback();
                            }
                            throw ex;
                        }
                    }
                    if (data.lstData != null && data.lstData.Count > 0)
                    {
                        // A first-row retcode of "N" in any case fails with the procedure's msg.
                        if (!string.IsNullOrEmpty(data.lstData[0].retcode) && data.lstData[0].retcode.ToUpper() == "N")
                        {
                            rsp.Code = Codes.FAILED;
                            rsp.Message = "错误！";
                            if (!string.IsNullOrEmpty(data.lstData[0].msg))
                            {
                                rsp.Message = "错误！" + data.lstData[0].msg;
                            }
                            goto ERREND;
                        }
                        else
                        {
                            // On success the first row's order number is logged.
                            GLog.WriteLog("获取订单是否开单的以及若已经开单的订单号:orderno:" + data.lstData[0].orderno);
                        }
                    }
                    else
                    {
                        // An empty result is a failure for this lookup.
                        rsp.Code = Codes.FAILED;
                        rsp.Message = "未获取到订单是否开单的数据！";
                        goto ERREND;
                    }
                    rsp.Code = Codes.SUCCESS;
                    rsp.Data = data;
                }
            }
        #endregion
        ERREND:
            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }

            }
        }

        /// <summary>
        /// 获取店铺参数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string GetBranchSet<T>(T request)
        {
            // Same cast as the other handlers; a wrong request type becomes null.
            Assistant.ScanOrder.Models.Request<OrderGetBranchSetRequest> req = request as Assistant.ScanOrder.Models.Request<OrderGetBranchSetRequest>;
            Response<OrderGetBranchSetResponse> rsp = new Response<OrderGetBranchSetResponse>();
            Models.OrderGetBranchSetResponse data = new OrderGetBranchSetResponse();

            #region
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                rsp.Code = Codes.FAILED;
                rsp.Message = "没有此shopid";
            }
            else
            {
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);

                DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    rsp.Code = Codes.FAILED;
                    rsp.Message = "未激活或授权码错误";
                }
                else
                {
                    // Only the first configuration row is read.
                    DataRow r = dtCfg.Rows[0];
                    string evmetor_prod_type = SIString.TryStr(r["evmetor_prod_type"]);
                    string prod_mode = SIString.TryStr(r["prod_mode"]);

                    // With a blank parm no query runs, and success is returned with ls_value
                    // unset.
                    if (!string.IsNullOrWhiteSpace(req.Data.parm))
                    {
                        object objResult = null;
                        using (IDbConnection dbFD = DbUtility.CreateConnection(_conn))
                        {
                            dbFD.Open();
                            // The parameter name goes to the scalar function as the bound @parm
                            // value, not spliced into the SQL text.
                            string sSql = "select dbo.f_wx_get_parameter_soh(@parm)";
                            objResult = dbFD.ExecuteScalar(sSql, new { parm = req.Data.parm });
                        }
                        GLog.WriteLog("f_wx_get_parameter_soh 返回：" + objResult.ToString());
                        // The function's result is returned as its string form.
                        data.ls_value = objResult.ToString();
                    }

                    // This handler has no early exit, so there is no ERREND label before
                    // serialization.
                    rsp.Code = Codes.SUCCESS;
                    rsp.Data = data;
                }
            }
        #endregion

            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }

            }
        }


        /// <summary>
        /// 结算
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string SettleAccounts<T>(T request)
        {
            // Same cast as the other handlers; a wrong request type becomes null.
            Assistant.ScanOrder.Models.Request<OrderSettleAccountsRequest> req = request as Assistant.ScanOrder.Models.Request<OrderSettleAccountsRequest>;
            Response<OrderSettleAccountsResponse> rsp = new Response<OrderSettleAccountsResponse>();
            Models.OrderSettleAccountsResponse data = new OrderSettleAccountsResponse();

            #region
            BLL.GetReqData(req);

            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                rsp.Code = Codes.FAILED;
                rsp.Message = "没有此shopid";
            }
            else
            {
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);

                DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    rsp.Code = Codes.FAILED;
                    rsp.Message = "未激活或授权码错误";
                }
                else
                {
                    // The product type read here decides, further down, whether the headquarters
                    // port is merged and which point calculation runs.
                    DataRow r = dtCfg.Rows[0];
                    string evmetor_prod_type = SIString.TryStr(r["evmetor_prod_type"]);
                    string prod_mode = SIString.TryStr(r["prod_mode"]);

                    // The request must hold at least one payment line; the first line supplies the
                    // bill, table, branch, order and member for the whole settlement.
                    GLog.WriteLog("线下订单结算:billno:" + req.Data.lstData[0].ch_billno + " 线上付款单号:" + (req.Data.lstData[0].orderno ?? ""));
                    #region 连接总部
                    // dbHQ stays null unless the first line has a member number, the chain
                    // parameter is "1" and the headquarters database answers; later code branches
                    // on whether it is null.
                    PetaPoco.Database dbHQ = null;
                    string hqConn = string.Empty;
                    // The headquarters database is considered only for member settlements.
                    if (!string.IsNullOrWhiteSpace(req.Data.lstData[0].vch_memberno))
                    {
                        object objResult = null;
                        using (IDbConnection dbFD = DbUtility.CreateConnection(_conn))
                        {
                            dbFD.Open();
                            // Reads the shop's chain flag; only the value "1" enables the
                            // headquarters connection.
                            string sSql = "select dbo.f_wx_get_parameter('0','wx_chain','')";
                            objResult = dbFD.ExecuteScalar(sSql);
                        }
                        // Logged only when the function returned something.
                        if (objResult != null){ GLog.WriteLog("f_wx_get_parameter 返回：" + objResult.ToString()); }
                        if (objResult != null && objResult.ToString() == "1")
                        {
                            string sSql = string.Empty;
                            HqServerLoginInfo hqInfo = null;
                            using (IDbConnection dbFD = DbUtility.CreateConnection(_conn))
                            {
                                dbFD.Open();
                                // Default query without the port column.
                                sSql = "select vch_servername,vch_database,vch_logId, vch_logpass from selrofen_sys_company WITH(NOLOCK)";
                                // For a blank product type or one of the three listed types, the
                                // port column is selected too.
                                if (
                                    evmetor_prod_type.ToLower() == "" ||
                                    evmetor_prod_type.ToLower() == "isscyms3" ||
                                    evmetor_prod_type.ToLower() == "issfoodv6" ||
                                    evmetor_prod_type.ToLower() == "isskyv6"
                                    )
                                {
                                    sSql = "select vch_port,vch_servername,vch_database,vch_logId, vch_logpass from selrofen_sys_company WITH(NOLOCK)";
                                }
                                // QueryFirst throws when selrofen_sys_company has no rows. The null
                                // check below covers only missing fields.
                                hqInfo = dbFD.QueryFirst<HqServerLoginInfo>(sSql);
                            }
                            // Server, database and login id are required; the password column may
                            // be empty.
                            if (hqInfo == null || string.IsNullOrEmpty(hqInfo.vch_database) || string.IsNullOrEmpty(hqInfo.vch_servername) || string.IsNullOrEmpty(hqInfo.vch_logId))
                            {
                                throw new System.ApplicationException("操作失败：未设置总部数据库连接信息！");
                            }
                            if (
                                        evmetor_prod_type.ToLower() == "" ||
                                        evmetor_prod_type.ToLower() == "isscyms3" ||
                                        evmetor_prod_type.ToLower() == "issfoodv6" ||
                                        evmetor_prod_type.ToLower() == "isskyv6"
                                        )
                            {
                                // The port is merged into the server name only for the same
                                // product types and only when a port is set.
                                if (!string.IsNullOrWhiteSpace(hqInfo.vch_port))
                                {
                                    GLog.WriteLog("org datasource:" + hqInfo.vch_servername);
                                    hqInfo.vch_servername = AppContext.splitServerName2(hqInfo.vch_servername, hqInfo.vch_port);
                                }
                            }
                            GLog.WriteLog("datasource:" + hqInfo.vch_servername + " dbname:" + hqInfo.vch_database);

                            // The headquarters connection string is built from the login row read
                            // above.
                            hqConn = AppContext.GetConnectString("OrderServer", hqInfo.vch_servername, hqInfo.vch_database, hqInfo.vch_logId, hqInfo.vch_logpass);
                            // A blank connection string leaves dbHQ null, and the settlement then
                            // runs against the shop database only.
                            if (!string.IsNullOrWhiteSpace(hqConn))
                            {
                                // 判断总部是否可连接
                                try
                                {
                                    // A cheap query proves the headquarters database is reachable
                                    // before any transaction starts.
                                    DbUtility dbUtility = new DbUtility(hqConn);
                                    var sqlComm = dbUtility.GetSqlStringCommond("select getdate()");
                                    dbUtility.ExecuteNonQuery(sqlComm);
                                }
                                catch (Exception ex)
                                {
                                    // An unreachable headquarters database returns a failure JSON
                                    // at once, before anything is written on either side.
                                    rsp.Code = Codes.FAILED;
                                    rsp.Message = "总部数据库无法连接：" + ex.Message;

                                    // Response
                                    DataContractJsonSerializer hqSerializer = new DataContractJsonSerializer(rsp.GetType());
                                    {
                                        using (MemoryStream strema = new MemoryStream())
                                        {
                                            hqSerializer.WriteObject(strema, rsp);
                                            strema.Flush();
                                            return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                                        }

                                    }
                                }
                                

                                // Created only after the probe succeeds; EnableAutoSelect is off
                                // so PetaPoco sends stored-procedure calls as written instead of
                                // prepending a SELECT clause.
                                dbHQ = BLL.GetConnect(hqConn);
                                dbHQ.EnableAutoSelect = false;
                            }
                        }
                    }
                    #endregion

                    // lstRet receives the balance procedure's rows; clear_point holds the points
                    // awarded.
                    List<Models.base_order_get_detail> lstRet = new List<base_order_get_detail>();
                    decimal clear_point = 0;

                    // The shop database connection, disposed when the block ends.
                    using (Database dbFD = BLL.GetConnect(_conn))
                    {
                        // Disabled for the same reason as on dbHQ: Fetch is used below with a
                        // stored-procedure call.
                        dbFD.EnableAutoSelect = false;

                        if (dbHQ != null)
                        {
                            // The headquarters transaction is begun before the shop one; both are
                            // committed or aborted together further down.
                            dbHQ.BeginTransaction();
                        }

                        dbFD.BeginTransaction();

                        try
                        {
                            // The card number is looked up in the headquarters member table when
                            // the chain connection exists, otherwise in the shop's own member
                            // table.
                            string card = string.Empty;
                            if (!string.IsNullOrWhiteSpace(req.Data.lstData[0].vch_memberno))
                            {
                                if (dbHQ != null)
                                {
                                    // The line break inside the SQL text is only whitespace; @0 is
                                    // PetaPoco's first positional argument, here the trimmed
                                    // member number.
                                    card = dbHQ.ExecuteScalar<string>("select \r\nvch_cardno from t_hq_m_member where vch_memberno=@0", req.Data.lstData[0].vch_memberno.Trim());
                                }
                                else
                                {
                                    card = dbFD.ExecuteScalar<string>("select \r\nvch_cardno from t_m_member where vch_memberno=@0", req.Data.lstData[0].vch_memberno.Trim());
                                }
                                if (!string.IsNullOrWhiteSpace(card))
                                {
                                    GLog.WriteLog("卡面卡号：" + card);
                                }
                            }

                            // From here on every write happens inside the open transactions.
                            GLog.WriteLog("结算：执行wxsf_checkout_tmp_detail");
                            // 插入临时表
                            foreach (Models.base_wxsf_checkout_tmp_detail rx in req.Data.lstData)
                            {
                                string insertSql = "";
                                insertSql = @"
insert into wxsf_checkout_tmp_detail 
(ch_branchno,ch_billno,ch_tableno,ch_paymodeno,num_pay,vch_memberno,card_remain,card_point,dt_operdate,online_payno)
values
(@0,@1,@2,@3,@4,@5,@6,@7,@8,@9)
";
                                // Null strings are stored as empty strings; amounts, card balance,
                                // points and date are passed as they are.
                                dbFD.Execute(insertSql, rx.ch_branchno ?? "", rx.ch_billno ?? "", rx.ch_tableno ?? "", rx.ch_paymodeno ?? "", rx.num_pay, rx.vch_memberno ?? "", rx.card_remain, rx.card_point, rx.dt_operdate, rx.online_payno ?? "");
                            }

                            GLog.WriteLog("结算：执行pr_wxsf_bill_qrcode_balance_soh");
                            // 调用结算过程  
                            string sqlStored = "pr_wxsf_bill_qrcode_balance_soh @0,@1,@2,@3,@4,@5";
                            GLog.WriteLog("pr_wxsf_bill_qrcode_balance_soh:" + sqlStored);
                            // Fetch maps each returned row to base_order_get_detail; the first row
                            // carries retcode, msg, payno and billno.
                            lstRet = dbFD.Fetch<base_order_get_detail>(sqlStored,
                                req.Data.lstData[0].ch_billno ?? "",
                                req.Data.lstData[0].ch_tableno ?? "",
                                req.Data.lstData[0].ch_branchno ?? "",
                                req.Data.lstData[0].orderno ?? "",
                                req.Data.lstData[0].vch_memberno ?? "",
                                card ?? "");
                            if (lstRet != null && lstRet.Count > 0)
                            {
                                // A first-row retcode of "N", in any case, aborts both
                                // transactions and reports the procedure's msg.
                                if (!string.IsNullOrEmpty(lstRet[0].retcode) && lstRet[0].retcode.ToUpper() == "N")
                                {
                                    if (dbHQ != null)
                                    {
                                        dbHQ.AbortTransaction();
                                    }
                                    dbFD.AbortTransaction();

                                    rsp.Code = Codes.FAILED;
                                    rsp.Message = "失败！";
                                    if (!string.IsNullOrEmpty(lstRet[0].msg))
                                    {
                                        rsp.Message = "失败！" + lstRet[0].msg;
                                        GLog.WriteLog("结算：pr_wxsf_bill_qrcode_balance_soh" + rsp.Message);
                                    }
                                    // The goto leaves the try and using blocks after both
                                    // transactions are aborted; leaving the using block disposes
                                    // the shop connection.
                                    goto ERREND;
                                }
                            }
                            else
                            {
                                // An empty result also aborts both transactions. It is reported
                                // as "no settlement data".
                                if (dbHQ != null)
                                {
                                    dbHQ.AbortTransaction();
                                }
                                dbFD.AbortTransaction();

                                rsp.Code = Codes.FAILED;
                                rsp.Message = "未获取到结算信息！";
                                goto ERREND;
                            }


                            // 回写总部积分（会员）
                            if (!string.IsNullOrWhiteSpace(req.Data.lstData[0].vch_memberno) && !string.IsNullOrWhiteSpace(hqConn))
                            {
                                string cardNo = string.Empty;
                                clear_point = 0;

                                // A product type starting with "ok" in any case, such as "OK1",
                                // uses the rule-procedure calculation; any other type uses the
                                // table-based one.
                                if (evmetor_prod_type.ToLower().StartsWith("ok"))
                                {
                                    clear_point = SettleAccountsCalcPoint_OK(req, dbHQ, dbFD, lstRet, ref cardNo);
                                }
                                else
                                {
                                    clear_point = SettleAccountsCalcPoint(req, dbHQ, dbFD, lstRet, ref cardNo);
                                }
                                // With zero points, the point procedure and the point row are
                                // skipped, but the pay-row update below still runs.
                                if (clear_point != 0)
                                {
                                    // Payments are summed across every line: lines of 30.00 and
                                    // 20.50 give 50.50.
                                    Decimal num_pay = req.Data.lstData.Sum(x => x.num_pay);
                                    string p_wxsf_pay_clear = string.Empty;
                                    GLog.WriteLog("结算：执行pr_wxsf_order_dish_point_deal");
                                    // Nine positional arguments, in the order given below.
                                    string sqlSettle = "pr_wxsf_order_dish_point_deal @0,@1,@2,@3,@4,@5,@6,@7,@8";

                                    // Runs on the headquarters transaction with the member number,
                                    // pay number, points and total paid; p_wxsf_pay_clear is
                                    // passed as an empty string.
                                    dbHQ.Execute(sqlSettle,
                                        "1",
                                        req.Data.lstData[0].vch_memberno,
                                        lstRet[0].payno ?? "",
                                        clear_point,
                                        num_pay,
                                        "微餐厅线上付款积分(连锁会员)",
                                        "2",
                                        req.Data.lstData[0].ch_branchno ?? "",
                                        p_wxsf_pay_clear
                                        );

                                    GLog.WriteLog("结算：执行Insert into t_mhq_point");
                                    // 数据写入会员积分表中
                                    string sqlSettle2 = @"
Insert into t_mhq_point(vch_memberno,ch_type,ch_payno,num_point,vch_memo,vch_operID,dt_operdate,vch_cardno)
Values (@0,@1,@2,@3,@4,@5,@6,@7)
";
                                    // The point row is written through the shop connection, with
                                    // the card number returned by the calculation and a timestamp
                                    // to milliseconds.
                                    dbFD.Execute(sqlSettle2,
                                    req.Data.lstData[0].vch_memberno,
                                    "2",
                                    lstRet[0].payno ?? "",
                                    clear_point,
                                    "微餐厅线上付款积分(连锁会员)",
                                    "0000",
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                    cardNo
                                    );
                                }
                                GLog.WriteLog("结算：执行update t_hq_m_pay结,payno:" + (lstRet[0].payno ?? ""));
                                // Sets the pay number on the member's headquarters pay rows whose
                                // memo contains the bill number; charindex is positive only when
                                // the bill number occurs in ch_memo.
                                string updatePaySql = @"
update t_hq_m_pay
	set ch_payno = @0
	where vch_memberno = @1 and charindex(@2,ch_memo) > 0;
";
                                // Pay number, member number and bill number are trimmed before
                                // matching.
                                dbHQ.Execute(updatePaySql, lstRet[0].payno.Trim(), req.Data.lstData[0].vch_memberno.Trim(), lstRet[0].billno.Trim());
                            }

                            if (dbHQ != null)
                            {
                                // The headquarters transaction is completed first, then the shop
                                // one.
                                dbHQ.CompleteTransaction();
                            }
                            dbFD.CompleteTransaction();
                        }
                        catch (Exception ex)
                        {
                            // The full error detail is logged before both transactions are
                            // aborted.
                            GLog.WriteLog("结算：exSql:" + MU.GED(ex));

                            if (dbHQ != null)
                            {
                                dbHQ.AbortTransaction();
                            }
                            dbFD.AbortTransaction();
                            // Rethrown, so an unexpected failure reaches the caller as an
                            // exception rather than as JSON.
                            throw ex;
                        }

                    }


                    // Success carries an empty data object; the balance rows are not returned.
                    rsp.Code = Codes.SUCCESS;
                    rsp.Data = data;
                }
            }
        #endregion
        ERREND:

            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }

            }
        }

        /// <summary>
        /// 积分计算 原积分计算逻辑
        /// </summary>
        /// <param name="req"></param>
        /// <param name="dbHQ"></param>
        /// <param name="lstRet"></param>
        /// <returns></returns>
        private decimal SettleAccountsCalcPoint(Request<OrderSettleAccountsRequest> req, PetaPoco.Database dbHQ, PetaPoco.Database dbFD, List<base_order_get_detail> lstRet, ref string vch_cardno)
        {
            // Stays zero when no rule is found or the member's area flag matches none of the
            // branches below.
            decimal clear_point = 0;
            // Joins member, member type and calculation rule for one member number; isnull turns
            // missing amounts and counts into zero.
            string sqlMember = @"
select 
t_hq_m_member.vch_memberno,t_hq_m_member.vch_cardno,
t_hq_m_member_type.ch_typeno,t_hq_m_member_type.ch_area_flag,t_hq_m_member_type.ch_calc_type,
t_hq_m_member_calc.ch_spec_calc,isnull(num_amount,0) as num_amount,isnull(int_calc_time,0) as int_calc_time,isnull(t_hq_m_member_calc.int_calc,0) as int_calc   
from t_hq_m_member_type 
inner join t_hq_m_member_calc on t_hq_m_member_type.ch_typeno=t_hq_m_member_calc.ch_typeno
inner join t_hq_m_member on t_hq_m_member_type.ch_typeno= t_hq_m_member.ch_typeno
where   t_hq_m_member.vch_memberno=@0 ";

            // The rules come from the headquarters database; when several rule rows match, only
            // the first is used.
            Models.MemberInfo memberInfo = dbHQ.Fetch<MemberInfo>(sqlMember, req.Data.lstData[0].vch_memberno).FirstOrDefault();
            // No rule, or a blank card number, returns zero and leaves the caller's card number
            // unchanged.
            if (memberInfo == null || string.IsNullOrWhiteSpace(memberInfo.vch_cardno))
            {
                GLog.WriteLog(string.Format("未在总部查到卡ID：{0} 相关积分规则信息", req.Data.lstData[0].vch_memberno));
                return clear_point;
            }
            // The trimmed card number goes back to SettleAccounts through the ref parameter for
            // the point row.
            vch_cardno = memberInfo.vch_cardno.Trim();
            // Flags 1, 2 and 4 need one scalar call; flags 3 and 5 loop over per-class rules
            // below.
            if (memberInfo.ch_area_flag == "1" || memberInfo.ch_area_flag == "2" || memberInfo.ch_area_flag == "4")
            {
                //ch_area_flag==1或2或4 计算金额或品类积分
                string sSql = "select dbo.f_save_clear_point_calc(@0,@1,@2,@3,@4,@5,@6,@7,@8,@9,@10,@11)";
                GLog.WriteLog(sSql);
                // Evaluated on the shop database, which holds the bill; the first argument is a
                // literal zero starting point.
                clear_point = dbFD.ExecuteScalar<decimal>(sSql,
                    0,//clear_point,--用于回写总部积分 把原本积分传进来计算
                    req.Data.lstData[0].ch_tableno.Trim(),
                    req.Data.lstData[0].ch_billno.Trim(),
                    lstRet[0].payno ?? "",
                    req.Data.lstData[0].vch_memberno.Trim(),
                    memberInfo.ch_typeno.Trim(),
                    memberInfo.ch_area_flag,//--ch_area_flag 1：品类积分  2：分段积分   3：分类积分  4：金额积分 5：菜式特价积分
                    memberInfo.ch_calc_type,//                            --ch_calc_type   1:按金额 2:按实数
                    memberInfo.num_amount,//--num_amount 金额
                    memberInfo.int_calc_time,//--int_calc_time 
                    memberInfo.int_calc,//--int_calc
                    memberInfo.ch_spec_calc//--ch_spec_calc
                    );
            }
            else if (memberInfo.ch_area_flag == "3" || memberInfo.ch_area_flag == "5")
            {
                //ch_area_flag==3或5 循环计算分类积分 
                string sqlSeries = "";
                // Flag 3 reads series rules and flag 5 reads dish-type rules; both alias their
                // columns to ch_type, num_amount and num_calc so one model maps either result.
                if (memberInfo.ch_area_flag == "3")
                {
                    sqlSeries = @"SELECT 'ch_type' = ch_seriesno  ,
	'num_amount' = isnull(num_amount,0), 
	'num_calc' =  isnull(num_calc,0) 
	from t_hq_m_dish_series_calc WHERE ch_typeno = @0;";
                }
                else
                {
                    sqlSeries = @"SELECT 'ch_type' =  ch_type ,
	'num_amount' = isnull(num_amount,0), 
	'num_calc' =  isnull(num_calc,0) 
	from t_hq_m_dish_type_calc WHERE ch_typeno = @0;";
                }
                Decimal point = 0;

                // Rules are read from the headquarters database, but each rule's points are
                // computed on the shop database.
                List<t_m_dish_type_calc> lstCale = dbHQ.Fetch<t_m_dish_type_calc>(sqlSeries, memberInfo.ch_typeno.Trim());
                foreach (t_m_dish_type_calc rSeries in lstCale)
                {
                    string sSql = "select dbo.f_save_clear_point_calc_type(@0,@1,@2,@3,@4,@5,@6)";
                    point = dbFD.ExecuteScalar<decimal>(sSql,
                        lstRet[0].payno ?? "",//--ch_payno,
                        rSeries.ch_type,//--ch_type,
                        rSeries.num_amount,//--num_amount
                        rSeries.num_calc,//--num_calc
                        memberInfo.ch_spec_calc,//--ch_spec_calc
                        memberInfo.ch_calc_type,//--ch_calc_type
                        memberInfo.ch_area_flag//--ch_area_flag
                        );
                    // Points from every rule are added: rules yielding 3 and 5 give 8.
                    clear_point = clear_point + point;//--计算出来的积分不会有小数位的	
                }
            }

            GLog.WriteLog("第一轮计算出的积分：" + clear_point.ToString());

            // A nonzero first-round total goes to the headquarters multiplier function, and its
            // result replaces the total; zero skips this round.
            if (clear_point != 0)
            {
                GLog.WriteLog("准备执行：dbo.f_save_clear_point_calc_mul");
                string sSql = "select dbo.f_save_clear_point_calc_mul(@0,@1)";
                clear_point = dbHQ.ExecuteScalar<decimal>(sSql,
                    req.Data.lstData[0].vch_memberno,
                    clear_point
                    );
                GLog.WriteLog("第二轮计算出的积分：" + clear_point.ToString());
            }

            // This is the value that decides, in SettleAccounts, whether points are written back.
            return clear_point;
        }

        /// <summary>
        /// 积分计算 原积分计算逻辑
        /// </summary>
        /// <param name="req"></param>
        /// <param name="dbHQ"></param>
        /// <param name="lstRet"></param>
        /// <returns></returns>
        private decimal SettleAccountsCalcPoint_OK(Request<OrderSettleAccountsRequest> req, PetaPoco.Database dbHQ, PetaPoco.Database dbFD, List<base_order_get_detail> lstRet, ref string vch_cardno)
        {
            // Stays zero when the rule procedure returns no usable row.
            decimal clear_point = 0;

            GLog.WriteLog("[ok]开始查询积分规则");
            // A stored-procedure call read through Fetch; it depends on EnableAutoSelect having
            // been turned off on dbHQ by the caller.
            string sqlMember = @"
 pr_wxsf_member_point_rule @0 ";

            // Only the first returned row is used.
            Models.MemberInfo memberInfo = dbHQ.Fetch<MemberInfo>(sqlMember, req.Data.lstData[0].vch_memberno).FirstOrDefault();
            // No rule, or a blank card number, returns zero and leaves the caller's card number
            // unchanged.
            if (memberInfo == null || string.IsNullOrWhiteSpace(memberInfo.vch_cardno))
            {
                GLog.WriteLog(string.Format("[ok]未在总部查到卡ID：{0} 相关积分规则信息", req.Data.lstData[0].vch_memberno));
                return clear_point;
            }
            // Returned to the caller through the ref parameter.
            vch_cardno = memberInfo.vch_cardno.Trim();
            string sSql = "select dbo.f_save_clear_point_calc(@0,@1,@2,@3,@4,@5,@6,@7,@8,@9,@10,@11)";
            GLog.WriteLog(sSql);
            // Every area flag goes through this single call; the last argument is ch_calc rather
            // than ch_spec_calc, and there is no per-class loop or multiplier round.
            clear_point = dbFD.ExecuteScalar<decimal>(sSql,
                0,//clear_point,--用于回写总部积分 把原本积分传进来计算
                req.Data.lstData[0].ch_tableno.Trim(),
                req.Data.lstData[0].ch_billno.Trim(),
                lstRet[0].payno ?? "",
                req.Data.lstData[0].vch_memberno.Trim(),
                memberInfo.ch_typeno.Trim(),
                memberInfo.ch_area_flag,//--ch_area_flag 1：品类积分  2：分段积分   3：分类积分  4：金额积分 5：菜式特价积分
                memberInfo.ch_calc_type,//                            --ch_calc_type   1:按金额 2:按实数
                memberInfo.num_amount,//--num_amount 金额
                memberInfo.int_calc_time,//--int_calc_time 
                memberInfo.int_calc,//--int_calc
                memberInfo.ch_calc
                );

            GLog.WriteLog("[ok]第一轮计算出的积分：" + clear_point.ToString());

            // The first-round value is returned as the final points.
            return clear_point;
        }

        /// <summary>
        /// 修改台位状态（会员模式）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns>ResponseModelJson</returns>
        public string UpdateTableStatus<T>(T request)
        {
            // Same cast as the other handlers; a wrong request type becomes null.
            Assistant.ScanOrder.Models.Request<OrderUpdateTableStatusRequest> req = request as Assistant.ScanOrder.Models.Request<OrderUpdateTableStatusRequest>;
            Response<OrderUpdateTableStatusResponse> rsp = new Response<OrderUpdateTableStatusResponse>();
            Models.OrderUpdateTableStatusResponse data = new OrderUpdateTableStatusResponse();

            #region
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                // A blank shop id is reported in the JSON response rather than thrown.
                rsp.Code = Codes.FAILED;
                rsp.Message = "没有此shopid";
            }
            else
            {
                string _conn = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);
                DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    rsp.Code = Codes.FAILED;
                    rsp.Message = "未激活或授权码错误";
                }
                else
                {
                    // A single procedure call with no transaction, since only one statement runs.
                    DbUtility db = new DbUtility(_conn);
                    DbCommand dbCmd = db.GetStoredProcCommond("pr_table_waitbalance");
                    // opertype is passed as given; table and bill numbers are sent as empty
                    // strings when null.
                    db.AddInParameter(dbCmd, "@opertype", DbType.String, req.Data.opertype);
                    db.AddInParameter(dbCmd, "@tableno", DbType.String, req.Data.tableno == null ? "" : req.Data.tableno);
                    db.AddInParameter(dbCmd, "@billno", DbType.String, req.Data.billno == null ? "" : req.Data.billno);
                    DataTable dt = db.ExecuteDataTable(dbCmd);
                    // No rows, or a retcode of exactly "N", is failure; the comparison here is
                    // case-sensitive, so "n" counts as success.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["retcode"].ToString() == "N")
                    {
                        rsp.Code = Codes.FAILED;
                        // The message is empty when there were no rows, otherwise it is the
                        // procedure's msg.
                        rsp.Message = (dt == null || dt.Rows.Count == 0) ? "" : dt.Rows[0]["msg"].ToString();
                    }
                    else
                    {
                        // On success the procedure's retcode and msg are returned as strings.
                        data.retcode = dt.Rows[0]["retcode"].ToString();
                        data.msg = dt.Rows[0]["msg"].ToString();
                        rsp.Code = Codes.SUCCESS;
                        rsp.Data = data;
                    }
                }
            }
        #endregion

            // Response
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(rsp.GetType());
            {
                // This handler has no goto, so it serializes directly without an ERREND label.
                using (MemoryStream strema = new MemoryStream())
                {
                    serializer.WriteObject(strema, rsp);
                    strema.Flush();
                    return Encoding.UTF8.GetString(strema.ToArray(), 0, (int)strema.Length);
                }

            }
        }
    }

}
