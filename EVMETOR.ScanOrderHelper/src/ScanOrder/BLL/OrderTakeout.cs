/*
 * Records takeout orders in the restaurant database and cancels them, and returns each outcome as
 * a UTF-8 JSON Response string. Write resolves the shop's connection and reads its activation row.
 * It then RSA-decrypts the sensitive master fields and, inside one transaction, calls the
 * master-write procedure, then one detail-write procedure per line item built by ToOrderDetail,
 * then a processing procedure whose "N" result rolls everything back. Which optional detail
 * parameters are sent is decided by probing the database catalogue before the transaction starts.
 * Cancel decrypts only the order number and calls the cancel procedure without a transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Runtime.Serialization;
using Assistant.ScanOrder.Models;
using System.Data;
using Assistant.ScanOrder.DAL;
using System.Data.Common;
using Assistant.ScanOrderHelper.BLL;

namespace Assistant.ScanOrder.BLL {
    /// <summary>
    /// Has no fields, so each call works only from its request argument and the database.
    /// </summary>
    [DataContract, Serializable]
    public class OrderTakeout {
        /// <summary>
        /// 餐厅系统创建外卖订单(写订单)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="req"></param>
        /// <returns></returns>
        public string Write<T>(T req) 
            where T : Request<OrderTakeoutWriteRequest> {

            // Every exit except a thrown exception returns this object. Early exits jump to ret
            // with only Message set, so Code keeps its constructed value unless a branch assigns
            // it.
            Response<OrderTakeoutWriteResponse> wResp = new Response<OrderTakeoutWriteResponse>();
            // Never assigned, so even a successful response serializes with null Data.
            OrderTakeoutWriteResponse respData = null;
            // Called before any field of req is read below.
            BLL.GetReqData(req);
            // A whitespace-only ShopID is rejected like a missing one, and this throws rather than
            // returning a JSON failure.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim())) {
                throw new Exception("no shopid");
            }

            // branchno arrives combined: element 1 of the parsed result is written back as the
            // real branch number, and element 0 is the booth number used to pick the connection
            // and config.
            var st = CombineHelper.ParseBranchBoothNo(req.Data.master.branchno);
            req.Data.master.branchno = st[1];
            var boothNo = st[0];

            // The connection is resolved before the request_data check. The check reads the
            // request-level request_data, but the ciphertext decrypted below is the master's
            // request_data.
            ConStr conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, boothNo);
            if (string.IsNullOrEmpty(req.request_data)) {
                wResp.Message = "无request_data";
                goto ret;
            }
            // Activation row for the shop and booth; a missing table or row throws instead of
            // returning a response.
            var cfg = Assistant.ScanOrderHelper.BLL.ConfigBll.SelectCfg(req.ShopID, req.AuthCode,null, boothNo); //读取密钥
            if (cfg == null || cfg.Rows.Count == 0) {
                throw new Exception("未激活");
            }
            var row = cfg.Rows[0];
            // modn and the key read from the pub_key column are passed to RsaHelper.DecryptString
            // as modulus and key.
            var modn = SIString.TryStr(row["modn"]);
            var privateKey = SIString.TryStr(row["pub_key"]);
            // This config value, not the connection's product type, gates the post-commit
            // card-point call, and db_name feeds the per-line check text.
            var evmetor_prod_type = SIString.TryStr(row["evmetor_prod_type"]);
            var db_name = SIString.TryStr(row["db_name"]);
            //判断激活状态：
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(privateKey)) {
                throw new Exception("未激活");
            }
            var mas = req.Data.master;
            try { //解密
                // The plaintext is newline-separated: total cost, order man, telephone, second
                // telephone, pay flag, and it overrides whatever the client sent in those fields.
                // DecryptString returns an empty string for a bad key or ciphertext length, Split
                // then yields one element, and reqData[1] throws into the catch below.
                string detald = RsaHelper.DecryptString(modn, privateKey, mas.request_data);
                string[] reqData = detald.Split('\n');
                mas.total_cost = SIString.TryDec(reqData[0]);
                mas.orderman = reqData[1];
                mas.telephone = reqData[2];
                mas.telephone1 = reqData[3];
                mas.payflag = reqData[4];
            }
            catch (Exception ex) {
                // Decryption failure is reported in the response rather than thrown; the exception
                // and any inner message are only logged.
                wResp.Message = "解密失败";
                var exMsg = "order write :" + ex.Message;
                if (ex.InnerException != null) {
                    exMsg = exMsg + " inner :" + ex.InnerException.Message;
                }
                GLog.WriteLog(exMsg);
                goto ret;
            }
            // For configs that need the O2O kernel, writing is refused unless its initialisation
            // succeeded, because ToOrderDetail calls Kernel.IssO2O for every detail line.
            if (BLL.NeedInitO2O(row) && Kernel.IssO2O.InitSucess == false)
            {
                wResp.Code = Codes.FAILED;
                wResp.Message = "IssO2O初始化未成功，请重新打开助手！";
                GLog.WriteLog("IssO2O初始化未成功，请重新打开助手！");
                goto ret;
            }
            // Optional parameters that this database's pr_wxsf_order_detail_write_mid actually
            // declares; ToOrderDetail adds them only when they are listed here.
            List<string> procNewParam = new List<string>();
            // Two counts in one batch against syscolumns of the procedure: result table 0 counts
            // @vch_chktext, table 1 counts @vch_dish_memo.
            string chkSql = $@"select count(1) from syscolumns where id = object_id('pr_wxsf_order_detail_write_mid') and name = '@vch_chktext';
select count(1) from syscolumns where id = object_id('pr_wxsf_order_detail_write_mid') and name = '@vch_dish_memo';
                                    ";
            DbUtility db_chk = new DbUtility((string)conStr);
            DbCommand cmd_chk = db_chk.GetSqlStringCommond(chkSql);
            DataSet ds_chk = db_chk.ExecuteDataSet(cmd_chk);
            // A count above zero means the parameter exists. A missing table or row leaves the
            // parameter out instead of failing.
            if (ds_chk != null && ds_chk.Tables.Count > 0 && ds_chk.Tables[0].Rows.Count > 0 &&
                    SIString.TryInt(ds_chk.Tables[0].Rows[0][0]) > 0) {
                procNewParam.Add("@vch_chktext");
                GLog.WriteLog("ToOrderDetail  有 vch_chktext 参数");
            }
            if (ds_chk != null && ds_chk.Tables.Count > 1 && ds_chk.Tables[1].Rows.Count > 0 &&
                  SIString.TryInt(ds_chk.Tables[1].Rows[0][0]) > 0) {
                procNewParam.Add("@vch_dish_memo");
                GLog.WriteLog("ToOrderDetail  有 vch_dish_memo 参数");
            }
            // A second DbUtility whose connection carries the transaction; the catalogue probe
            // above ran outside it.
            DbUtility db = new DbUtility((string)conStr);
            using (Trans t = new Trans(db.connection)) {
                try {
                    var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_order_takeout_write_mid");
                    // Null strings are sent as empty strings throughout, so these parameters never
                    // receive null.
                    db.AddInParameter(cmd, "@shopid", DbType.String, mas.shopid == null ? "" : mas.shopid);
                    db.AddInParameter(cmd, "@branchno", DbType.String, mas.branchno == null ? "" : mas.branchno);
                    db.AddInParameter(cmd, "@openid", DbType.String, mas.openid == null ? "" : mas.openid);
                    db.AddInParameter(cmd, "@orderno", DbType.String, mas.orderno == null ? "" : mas.orderno);
                    // total_cost is the decrypted value, not the one in the client payload.
                    db.AddInParameter(cmd, "@total_cost", DbType.Decimal, mas.total_cost);
                    db.AddInParameter(cmd, "@address", DbType.String, mas.address == null ? "" : mas.address);
                    db.AddInParameter(cmd, "@orderman", DbType.String, mas.orderman == null ? "" : mas.orderman);
                    db.AddInParameter(cmd, "@telephone", DbType.String, mas.telephone == null ? "" : mas.telephone);
                    db.AddInParameter(cmd, "@telephone1", DbType.String, mas.telephone1 == null ? "" : mas.telephone1);
                    db.AddInParameter(cmd, "@memo", DbType.String, mas.memo == null ? "" : mas.memo);
                    db.AddInParameter(cmd, "@operdate", DbType.DateTime, SIString.TryDateTime(mas.operdate, DateTime.Now));
                    db.AddInParameter(cmd, "@state", DbType.String, mas.state == null ? "" : mas.state);
                    db.AddInParameter(cmd, "@deliverdate", DbType.DateTime, SIString.TryDateTime(mas.deliverdate, DateTime.Now));
                    db.AddInParameter(cmd, "@payflag", DbType.String, mas.payflag == null ? "" : mas.payflag);
                    db.AddInParameter(cmd, "@paymode", DbType.String, mas.paymode == null ? "" : mas.paymode);
                    db.AddInParameter(cmd, "@wxpayno", DbType.String, mas.wxpayno == null ? "" : mas.wxpayno);
                    db.AddInParameter(cmd, "@upflag", DbType.String, mas.upflag == null ? "" : mas.upflag);
                    db.AddInParameter(cmd, "@userno", DbType.String, mas.userno == null ? "" : mas.userno);
                    // The member number parameter carries card_id.
                    db.AddInParameter(cmd, "@memberno", DbType.String, mas.card_id == null ? "" : mas.card_id);
                    // This branch tests the connection's product type. Card data is read through a
                    // separate connection chosen by card_id, outside the transaction.
                    if (conStr.evmetor_prod_type == "issplazav5") {
                        ConStr cardCon = BLL.GetConStr(req.ShopID, true, req.AuthCode, mas.card_id, null);
                        var card = Member.GetBalanceByConStr((string)cardCon, evmetor_prod_type, mas.card_id, false);
                        // The remaining balance is the current balance plus this order's paid
                        // amount: balance 50 and num_payrealamount 20 give card_remain 70, and no
                        // card found gives 0.
                        mas.card_remain =  card == null ? 0 : card.dec_balance + mas.num_payrealamount;

                        mas.point = Member.f_get_point_card((string)cardCon, mas.total_cost, mas.card_id);

                        // The four card parameters are added together only when the procedure
                        // declares @card_branch, so procedures without them still accept the call.
                        if (BLL.HasColumn((string)conStr, cmd.CommandText, "@card_branch")) {
                            GLog.WriteLog(cmd.CommandText + "有card_branch");
                            db.AddInParameter(cmd, "@card_branch", DbType.String, cardCon.branch_no);
                            db.AddInParameter(cmd, "@card_branch_name", DbType.String, cardCon.branch_name);
                            db.AddInParameter(cmd, "@num_payrealamount", DbType.Decimal, mas.num_payrealamount);
                            // Like card_remain, adds the paid amount, here to the receipt balance:
                            // receipt balance 30 plus 20 gives 50.
                            mas.num_real_amount = card == null ? 0 : card.dec_balance_receipt + mas.num_payrealamount;
                            db.AddInParameter(cmd, "@num_real_amount", DbType.Decimal, mas.num_real_amount);
                        }
                        else {
                            GLog.WriteLog(cmd.CommandText + "没有card_branch");
                        }

                        mas.card_point = Member.GetPoint((string)cardCon, mas.card_id);
                        GLog.WriteLog($"mas.point:{mas.point}, mas.card_point:{mas.card_point}");
                    }
                    // Always sent; outside the card branch these carry whatever the request
                    // supplied.
                    db.AddInParameter(cmd, "@card_remain", DbType.Decimal, mas.card_remain);
                    db.AddInParameter(cmd, "@card_point", DbType.Decimal, mas.card_point);
                    db.AddInParameter(cmd, "@point", DbType.Decimal, mas.point);
                    // Same optional-parameter pattern as @card_branch, with a null pickup number
                    // sent as empty.
                    if (BLL.HasColumn((string)conStr, cmd.CommandText, "@ch_getfoodno")) {
                        db.AddInParameter(cmd, "@ch_getfoodno", DbType.String, mas.ch_getfoodno ?? "");
                    }
                    // The master row is written first, on transaction t, before any detail rows.
                    db.ExecuteNonQuery(cmd, t);

                    DbCommand cmd2;
                    // Each line gets a fresh command. An empty lstData writes only the master
                    // before the processing call.
                    foreach (base_t_order_detail det in req.Data.lstData) {
                        cmd2 = db.GetStoredProcCommond("pr_wxsf_order_detail_write_mid");
                        ToOrderDetail(cmd2, db, det, (string)conStr, evmetor_prod_type, db_name,procNewParam);
                        db.ExecuteNonQuery(cmd2, t);
                    }
                    // The processing procedure is the final gate. If the first row's first column
                    // is "N" (case-insensitive), master and details roll back and the second
                    // column becomes the message. No rows, or any other value, counts as success.
                    DbCommand cmdProc = db.GetStoredProcCommond("pr_wxsf_order_takeout_proc_mid");
                    db.AddInParameter(cmdProc, "@orderno", DbType.String, mas.orderno == null ? "" : mas.orderno);
                    DataTable wxsfDt = db.ExecuteDataTable(cmdProc, t);
                    bool blSuccess = true;
                    if (wxsfDt != null && wxsfDt.Rows.Count > 0 && wxsfDt.Columns.Count > 0) {
                        if (wxsfDt.Rows[0][0].ToString().ToUpper() == "N") {
                            blSuccess = false;
                            wResp.Message = wxsfDt.Rows[0][1].ToString();
                            GLog.WriteLog(mas.orderno + " " + wResp.Message);
                        }
                    }
                    // Code is not set on this path, so the caller gets the procedure's message
                    // with the constructed code.
                    if (!blSuccess) {
                        t.RollBack();
                        goto ret;
                    }
                    t.Commit();
                }
                catch (Exception ex) {
                    // Any database or card-lookup error rolls back while the connection exists and
                    // is rethrown, so Write throws instead of returning JSON.
                    if (t != null && t.DbConnection != null) {
                        t.RollBack();
                    }
                    throw ex;
                }
            } //end trans
            // Runs after commit, without a transaction, only when the config product type is
            // "issplazav5" and the order number ends in "7". An exception here propagates although
            // the order is already committed.
            if (evmetor_prod_type == "issplazav5" && mas.orderno.EndsWith("7")) {
                ConStr cardCon = BLL.GetConStr(req.ShopID, true, req.AuthCode, mas.card_id, null);
                // Resolved by booth number like the order connection; it supplies the branch
                // number and name passed with the card amount.
                ConStr hqCon = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, boothNo);
                GLog.WriteLog("美广5，单号尾号为7，执行过程pr_wxsf_card_point_yd:" + (mas.card_id ?? "") + " " +
                        (mas.orderno ?? "") + " " + mas.total_cost.ToString() + " " +
                        (hqCon.branch_no ?? "") + " " + (hqCon.branch_name ?? ""));
                DbUtility dbCard = new DbUtility(cardCon.conn);
                DbCommand cmdCard = dbCard.GetStoredProcCommond("pr_wxsf_card_point_yd");
                dbCard.AddInParameter(cmdCard, "@card_id", DbType.String, mas.card_id);
                dbCard.AddInParameter(cmdCard, "@orderno", DbType.String, mas.orderno);
                dbCard.AddInParameter(cmdCard, "@amount", DbType.Decimal, mas.total_cost);
                dbCard.AddInParameter(cmdCard, "@branch_no", DbType.String, hqCon.branch_no ?? "");
                dbCard.AddInParameter(cmdCard, "@branch_name", DbType.String, hqCon.branch_name ?? "");
                dbCard.ExecuteNonQuery(cmdCard);
            }
            wResp.Code = Codes.SUCCESS;
            wResp.Data = respData;
        // Every non-throwing exit lands here and serializes wResp with DataContractJsonSerializer.
        ret:
            var ser = new DataContractJsonSerializer(wResp.GetType());
            using (MemoryStream stream = new MemoryStream()) {
                ser.WriteObject(stream, wResp);
                stream.Flush();
                // The stream holds only this object, so its Length equals the array length.
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }

        /// <summary>
        /// Adds the fixed detail parameters to cmd2, computes the native check text for the line,
        /// and adds the optional parameters only when procNewParam lists them; returns the same
        /// command instance it was given.
        /// </summary>
        public static DbCommand ToOrderDetail(DbCommand cmd2, DbUtility db, base_t_order_detail det, string conStr,string evmetor_prod_type,string db_name, List<string> procNewParam) {
            db.AddInParameter(cmd2, "@shopid", DbType.String, det.shopid == null ? "" : det.shopid);
            db.AddInParameter(cmd2, "@openid", DbType.String, det.openid == null ? "" : det.openid);
            db.AddInParameter(cmd2, "@orderno", DbType.String, det.orderno == null ? "" : det.orderno);
            db.AddInParameter(cmd2, "@itemno", DbType.String, det.itemno == null ? "" : det.itemno);
            db.AddInParameter(cmd2, "@item_name", DbType.String, det.item_name == null ? "" : det.item_name);
            db.AddInParameter(cmd2, "@ordernum", DbType.Decimal, det.ordernum);
            db.AddInParameter(cmd2, "@item_unit", DbType.String, det.item_unit == null ? "" : det.item_unit);
            db.AddInParameter(cmd2, "@item_spec", DbType.String, det.item_spec == null ? "" : det.item_spec);
            db.AddInParameter(cmd2, "@saleprice", DbType.Decimal, det.saleprice);
            db.AddInParameter(cmd2, "@saleprice_org", DbType.Decimal, det.saleprice_org);
            db.AddInParameter(cmd2, "@type", DbType.String, det.type == null ? "" : det.type);
            db.AddInParameter(cmd2, "@add_suit", DbType.Decimal, det.add_suit);
            db.AddInParameter(cmd2, "@suitflag", DbType.String, det.suitflag == null ? "" : det.suitflag);
            db.AddInParameter(cmd2, "@suitno", DbType.String, det.suitno == null ? "" : det.suitno);
            db.AddInParameter(cmd2, "@special", DbType.String, det.special == null ? "" : det.special);
            db.AddInParameter(cmd2, "@operdate", DbType.DateTime, SIString.TryDateTime(det.operdate, DateTime.Now));
            db.AddInParameter(cmd2, "@sortno", DbType.Int32, det.sortno);
            db.AddInParameter(cmd2, "@old_orderno", DbType.String, det.old_orderno == null ? "" : det.old_orderno);
            GLog.WriteLog("ToOrderDetail 产品类型:"+ evmetor_prod_type);
            int flag = 1;
            GLog.WriteLog("ToOrderDetail flag:" + flag.ToString());
            int v_bufflen = 256;
            // A 256-capacity buffer, the same size passed as the limit to of_cyorderstr, which
            // fills it from flag, item number, detail time as yyyyMMddHHmmss, and database name.
            StringBuilder s_checkinfo = new StringBuilder(v_bufflen);
            GLog.WriteLog("ToOrderDetail vch_chktext 准备加密");
            // Computed for every line even when the procedure lacks @vch_chktext, which is why
            // Write checks kernel initialisation before any line is built.
            Kernel.IssO2O.of_cyorderstr(flag, det.itemno, SIString.TryDateTime(det.operdate, DateTime.Now).ToString("yyyyMMddHHmmss"), db_name, s_checkinfo, v_bufflen);
            string vch_chktext = s_checkinfo.ToString();
            GLog.WriteLog("ToOrderDetail vch_chktext 加密完成："+vch_chktext);
            if (procNewParam.Contains("@vch_chktext"))
            {
                db.AddInParameter(cmd2, "@vch_chktext", DbType.String, vch_chktext);
            }
            string vch_dish_memo;
            if (procNewParam.Contains("@vch_dish_memo"))
            {
                // A null memo is sent as an empty string.
                vch_dish_memo = (det.vch_dish_memo ?? "");
                GLog.WriteLog("ToOrderDetail 命令添加参数 @vch_dish_memo :"+ vch_dish_memo);
                db.AddInParameter(cmd2, "@vch_dish_memo", DbType.String, vch_dish_memo);
            }

            return cmd2;
        }

        /// <summary>
        /// 外卖订单取消
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        public string Cancel<T>(T request) {
            // If T is not Request<OrderTakeoutCancelRequest>, as yields null, and the call fails
            // no later than the ShopID check.
            var req = request as Request<OrderTakeoutCancelRequest>;
            Response<OrderTakeoutCancelResponse> wResp = new Response<OrderTakeoutCancelResponse>();
            OrderTakeoutCancelResponse respData = null;
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim())) {
                throw new Exception("no shopid");
            }
            // Unlike Write, the connection is chosen by the request's branch_no with no booth
            // number, and the config below is read with neither.
            string conStr = (string)BLL.GetConStr(req.ShopID, true, req.AuthCode, req.Data.branch_no, null);
            if (string.IsNullOrEmpty(req.Data.request_data)) {
                wResp.Message = "无request_data";
                goto ret;
            }
            var cfg = Assistant.ScanOrderHelper.BLL.ConfigBll.SelectCfg(req.ShopID, req.AuthCode, null, null); //读取密钥
            if (cfg == null || cfg.Rows.Count == 0) {
                throw new Exception("未激活");
            }
            var row = cfg.Rows[0];
            var modn = SIString.TryStr(row["modn"]);
            var privateKey = SIString.TryStr(row["pub_key"]);
            // Same activation test as Write: both modulus and key must be present.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(privateKey)) {
                throw new Exception("未激活");
            }
            try {
                // Only the first line is used, and it overwrites the request's orderno. An empty
                // decrypt result splits into one empty element, so orderno becomes "" rather than
                // failing here.
                string detald = RsaHelper.DecryptString(modn, privateKey, req.Data.request_data);
                string[] reqData = detald.Split('\n');
                req.Data.orderno = reqData[0];
            }
            catch (Exception) {
                wResp.Message = "解密失败";
                goto ret;
            }

            DbUtility db = new DbUtility(conStr);
            // A single call with no transaction; any database error propagates as an exception.
            DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_order_cancel");
            db.AddInParameter(cmd, "@orderno", DbType.String, req.Data.orderno == null ? "" : req.Data.orderno);

            db.ExecuteNonQuery(cmd);

            wResp.Code = Codes.SUCCESS;
            wResp.Data = respData;
        // Serialized exactly as in Write.
        ret:
            var ser = new DataContractJsonSerializer(wResp.GetType());
            using (MemoryStream stream = new MemoryStream()) {
                ser.WriteObject(stream, wResp);
                stream.Flush();
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }


    }
}
