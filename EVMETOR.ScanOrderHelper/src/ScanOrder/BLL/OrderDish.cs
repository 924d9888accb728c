/*
 * Writes a dish order. It first checks the shop and splits a combined booth/branch value. It then
 * loads that booth's activation config and RSA-decrypts the order number, total and pay flag. For
 * most product types it also checks that the table number exists. Inside one transaction it writes
 * the order header, then each detail line together with its memo items, then runs a processing
 * procedure whose result row decides commit or rollback and fills the response. Several steps
 * query syscolumns to learn which optional parameters the target stored procedures accept. Every
 * path that does not throw meets at one label, where the Response is serialized to UTF-8 JSON.
 */
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Text;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.IO;
using Assistant.ScanOrderHelper.BLL;
using Assistant.Kernel;
using System.Collections.Concurrent;

namespace Assistant.ScanOrder.BLL
{
    [Serializable]
    [DataContractAttribute]
    public class OrderDish
    {
        /// <summary>
        /// A blank ShopID, missing config or keys, and any error inside the transaction are thrown;
        /// a transaction error is rolled back first. Decryption failure, O2O initialisation
        /// failure, an unknown table and a procedure rejection return JSON instead. Codes.SUCCESS
        /// is set only after a commit.
        /// </summary>
        public string Write<T>(T req) where T : Request<OrderDishWriteRequest>
        {
            Response<OrderDishWriteResponse> res = new Response<OrderDishWriteResponse>();
            OrderDishWriteResponse response = new OrderDishWriteResponse();
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            // ParseBranchBoothNo returns the booth number at index 0 and the plain branch number
            // at index 1. master.branchno is overwritten, so ToOrderDishMid sends the plain branch
            // number. The booth number selects both the connection string and the config row. A
            // null master throws here.
            string[] spInfos = CombineHelper.ParseBranchBoothNo(req.Data.master.branchno);
            req.Data.master.branchno = spInfos[1];//必须对其进行重新赋值
            string boothNo = spInfos[0];
            //连接字符串
            ConStr cs = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, boothNo);

            if (string.IsNullOrEmpty(req.request_data))
            {
                res.Message = "无request_data";
            }
            else
            {
                // The booth number is passed so that the config row belongs to the same booth as
                // the connection string built above.
                var dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode,booth_no:boothNo);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    throw new Exception("未激活");

                }

                var iCfgRow = dtCfg.Rows[0];

                var modn = SIString.TryStr(iCfgRow["modn"]);//rsa私钥
                var pub_key = SIString.TryStr(iCfgRow["pub_key"]);//rsa公钥

                var evmetor_prod_type = SIString.TryStr(iCfgRow["evmetor_prod_type"]);
                // dbName is used only as an argument to OrderTakeout.ToOrderDetail for each detail
                // line.
                var dbName = SIString.TryStr(iCfgRow["db_name"]);

                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
                {
                    throw new Exception("未激活");
                }

                base_t_order_dish mas = req.Data.master;

                #region 解密
                try
                {
                    //解密收款单request_data
                    string request_data = RsaHelper.DecryptString(modn, pub_key, mas.request_data);

                    // The decrypted text is newline-separated: order number, total cost (parsed by
                    // SIString.TryDec) and pay flag. These overwrite whatever the client sent in
                    // master. With fewer than three lines, an IndexOutOfRangeException is thrown,
                    // and the catch turns it into the decryption-failure message.
                    string[] arr = request_data.Split('\n');
                    mas.orderno = arr[0];
                    mas.total_cost = SIString.TryDec(arr[1]);
                    mas.payflag = arr[2];
                }
                catch (System.Exception ex)
                {
                    res.Message = "解密失败";
                    string strErr = "order write :" + ex.Message;
                    if (ex.InnerException != null)
                    {
                        strErr += " inner :" + ex.InnerException.Message;
                    }
                    GLog.WriteLog(strErr);
                    goto end;
                }
                #endregion
               
