/*
 * Writes a combined takeout order into the shop database. The request is first checked against the
 * shop's activation config. Two RSA-encrypted payloads are then decrypted into the desk and dish
 * records. Desk, dish and every detail row are written through stored procedures inside one
 * transaction, and two calculation procedures run on that same transaction, either of which can
 * roll it all back. Outcomes that raise no exception fall through to the end label and come back
 * as a UTF-8 JSON string, while validation and database exceptions propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using Assistant.ScanOrderHelper.BLL;
using Newtonsoft.Json;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// Has no fields: Write keeps all its state in locals.
    /// </summary>
    [Serializable]
    [DataContract]
    public class OrderMix
    {
        /// <summary>
        /// 写入订单
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public string Write<T>(T req)
            where T : Request<OrderMixWriteRequest>
        {
            var resp = new Response<OrderMixWriteResponse>();
            OrderMixWriteResponse data = null;

            BLL.GetReqData(req);

            // A ShopID made only of whitespace is rejected too, because Trim leaves it empty.
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }

            var conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            // Missing request_data ends with a message and no exception; resp.Code is left as the
            // new Response set it.
            if (string.IsNullOrEmpty(req.request_data))
            {
                resp.Message = "无request_data";
                goto end;
            }

            DataTable dtCfg = Assistant.ScanOrderHelper.BLL.ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
            // Only the first config row is used, and an empty or null result is reported by
            // throwing.
            if (dtCfg == null || dtCfg.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            DataRow drCfg = dtCfg.Rows[0];

            string modn = SIString.TryStr(drCfg["modn"]);
            string pubKey = SIString.TryStr(drCfg["pub_key"]);
            string prod_type = SIString.TryStr(drCfg["evmetor_prod_type"]);
            string db_name = SIString.TryStr(drCfg["db_name"]);
            // modn and pub_key are the RSA key parts passed to DecryptString below, so either
            // being empty counts as not activated.
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pubKey))
            {
                throw new Exception("未激活");
            }

            //plazav5不支持此功能
            if (prod_type.Trim().ToLower() == "issplazav5")
            {
                resp.Message = "该产品不支持此功能";
                goto end;
            }

            var reqData = req.Data;

            try
            {
                // Each decrypted payload holds newline-separated fields in fixed order: the desk
                // payload gives order number, orderer and telephone, and the dish payload gives
                // order number, total cost and pay flag. A payload with fewer than three lines
                // throws IndexOutOfRangeException, which the catch below reports as a decryption
                // failure.
                var s = RsaHelper.DecryptString(modn, pubKey, req.Data.order_desk.request_data);
                var strs = s.Split('\n');
                req.Data.order_desk.orderno = strs[0];
                req.Data.order_desk.orderman = strs[1];
                req.Data.order_desk.telephone = strs[2];

                s = RsaHelper.DecryptString(modn, pubKey, reqData.order_dish.request_data);
                strs = s.Split('\n');
                reqData.order_dish.orderno = strs[0];
                reqData.order_dish.total_cost = SIString.TryDec(strs[1]);
                reqData.order_dish.payflag = strs[2];
            }
            catch (Exception ex)
            {
                resp.Message = "解密失败";
                string errMsg = "order mix write :" + ex.Message;
                // The inner exception message is appended so the log shows the underlying cause.
                if (ex.InnerException != null)
                {
                    errMsg += " inner :" + ex.InnerException.Message;
                }
                GLog.WriteLog(errMsg);
                goto end;
            }
            // This check runs before anything is written, so an uninitialized O2O kernel leaves
            // the database untouched and returns FAILED.
            if (BLL.NeedInitO2O(drCfg) && Assistant.Kernel.IssO2O.InitSucess==false)
            {
                resp.Code = Codes.FAILED;
                resp.Message = "IssO2O初始化未成功，请重新打开助手！";
                GLog.WriteLog("IssO2O初始化未成功，请重新打开助手！");
                goto end;
            }

            #region 外卖 写入

            #region 动态语句

            List<string> para = new List<string>();

            DbUtility dbText = new DbUtility(conStr);
            // The batch returns one result set per query: table 0 counts @vch_chktext and table 1
            // counts @vch_dish_memo among the columns of pr_wxsf_order_detail_write_mid. A count
            // above 0 adds that name to para, which is handed to ToOrderDetail for every detail
            // row.
            DbCommand cmdText = dbText.GetSqlStringCommond(
                    @"select count(1) from syscolumns where id = object_id('pr_wxsf_order_detail_write_mid') and name = '@vch_chktext';
select count(1) from syscolumns where id = object_id('pr_wxsf_order_detail_write_mid') and name = '@vch_dish_memo';
                                    ");
            DataSet ds = dbText.ExecuteDataSet(cmdText);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && SIString.TryInt(ds.Tables[0].Rows[0][0]) > 0)
            {
                para.Add("@vch_chktext");
                GLog.WriteLog("ToOrderDetail  有 vch_chktext 参数");
            }
            if (ds != null && ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0 && SIString.TryInt(ds.Tables[1].Rows[0][0]) > 0)
            {
                para.Add("@vch_dish_memo");
                GLog.WriteLog("ToOrderDetail  有 vch_dish_memo 参数");
            }

            #endregion

            // This second DbUtility supplies the connection the transaction runs on, whereas the
            // parameter probe above ran outside it.
            DbUtility db = new DbUtility(conStr);
            Trans tran = new Trans(db.connection);

            try
            {
                //订单详情写入
                DbCommand cmdDesk = db.GetStoredProcCommond("pr_wxsf_order_desk_write_mid");
                // The writes go desk, then dish, then each detail row, all on tran, so a failure
                // in any of them undoes the others.
                OrderDesk.ToOrderDeskMid(cmdDesk, db, req.Data.order_desk, conStr);
                db.ExecuteNonQuery(cmdDesk, tran);

                //订单写入
                DbCommand cmdDish = db.GetStoredProcCommond("pr_wxsf_order_dish_write_mid");
                OrderDish.ToOrderDishMid(cmdDish, db, req.Data.order_dish, conStr);
                db.ExecuteNonQuery(cmdDish, tran);

                //订单菜品写入
                foreach (var tmp in req.Data.lstData)
                {
                    DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_order_detail_write_mid");
                    OrderTakeout.ToOrderDetail(cmd, db, tmp, conStr, prod_type, db_name, para);
                    db.ExecuteNonQuery(cmd, tran);
                }

                #region 订单计算

                //订单计算
                DbCommand cmdDish2 = db.GetStoredProcCommond("pr_wxsf_order_dish_proc_mid");
                // A null order number is sent as an empty string.
                db.AddInParameter(cmdDish2, "@orderno",
                    DbType.String, req.Data.order_dish.orderno == null ? "" : req.Data.order_dish.orderno);
                DataTable dtProc = db.ExecuteDataTable(cmdDish2, tran);

                bool fail = false;
                if (dtProc != null && dtProc.Rows.Count > 0 && dtProc.Columns.Count > 0)
                {
                    // A procedure reports failure as "N" (any case) in column 0 of its first row,
                    // with the message in column 1. An empty result or a null table counts as
                    // success.
                    if (dtProc.Rows[0][0].ToString().ToUpper() == "N")
                    {
                        fail = true;
                        resp.Message = dtProc.Rows[0][1].ToString();
                        GLog.WriteLog(req.Data.order_dish.orderno + " " + resp.Message);
                    }
                }
                if (fail)
                {
                    // A goto that leaves the try still runs the finally block, so tran is disposed
                    // after this rollback.
                    tran.RollBack();
                    goto end;
                }

                //订单计算
                DbCommand cmdProc = db.GetStoredProcCommond("pr_wxsf_order_desk_proc_mid");
                // This desk calculation runs only if the dish calculation did not report "N".
                db.AddInParameter(cmdProc, "@orderno", DbType.String,
                    req.Data.order_desk.orderno == null ? "" : req.Data.order_desk.orderno);
                dtProc = db.ExecuteDataTable(cmdProc, tran);
                if (dtProc != null && dtProc.Rows.Count > 0 && dtProc.Columns.Count > 0)
                {
                    if (dtProc.Rows[0][0].ToString().ToUpper() == "N")
                    {
                        fail = true;
                        resp.Message = dtProc.Rows[0][1].ToString();
                        GLog.WriteLog(req.Data.order_desk.orderno + " " + resp.Message);
                    }
                }
                if (fail)
                {
                    tran.RollBack();
                    goto end;
                }

                #endregion

                tran.Commit();

                resp.Code = Codes.SUCCESS;
                resp.Data = data;
            }
            catch (Exception ex)
            {
                // The rollback runs only while tran still holds a connection, and the exception is
                // then rethrown to the caller.
                if (tran != null && tran.DbConnection != null)
                {
                    tran.RollBack();
                }
                throw ex;
            }
            finally
            {
                if (tran != null)
                {
                    tran.Dispose();
                }
            }

            #endregion

            // Every path that raises no exception arrives here, including early rejections that
            // never opened the transaction.
            end:

            DataContractJsonSerializer json = new DataContractJsonSerializer(resp.GetType());

            using (MemoryStream msObj = new MemoryStream())
            {
                json.WriteObject(msObj, resp);
                msObj.Flush();
                // msObj.Length is the number of bytes written, so the whole serialized response is
                // decoded.
                return Encoding.UTF8.GetString(msObj.ToArray(), 0, (int)msObj.Length);
            }
        }
    }
}
