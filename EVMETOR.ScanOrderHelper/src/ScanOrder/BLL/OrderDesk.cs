/*
 * Writes a desk order (contact name, phone, table, party size and several dates) into the shop's
 * database. Write checks the shop and its activation config, then RSA-decrypts request_data into
 * the order number, contact name and phone. Inside one transaction it calls a write stored
 * procedure and then a processing procedure, and the first cell returned by the processing
 * procedure decides between commit and rollback. ToOrderDeskMid fills the write command and
 * queries the procedure's parameter list, so optional payment and money-flag parameters are sent
 * only when the target database declares them. Every path that does not throw ends at one label,
 * where the Response is serialized to a UTF-8 JSON string.
 */
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using Assistant.ScanOrderHelper.BLL;
using Assistant.Kernel;

namespace Assistant.ScanOrder.BLL
{
    [Serializable]
    [DataContractAttribute]
    public class OrderDesk
    {
        /// <summary>
        /// A blank ShopID, a missing config row, missing keys and any database error are thrown,
        /// not returned. res.Code is set only after a commit, so the early exits return the
        /// Response's default code with a Message.
        /// </summary>
        public string Write<T>(T req) where T : Request<OrderDeskWriteRequest>
        {
            Response<OrderDeskWriteResponse> res =  new Response<OrderDeskWriteResponse>();

            OrderDeskWriteResponse response = null;

            BLL.GetReqData(req);

            // The Trim check also rejects a ShopID made only of spaces, such as "  ".
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            string conStr = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);
            //连接字符串
            if (string.IsNullOrEmpty(req.request_data))
            {
                // No database work is done. Control falls through to serialization with only
                // Message set.
                res.Message = "无request_data";
            }
            else
            {
                var dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
                if (dtCfg == null || dtCfg.Rows.Count == 0)
                {
                    throw new Exception("未激活");

                }

                // Only the first config row is used, even if the lookup returns several.
                var iCfgRow = dtCfg.Rows[0];

                var modn = SIString.TryStr(iCfgRow["modn"]);//rsa私钥
                var pub_key = SIString.TryStr(iCfgRow["pub_key"]);//rsa公钥

                var evmetor_prod_type = SIString.TryStr(iCfgRow["evmetor_prod_type"]);

                // DecryptString needs both values. A row that lacks either one is handled the same
                // as having no row.
                if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
                {
                    throw new Exception("未激活");
                }

                // The value is trimmed and lower-cased, so " IssPlazaV5 " also matches. This
                // product type gets a message and a JSON reply instead of an exception.
                if (evmetor_prod_type.Trim().ToLower() == "issplazav5")
                {
                    res.Message= "该产品不支持此功能";
                    goto end;
                }

               
                // obj and req.Data are the same object, so the decrypted fields assigned below are
                // the values ToOrderDeskMid writes.
                OrderDeskWriteRequest obj = req.Data;
                try
                {
                    //解密收款单request_data
                    string request_data = RsaHelper.DecryptString(modn, pub_key, req.Data.request_data);

                    string[] arr = request_data.Split('\n');
                    req.Data.orderno = arr[0];
                    req.Data.orderman = arr[1];
                    req.Data.telephone = arr[2];
                }
                catch (System.Exception ex)
                {
                    res.Message = "解密失败";
                    string strErr = "order write :" + ex.Message;
                    if (ex.InnerException != null)
                    {
                        strErr += " inner :" + ex.InnerException.Message;
                    }
                    // The exception text goes only to the log. The caller receives the fixed
                    // message.
                    GLog.WriteLog(strErr);
                    goto end;
                }
                DbUtility db = new DbUtility(conStr);
                // Both stored procedures run on db's connection under this one transaction.
                // Leaving the using block through goto or throw still disposes trans.
                using (Trans trans = new Trans(db.connection))
                {
                    try
                    {
                        DbCommand cmdMid = db.GetStoredProcCommond("pr_wxsf_order_desk_write_mid");

                        // ToOrderDeskMid opens its own connection to query the procedure's
                        // parameters, so that query runs outside this transaction.
                        ToOrderDeskMid(cmdMid, db, obj, conStr);

                        db.ExecuteNonQuery(cmdMid, trans);
                        if (AppContext.IsDebug)
                        {
                            GLog.WriteLog("pr_wxsf_order_desk_write_mid执行完：" + obj.orderno);
                        }

                        // This procedure receives only the order number and works on the row the
                        // write procedure just stored. It must therefore run second, inside the
                        // same transaction.
                        DbCommand cmdProc = db.GetStoredProcCommond("pr_wxsf_order_desk_proc_mid");
                        db.AddInParameter(cmdProc, "@orderno", DbType.String, obj.orderno == null ? "" : obj.orderno);

                        DataTable dtProc = db.ExecuteDataTable(cmdProc, trans);
                        if (AppContext.IsDebug)
                        {
                            GLog.WriteLog("pr_wxsf_order_desk_proc_mid执行完：" + obj.orderno);
                        }
                        bool proc_flag = true;
                        // A first cell equal to "N" in any case rejects the order, and the message
                        // comes from the second column. If that column is missing, Rows[0][1]
                        // throws and the catch rolls back. A null or empty result, or any other
                        // first value, counts as success.
                        if (dtProc != null && dtProc.Rows.Count > 0 && dtProc.Columns.Count > 0 && dtProc.Rows[0][0].ToString().ToUpper() == "N")
                        {
                            proc_flag = false;
                            res.Message = dtProc.Rows[0][1].ToString();
                            GLog.WriteLog(obj.orderno + " " + res.Message);
                        }
                        if (!proc_flag)
                        {
                            trans.RollBack();
                            goto end;
                        }

                        trans.Commit();
                        if (AppContext.IsDebug)
                        {
                            GLog.WriteLog(" order_desk 事务已提交：" + obj.orderno);
                        }

                    }
                    catch (Exception ex)
                    {
                        // The transaction is rolled back before the exception is rethrown, so a
                        // failed procedure call leaves neither step applied.
                        if (trans != null && trans.DbConnection != null)
                        {
                            trans.RollBack();
                        }

                        throw ex;
                    }
                }
                    res.Code = Codes.SUCCESS;
                    // Nothing on this path assigns response, so a successful reply carries the
                    // code with null Data.
                    res.Data = response;
                
            }
            end:;
            