                // When this config row requires the O2O component and it has not initialised, the
                // order is refused with FAILED before any table check or database write.
                if (BLL.NeedInitO2O(iCfgRow) && !IssO2O.InitSucess)
                {
                    res.Code = Codes.FAILED;
                    res.Message = "IssO2O初始化未成功，请重新打开助手！";
                    GLog.WriteLog("IssO2O初始化未成功，请重新打开助手！");
                }
                else
                {
                    #region 传过来的桌号在表中是否存在
                    // The check is skipped for product type isskyv6 (compared case-insensitively)
                    // and when no table number is given. Otherwise the number must appear in the
                    // table_no column of TableInfo.GetTableDt.
                    if (evmetor_prod_type.ToLower() != "isskyv6" && !string.IsNullOrEmpty(req.Data.master.tableno))
                    {
                        TableInfo ti = new TableInfo();
                        DataTable dtTable = ti.GetTableDt(cs);
                        // Single quotes are doubled because DataTable.Select parses the string as
                        // a filter expression. For example, the table number A'1 becomes
                        // table_no='A''1' instead of breaking the filter.
                        DataRow[] row = dtTable.Select(string.Format("table_no='{0}'", req.Data.master.tableno.Replace("'", "''")));
                        if (row == null || row.Length <= 0)
                        {
                            GLog.WriteLog("桌号不存在：" + req.Data.master.tableno);
                            res.Code = Codes.FAILED;
                            res.Message = "桌号不存在";
                            goto end;
                        }
                    }
                    #endregion
                    #region vch_chktext 字段控制
                    // This gathers the optional parameter names that the detail procedure
                    // declares. The query runs once per request, and the list is reused for every
                    // detail line through OrderTakeout.ToOrderDetail.
                    List<string> paramsOrderDtil = new List<string>();
                    // Each query counts the syscolumns entries for one parameter of the detail
                    // procedure. A non-zero count means the procedure declares it.
                    string check_colume = "select count(1) from syscolumns where id = object_id('pr_wxsf_order_detail_write_mid_soh') and name = '@vch_chktext';" +
                                           "select count(1) from syscolumns where id = object_id('pr_wxsf_order_detail_write_mid_soh') and name = '@vch_dish_memo';";
                    // The query runs on its own connection, before the transaction is opened.
                    var chkDb = new DbUtility(cs);
                    DbCommand chkCmd = chkDb.GetSqlStringCommond(check_colume);
                    DataSet ds = chkDb.ExecuteDataSet(chkCmd);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && SIString.TryInt(ds.Tables[0].Rows[0][0]) > 0)
                    {
                        paramsOrderDtil.Add("@vch_chktext");
                        GLog.WriteLog("ToOrderDetail  有 vch_chktext 参数");
                    }
                    if (ds != null && ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0 && SIString.TryInt(ds.Tables[1].Rows[0][0]) > 0)
                    {
                        paramsOrderDtil.Add("@vch_dish_memo");
                        GLog.WriteLog("ToOrderDetail  有 vch_dish_memo 参数");
                    }
                    #endregion
                    DbUtility db = new DbUtility(cs);
                    // The header, all detail and memo rows, and the processing procedure share
                    // this one transaction. A rejection or an exception therefore undoes the whole
                    // order.
                    using (Trans trans = new Trans(db.connection))
                    {
                        try
                        {
                            DbCommand cmdMid = db.GetStoredProcCommond("pr_wxsf_order_dish_write_mid_soh");
                            // GetColumns is given the procedure name from CommandText. Its result
                            // is used only for the @card_branch test below.
                            var colNames = BLL.GetColumns(cs, cmdMid.CommandText);

                            //注意要在ToOrderDishMid之前处理好
                            if(cs.evmetor_prod_type == "issplazav5")
                            {
                                // This block tests the product type stored on cs, compared
                                // case-sensitively. A second connection string, keyed by the card
                                // id, is used for member lookups. card_remain becomes the member's
                                // dec_balance plus num_payrealamount, or 0 when no member is
                                // found; for example, a balance of 80 and a payment of 20 give
                                // 100. This must happen before ToOrderDishMid, which sends
                                // mas.card_remain as @card_remain.
                                ConStr cs_card = BLL.GetConStr(req.ShopID, true, req.AuthCode, mas.card_id, null);
                                //压台代客点菜全部使用总部会员处理
                                var member = Member.GetBalanceByConStr(cs_card,evmetor_prod_type, mas.card_id, false);
                                //剩余余额=卡剩余（部分来自总部，部分来自酒楼）+本单消费金额
                                mas.card_remain = member == null ? 0 : (member.dec_balance + mas.num_payrealamount);

                                // The six card parameters are added only when the procedure
                                // declares @card_branch. That one name is the sole test before
                                // card_point, point, num_payrealamount and num_real_amount are
                                // also sent.
                                if (colNames.Any(m => m == "@card_branch"))
                                {
                                    GLog.WriteLog(cmdMid.CommandText + "有card_branch");

                                    // The branch number and name come from the card's connection
                                    // string, not from the order's branch.
                                    db.AddInParameter(cmdMid, "@card_branch", DbType.String, cs_card.branch_no);
                                    db.AddInParameter(cmdMid, "@card_branch_name", DbType.String, cs_card.branch_name);

                                    #region 压台代客点菜线下会员积分支持
                                    // card_point is read through the card's connection and stored
                                    // on mas before it is sent.
                                    mas.card_point =Member.GetPoint(cs_card,mas.card_id);
                                    db.AddInParameter(cmdMid, "@card_point", DbType.Decimal, mas.card_point);
                                    db.AddInParameter(cmdMid, "@point", DbType.Decimal, mas.point);
                                    db.AddInParameter(cmdMid, "@num_payrealamount", DbType.Decimal, mas.num_payrealamount);
                                    #endregion

                                    //剩余余额=卡剩余（部分来自总部，部分来自酒楼）+本单消费金额
                                    mas.num_real_amount = member == null ? 0 : (member.dec_balance_receipt + mas.num_payrealamount);
                                    // num_real_amount uses dec_balance_receipt rather than
                                    // dec_balance. For example, a receipt balance of 50 and a
                                    // payment of 20 give 70. It is 0 when no member was found.
                                    db.AddInParameter(cmdMid, "@num_real_amount", DbType.Decimal, mas.num_real_amount);
                                }
                                else
                                {
                                    //压台代客点菜应使用总部的会员信息进行计算
                                    GLog.WriteLog(cmdMid.CommandText + "没有card_branch");
                                }
                                GLog.WriteLog(string.Format("mas.point:{0}, mas.card_point:{1}", mas.point, mas.card_point));
                            }

                            // Adds the common header parameters, plus @card_id, @card_remain and
                            // @personnum when the procedure declares them. It runs after the card
                            // block so the updated card_remain is sent.
                            ToOrderDishMid(cmdMid, db, mas, cs);

                            // The header row is written before any detail or memo row.
                            db.ExecuteNonQuery(cmdMid, trans);
                            GLog.WriteLog("pr_wxsf_order_dish_write_mid_soh执行完：" + mas.orderno);

                            #region 订单明细

                            // A null lstData throws here, and the catch turns that into a rollback
                            // and rethrow. An empty list commits a header with no lines.
                            foreach (base_t_order_detail detail in req.Data.lstData)
                            {

                                #region 有说明做执行
                                // Each memo item in zf becomes one call to the memo procedure,
                                // written before its detail line. All items share the detail's
                                // identifiers, quantity and sortno, and differ only in memo
                                // number, name and price.
                                List<base_zf_list> lstMemo = new List<base_zf_list>();

                                lstMemo = detail.zf;
                                if (lstMemo != null)
                                {
                                    foreach (var item in lstMemo)
                                    {
                                        base_wxsf_order_detail_memo memo = new base_wxsf_order_detail_memo();

                                        memo.shopid = detail.shopid;
                                        memo.openid = detail.openid;
                                        memo.orderno = detail.orderno;
                                        memo.num_memo = detail.ordernum;
                                        memo.itemno = detail.itemno;
                                        memo.item_name = detail.item_name;
                                        memo.item_spec = detail.item_spec;
                                        memo.memo_no = item.ch_memono;
                                        memo.memo_name = item.vch_memo;
                                        memo.num_price = item.num_price;
                                        memo.ch_type = "1";

                                        DbCommand cmdDetail = db.GetStoredProcCommond("pr_wxsf_order_detail_memo_mid_soh");
                                        db.AddInParameter(cmdDetail, "@shopid", DbType.String, detail.shopid == null ? "" : detail.shopid);
                                        db.AddInParameter(cmdDetail, "@openid", DbType.String, detail.openid == null ? "" : detail.openid);
                                        db.AddInParameter(cmdDetail, "@orderno", DbType.String, detail.orderno == null ? "" : detail.orderno);
                                        db.AddInParameter(cmdDetail, "@itemno", DbType.String, detail.itemno == null ? "" : detail.itemno);
                                        db.AddInParameter(cmdDetail, "@item_name", DbType.String, detail.item_name == null ? "" : detail.item_name);
                                        db.AddInParameter(cmdDetail, "@item_spec", DbType.String, detail.item_spec == null ? "" : detail.item_spec);
                                        db.AddInParameter(cmdDetail, "@memo_no", DbType.String, memo.memo_no == null ? "" : memo.memo_no);
                                        db.AddInParameter(cmdDetail, "@memo_name", DbType.String, memo.memo_name == null ? "" : memo.memo_name);
                                        // @num_memo takes the detail's ordernum, so a memo on a
                                        // line of 3 dishes is sent with quantity 3.
                                        db.AddInParameter(cmdDetail, "@num_memo", DbType.Decimal, detail.ordernum);
                                        db.AddInParameter(cmdDetail, "@num_price", DbType.Decimal, memo.num_price);
                                        db.AddInParameter(cmdDetail, "@ch_type", DbType.String, memo.ch_type == null ? "1" : memo.ch_type);
                                        db.AddInParameter(cmdDetail, "@sortno", DbType.Int32, detail.sortno);
                                        db.ExecuteNonQuery(cmdDetail, trans);
                                    }
                                }
                                #endregion

                                // A new command is created for each line, because parameters
                                // accumulate on a DbCommand and cannot be added twice.
                                DbCommand cmdManDetail = db.GetStoredProcCommond("pr_wxsf_order_detail_write_mid_soh");


                                #region 执行存储过程
                                // Passes the product type, dbName and the parameter names gathered
                                // earlier to OrderTakeout.ToOrderDetail, which fills this
                                // command's parameters.
                                OrderTakeout.ToOrderDetail(cmdManDetail, db, detail, cs, evmetor_prod_type, dbName, paramsOrderDtil);
                                db.ExecuteNonQuery(cmdManDetail, trans);
                                #endregion

                            }
                            GLog.WriteLog("pr_wxsf_order_detail_write_mid_soh执行完：" + mas.orderno);
                            #endregion


                            #region 存储过程处理
                            // This runs only after every header, memo and detail row is written,
                            // so the procedure sees the complete order within the same
                            // transaction.
                            DbCommand cmdProc = db.GetStoredProcCommond("pr_wxsf_order_dish_proc_mid_soh");
                            db.AddInParameter(cmdProc, "@orderno", DbType.String, mas.orderno == null ? "" : mas.orderno);

                            DataTable dtProcResult = db.ExecuteDataTable(cmdProc, trans);
                            GLog.WriteLog("pr_wxsf_order_dish_proc_mid_soh执行完：" + mas.orderno);
                            bool proc_flag = true;
                            if (dtProcResult != null && dtProcResult.Rows.Count > 0 && dtProcResult.Columns.Count > 0)
                            {
                                // All three columns must be non-empty, or the result is treated as
                                // an error and rolled back. If a column name is missing, the
                                // DataRow indexer throws ArgumentException, which leads to
                                // rollback and rethrow. A null or empty table skips these checks
                                // and commits.
                                if (!string.IsNullOrEmpty(dtProcResult.Rows[0]["result"].ToString()) && !string.IsNullOrEmpty(dtProcResult.Rows[0]["return_message"].ToString()) && !string.IsNullOrEmpty(dtProcResult.Rows[0]["is_opentable"].ToString()))
                                {
                                    response.result = dtProcResult.Rows[0]["result"].ToString();
                                    response.return_message = dtProcResult.Rows[0]["return_message"].ToString();
                                    response.is_opentable = dtProcResult.Rows[0]["is_opentable"].ToString();
                                    // "N" in any case rejects the order. The response fields are
                                    // already filled at this point, but res.Data is assigned only
                                    // after a commit, so they are not returned on rejection.
                                    if (dtProcResult.Rows[0]["result"].ToString().ToUpper() == "N")
                                    {
                                        proc_flag = false;
                                        GLog.WriteLog(mas.orderno + " " + response.return_message);
                                    }
                                }
                                else
                                {
                                    proc_flag = false;
                                    GLog.WriteLog("错误：线下存储过程pr_wxsf_order_dish_proc_mid_soh返回结果集有空值！");
                                }

                            }

                            if (!proc_flag)
                            {
                                // goto leaves the using block, so trans is disposed after the
                                // rollback.
                                trans.RollBack();
                                goto end;
                            }
                            #endregion


                            trans.Commit();
                            GLog.WriteLog(" order_dish 事务已提交：" + mas.orderno);

                        }
                        catch (Exception ex)
                        {
                            // The order is rolled back before the exception is rethrown, so a
                            // failed detail or procedure call leaves no partial order.
                            if (trans != null && trans.DbConnection != null)
                            {
                                trans.RollBack();
                            }

                            throw ex;
                        }
                    }                    
                   

                    res.Code = Codes.SUCCESS;
                    // response holds the three values copied from the processing result, or stays
                    // empty when that result had no rows.
                    res.Data = response;
                }
            }

        end:;

            //序列化数据
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(res.GetType());

            // The Response is serialized with its runtime generic type, and the buffer is decoded
            // as UTF-8 up to ms.Length.
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, res);
                ms.Flush();
                var result = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);

                return result;
            }
        }

        public static void ToOrderDishMid(DbCommand cmd, DbUtility db, base_t_order_dish mas, string conStr)
        {
            db.AddInParameter(cmd, "@shopid", DbType.String, mas.shopid == null ? "" : mas.shopid);
            db.AddInParameter(cmd, "@branchno", DbType.String, mas.branchno == null ? "" : mas.branchno);
            db.AddInParameter(cmd, "@openid", DbType.String, mas.openid == null ? "" : mas.openid);
            db.AddInParameter(cmd, "@orderno", DbType.String, mas.orderno == null ? "" : mas.orderno);
            db.AddInParameter(cmd, "@total_cost", DbType.Decimal, mas.total_cost);
            db.AddInParameter(cmd, "@memo", DbType.String, mas.memo == null ? "" : mas.memo);
            db.AddInParameter(cmd, "@operdate", DbType.DateTime, SIString.TryDateTime(mas.operdate,DateTime.Now));
            db.AddInParameter(cmd, "@tableorderno", DbType.String, mas.tableorderno == null ? "" : mas.tableorderno);
            db.AddInParameter(cmd, "@tableno", DbType.String, mas.tableno == null ? "" : mas.tableno);
            db.AddInParameter(cmd, "@state", DbType.String, mas.state == null ? "" : mas.state);
            db.AddInParameter(cmd, "@deliverdate", DbType.DateTime, SIString.TryDateTime(mas.operdate,DateTime.Now));
            db.AddInParameter(cmd, "@payflag", DbType.String, mas.payflag == null ? "" : mas.payflag);
            db.AddInParameter(cmd, "@paymode", DbType.String, mas.paymode == null ? "" : mas.paymode);
            db.AddInParameter(cmd, "@wxpayno", DbType.String, mas.wxpayno == null ? "" : mas.wxpayno);
            db.AddInParameter(cmd, "@upflag", DbType.String, mas.upflag == null ? "" : mas.upflag);
            db.AddInParameter(cmd, "@old_orderno", DbType.String, mas.old_orderno == null ? "" : mas.old_orderno);
            db.AddInParameter(cmd, "@online_payno", DbType.String, mas.online_payno == null ? "" : mas.online_payno);

            bool hasCard_id = false;
            bool hasPersonnum = false;
            // This queries syscolumns for @card_id and @personnum on the header procedure. It uses
            // a new connection from conStr, outside the caller's transaction, and runs on every
            // call.
            string check_colume = "select count(1) from syscolumns where id = object_id('pr_wxsf_order_dish_write_mid_soh') and name = '@card_id';"+
                                   "select count(1) from syscolumns where id = object_id('pr_wxsf_order_dish_write_mid_soh') and name = '@personnum';";
            var db1 = new DbUtility(conStr);
            DbCommand cmd1 = db1.GetSqlStringCommond(check_colume);
            DataSet ds = db1.ExecuteDataSet(cmd1);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && SIString.TryInt(ds.Tables[0].Rows[0][0]) > 0)
            {
                hasCard_id = true;
            }
            if (ds != null && ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0 && SIString.TryInt(ds.Tables[1].Rows[0][0]) > 0)
            {
                hasPersonnum = true;
                GLog.WriteLog("pr_wxsf_order_dish_write_mid_soh有personnum");
            }

            // @card_id and @card_remain are added together, based only on the @card_id check.
            // card_remain goes through SIString.TryDec.
            if(hasCard_id)
            {
                db.AddInParameter(cmd, "@card_id", DbType.String, mas.card_id == null ? "" : mas.card_id);
                db.AddInParameter(cmd, "@card_remain", DbType.Decimal, SIString.TryDec(mas.card_remain));
            }
            if (hasPersonnum)
            {
                // @personnum is sent only when the second result set shows the procedure declares
                // it.
                db.AddInParameter(cmd, "@personnum", DbType.Int32, mas.personnum);
            }
        }
    }

 
}