            //序列化数据
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(res.GetType());

            // The serializer is built from the runtime type of res, so the
            // Response<OrderDeskWriteResponse> data contract is used. The buffer is then decoded
            // as UTF-8 up to ms.Length.
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, res);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
       

        /// <summary>
        /// Null strings become empty strings. The four date fields go through SIString.TryDateTime
        /// with DateTime.Now passed as the fallback. The optional parameters are decided per call
        /// by querying the procedure's declared parameters.
        /// </summary>
        public static void ToOrderDeskMid(DbCommand cmd, DbUtility db, base_t_order_desk mas,string conStr)
        {
            db.AddInParameter(cmd, "@shopid", DbType.String, mas.shopid == null ? "" : mas.shopid);
            db.AddInParameter(cmd, "@branchno", DbType.String, mas.branchno == null ? "" : mas.branchno);
            db.AddInParameter(cmd, "@openid", DbType.String, mas.openid == null ? "" : mas.openid);
            db.AddInParameter(cmd, "@orderno", DbType.String, mas.orderno == null ? "" : mas.orderno);

            db.AddInParameter(cmd, "@orderman", DbType.String, mas.orderman == null ? "" : mas.orderman);
            db.AddInParameter(cmd, "@telephone", DbType.String, mas.telephone == null ? "" : mas.telephone);

            db.AddInParameter(cmd, "@sex", DbType.String, mas.sex == null ? "" : mas.sex);
            db.AddInParameter(cmd, "@personnum", DbType.Int32, mas.personnum);
            db.AddInParameter(cmd, "@dishdate", DbType.DateTime, SIString.TryDateTime(mas.dishdate,DateTime.Now));
            db.AddInParameter(cmd, "@tabletype", DbType.String, mas.tabletype == null ? "" : mas.tabletype);
            db.AddInParameter(cmd, "@memo", DbType.String, mas.memo == null ? "" : mas.memo);
            db.AddInParameter(cmd, "@operdate", DbType.DateTime, SIString.TryDateTime(mas.operdate,DateTime.Now));
            db.AddInParameter(cmd, "@deliverdate", DbType.DateTime, SIString.TryDateTime(mas.deliverdate,DateTime.Now));
            db.AddInParameter(cmd, "@tableno", DbType.String, mas.tableno == null ? "" : mas.tableno);
            db.AddInParameter(cmd, "@state", DbType.String, mas.state == null ? "" : mas.state);
            db.AddInParameter(cmd, "@distributiondate", DbType.DateTime, SIString.TryDateTime(mas.distributiondate,DateTime.Now));

            bool hasPayflag = false;
            bool hasMoneyflag = false;
            // These are two batched queries against syscolumns, where SQL Server lists a stored
            // procedure's parameters under its object_id. Each returns a count that is non-zero
            // when the named parameter exists.
            string check_colume = "select count(1) from syscolumns where id = object_id('pr_wxsf_order_desk_write_mid') and name = '@reservemoney';"+
                                   "select count(1) from syscolumns where id = object_id('pr_wxsf_order_desk_write_mid') and name = '@moneyflag';";
            // The query uses a new DbUtility built from conStr, not the caller's transaction, and
            // it runs on every call.
            var db1 = new DbUtility(conStr);
            DbCommand cmd1 = db1.GetSqlStringCommond(check_colume);
            DataSet ds = db1.ExecuteDataSet(cmd1);

            // Finding @reservemoney is the only test for the payment group. When it is found, all
            // five payment parameters below are added together.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && SIString.TryInt(ds.Tables[0].Rows[0][0]) > 0)
            {
                hasPayflag = true;
            }
            // The second result set covers @moneyflag. A missing table or row leaves the flag
            // false, and the parameter is not sent.
            if (ds != null && ds.Tables.Count > 1 && ds.Tables[1].Rows.Count > 0 && SIString.TryInt(ds.Tables[1].Rows[0][0]) > 0)
            {
                hasMoneyflag = true;
            }

            if (hasPayflag)
            {
                db.AddInParameter(cmd, "@payflag", DbType.String, mas.payflag == null ? "" : mas.payflag);
                db.AddInParameter(cmd, "@paymode", DbType.String, mas.paymode == null ? "" : mas.paymode);
                db.AddInParameter(cmd, "@reservemoney", DbType.Decimal, SIString.TryDec(mas.reservemoney));
                db.AddInParameter(cmd, "@card_id", DbType.String, mas.card_id == null ? "" : mas.card_id);
                db.AddInParameter(cmd, "@card_remain", DbType.Decimal, SIString.TryDec(mas.card_remain));
            }
            if (hasMoneyflag)
            {
                db.AddInParameter(cmd, "@moneyflag", DbType.Int32, mas.moneyflag);
            }

        }
    }
}
