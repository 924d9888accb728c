/*
 * Settles restaurant bills by calling SQL Server stored procedures inside PetaPoco transactions
 * and packing each outcome for the caller. Checkout and CheckoutTable run a balance procedure and
 * commit only when the first result cell reads Y. GetPayAmount reads the receivable and returns it
 * as integer bytes of hundredths. SettleAccounts handles online-paid orders: it stages payment
 * rows, runs the settlement procedure and, for members, may open a headquarters database, compute
 * loyalty points through SettleAccountsCalcPoint and record them in both databases. The two
 * databases are committed or aborted side by side on each exit path, and SettleAccounts returns
 * its reply as JSON through SerializeResponse.
 */
using Assistant.Kernel;
using Assistant.Model;
using Assistant.Model.CommBusinessModel;
using Assistant.Model.Common;
using Assistant.Service.DataHelper;
using Assistant.Service.Services;
using Dapper;
using Newtonsoft.Json;
using PetaPoco;
using EVMETOR.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;


namespace Assistant.Service.Business
{
    /// <summary>
    /// The first three methods connect through _dbHelper.ConnectionString from the base class.
    /// SettleAccounts uses SqlEnvironment.ConnectionString instead and may add a second,
    /// headquarters connection.
    /// </summary>
    public class CheckoutService : ServiceBase, ICheckoutService
    {
        /// <summary>
        /// 现金结账
        /// </summary>
        /// <param name="model">结账信息（桌台编码、操作员编号、结账金额、实收金额、找零）</param>
        /// <returns></returns>
        public ReturnModel Checkout(CashCheckModel model)
        {
            // Filled in on every exit path below, so the method returns a ReturnModel instead of
            // throwing.
            var result = new ReturnModel();
            // The outer try catches failures raised while the Database is created or disposed,
            // where no transaction can be aborted. The "#2" tag in its log and message marks that
            // level apart from the inner "#1".
            try
            {
                using (Database db = new Database(_dbHelper.ConnectionString))
                {
                    try
                    {
                        // The transaction wraps the procedure call, so any writes it makes are
                        // kept only when the procedure reports Y.
                        db.BeginTransaction();
                        // PetaPoco's auto-select would otherwise try to prepend a SELECT clause to
                        // SQL that does not start with one. These calls begin with exec.
                        db.EnableAutoSelect = false;
                        // Parameters go positionally as @0..@5: table, operator, amount, real
                        // amount and change, with an empty string as the sixth. The procedure
                        // answers with one row whose column 0 is the result flag and column 1 is
                        // the message.
                        var dtXJResult = db.FillDataTable("exec pr_balance_xj @0,@1,@2,@3,@4,@5", model.TableNo, model.OperId, model.Amount, model.RealAmount, model.Change, "");
                        if (dtXJResult != null && dtXJResult.Rows.Count > 0)
                        {
                            // Trimmed and compared ignoring case, so a flag such as "y " still
                            // counts as success.
                            string errorCode = dtXJResult.Rows[0][0].ToString().Trim();
                            string message = dtXJResult.Rows[0][1].ToString().Trim();
                            //存储过程返回操作结果   成功Y 失败提供错误信息
                            if (errorCode.Equals("Y", StringComparison.CurrentCultureIgnoreCase))
                            {
                                db.CompleteTransaction();
                            }
                            else
                            {
                                db.AbortTransaction();
                            }
                            // The code is SUCCESS whenever the procedure returned a row. Whether
                            // the checkout itself succeeded is carried only in Datas, as a success
                            // or error response built from the procedure's message.
                            result.Code = Codes.SUCCESS;
                            result.Datas = errorCode.Equals("Y", StringComparison.CurrentCultureIgnoreCase) ? GetSuccessResponse(message) : GetErrorResponse(message);
                            return result;
                        }
                        else
                        {
                            // No rows at all means the procedure gave no verdict, so the work is
                            // rolled back and FAILED is returned with a message naming the table.
                            db.AbortTransaction();
                            result.Code = Codes.FAILED;
                            result.Datas = GetErrorResponse("桌台[" + model.TableNo + "]结账失败");
                            return result;
                        }
                    }        
                    catch (Exception ex)
                    {
                        // Rolls back whatever the procedure did before the exception. The full
                        // exception goes to the log, and only its Message goes to the caller.
                        db.AbortTransaction();
                        Logger.DCB("现金结账失败#1:" + ex.ToString());
                        result.Code = Codes.FAILED;
                        result.Datas = GetErrorResponse("现金结账失败#1:" + ex.Message);
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DCB("现金结账失败#2:" + ex.ToString());
                result.Code = Codes.FAILED;
                result.Datas = GetErrorResponse("现金结账失败#2:" + ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Asks the database for the amount still receivable on a table under a discount type.
        /// Returns it as one DataModel entry holding the amount in hundredths as a 4-byte integer.
        /// </summary>
        public ReturnModel GetPayAmount(CheckOutAmountModel model)
        {

            var result = new ReturnModel();
            try
            {
                using (Database db = new Database(_dbHelper.ConnectionString))
                {
                    try
                    {
                        // A transaction is opened even though the procedure is only asked for an
                        // amount. It is committed whenever any row comes back, whatever that row's
                        // retcode says.
                        db.BeginTransaction();
                        db.EnableAutoSelect = false;
                        // Arguments are table number, discount type and operator. The result row
                        // is read by column name: retcode, msg and receivable.
                        var dtRet = db.FillDataTable("exec pr_get_balanceamount @0,@1,@2", model.TableNo,model.DiscountsType, model.OperId);
                        if (dtRet == null || dtRet.Rows.Count == 0)
                        {
                            db.AbortTransaction();
                            result.Code = Codes.FAILED;
                            result.Datas = GetErrorResponse("桌台[" + model.TableNo + "]查询消费信息失败");
                            return result;
                        }
                        else
                        {
                            db.CompleteTransaction();
                            // Compared exactly with "Y", with no trimming and no case folding,
                            // unlike the flag check in Checkout. On a mismatch the msg text is
                            // returned as an error response and Code is left as it was
                            // constructed.
                            if (dtRet.Rows[0]["retcode"].ToString() != "Y")
                            {
                                result.Datas = GetErrorResponse(dtRet.Rows[0]["msg"].ToString());
                                return result;
                            }
                               
                            var amount = dtRet.Rows[0]["receivable"].TryConvert<decimal>();
                            var list = new List<DataModel>();
                            // Converts to hundredths before taking bytes. For example, a
                            // receivable of 12.34 becomes 1234, and BitConverter gives its 4 bytes
                            // in the machine's byte order (D2 04 00 00 on a little-endian host).
                            var bytes = BitConverter.GetBytes((amount * 100).TryConvert<int>());
                            // One entry with Index 0x01. Its Length is taken from the byte array,
                            // so it is 4 for an int.
                            list.Add(new DataModel{ Index = 0x01, Data = bytes, Length = bytes.Length });
                            return new ReturnModel { Code = 0, Datas = GetSuccessResponse(list) };
                        }
                    }
                    catch (Exception ex)
                    {
                        db.AbortTransaction();
                        Logger.DCB("结账金额失败#1:" + ex.ToString());
                        result.Code = Codes.FAILED;
                        result.Datas = GetErrorResponse("结账金额失败#1:" + ex.Message);
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DCB("结账金额失败#2:" + ex.ToString());
                result.Code = Codes.FAILED;
                result.Datas = GetErrorResponse("结账金额失败#2:" + ex.Message);
                return result;
            }
        }


        /// <summary>
        /// Whole-table checkout. It follows the same transaction and flag handling as Checkout but
        /// calls pr_table_balance, which takes payment mode, memo and order number in place of the
        /// amounts.
        /// </summary>
        public ReturnModel CheckoutTable(CashCheckModel model)
        {
            var result = new ReturnModel();
            try
            {
                using (Database db = new Database(_dbHelper.ConnectionString))
                {
                    try
                    {
                        db.BeginTransaction();
                        db.EnableAutoSelect = false;
                        // Arguments are table, operator, an empty string, payment mode, memo and
                        // order number, with a null order number sent as an empty string.
                        var dtXJResult = db.FillDataTable("exec pr_table_balance @0,@1,@2,@3,@4,@5", model.TableNo, model.OperId, "", model.paymode, model.memo, model.orderno??"");
                        if (dtXJResult != null && dtXJResult.Rows.Count > 0)
                        {
                            string errorCode = dtXJResult.Rows[0][0].ToString().Trim();
                            string message = dtXJResult.Rows[0][1].ToString().Trim();
                            //存储过程返回操作结果   成功Y 失败提供错误信息
                            if (errorCode.Equals("Y", StringComparison.CurrentCultureIgnoreCase))
                            {
                                db.CompleteTransaction();
                            }
                            else
                            {
                                db.AbortTransaction();
                            }
                            // As in Checkout, SUCCESS means only that the procedure answered; its
                            // Y flag decides between a success and an error payload.
                            result.Code = Codes.SUCCESS;
                            result.Datas = errorCode.Equals("Y", StringComparison.CurrentCultureIgnoreCase) ? GetSuccessResponse(message) : GetErrorResponse(message);
                            return result;
                        }
                        else
                        {
                            db.AbortTransaction();
                            result.Code = Codes.FAILED;
                            result.Datas = GetErrorResponse("桌台[" + model.TableNo + "]结账失败");
                            return result;
                        }
                    }
                    catch (Exception ex)
                    {
                        db.AbortTransaction();
                        Logger.DCB("整桌结账失败#1:" + ex.ToString());
                        result.Code = Codes.FAILED;
                        result.Datas = GetErrorResponse("整桌结账失败#1:" + ex.Message);
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DCB("整桌结账失败#2:" + ex.ToString());
                result.Code = Codes.FAILED;
                result.Datas = GetErrorResponse("整桌结账失败#2:" + ex.Message);
                return result;
            }
        }

        /// <summary>
        /// Settles a bill paid online. Any exception inside the settlement transaction is logged
        /// and rethrown to the caller rather than turned into a FAILED reply. Reading lstData[0]
        /// here requires at least one entry in the request list.
        /// </summary>
        public string SettleAccounts(Request<OrderSettleAccountsRequest> req)
        {
            Response<OrderSettleAccountsResponse> res = new Response<OrderSettleAccountsResponse>();
            OrderSettleAccountsResponse response = new OrderSettleAccountsResponse();

            // The first list entry supplies every bill-level value used below, such as bill,
            // table, branch, order and member numbers. Later entries matter only for the staged
            // detail rows and the num_pay total.
            Logger.XCXLog("线下订单结算:billno:" + req.Data.lstData[0].ch_billno + " 线上付款单号:" + (req.Data.lstData[0].orderno ?? ""));
            Logger.XCXLog("餐桌结账：" + JsonUtility.SerializeJson(req));
            // Stays null unless the member branch below reaches a working headquarters connection.
            // Later code tests it to decide whether to start, abort or commit a second
            // transaction.
            PetaPoco.Database dbLINKHQ = null;
            string hqCon = string.Empty;

            // Headquarters access is considered only for member payments. Non-member bills touch
            // the local database alone.
            if (!string.IsNullOrWhiteSpace(req.Data.lstData[0].vch_memberno))
            {
                object v = null;
                using (IDbConnection conn = DbUtility.CreateConnection(SqlEnvironment.ConnectionString))
                {
                    conn.Open();
                    // Reads the wx_chain setting through a scalar SQL function. Only the exact
                    // string "1" switches on headquarters handling.
                    string sqlGetParameter = "select dbo.f_wx_get_parameter('0','wx_chain','')";
                    v = conn.ExecuteScalar(sqlGetParameter);
                   
                }
                if (v != null)
                {
                    Logger.XCXLog("f_wx_get_parameter 返回：" + v.ToString());
                }

                if (v != null && v.ToString() == "1")
                {

                    // An empty or whitespace connection string leaves dbLINKHQ null, and
                    // settlement then continues with local data only.
                    hqCon = CommDbCreater.GetHqConnection();
                    if (!string.IsNullOrWhiteSpace(hqCon))
                    {
                        try
                        {
                            // A throwaway "select getdate()" probes the headquarters server before
                            // any transaction is opened. If it cannot connect, the method returns
                            // a serialized FAILED response and nothing local has been written yet.
                            DbUtility hqDbUtility = new DbUtility(hqCon);
                            string tempSql = "select getdate()";
                            DbCommand command = hqDbUtility.GetSqlStringCommond(tempSql);
                            hqDbUtility.ExecuteNonQuery(command);
                        }
                        catch (Exception exception)
                        {
                            res.Code = Assistant.Model.Codes.FAILED;
                            res.Message = "总部数据库无法连接：" + exception.Message;
                            return SerializeResponse(res);
                        }

                        dbLINKHQ = new PetaPoco.Database(hqCon);
                        // Disabled for the same reason as on the local Database: the statements
                        // sent through it include exec calls and scalar selects.
                        dbLINKHQ.EnableAutoSelect = false;
                    }
                }
            }

            List<base_order_get_detail> lstRet = new List<base_order_get_detail>();
            // Stays 0 unless points are awarded. It then becomes the sum of num_pay across all
            // entries and is passed to the point procedure.
            decimal preciseAccuracyPoint = 0;
            {
                using (PetaPoco.Database db = new PetaPoco.Database(SqlEnvironment.ConnectionString))
                {
                    db.EnableAutoSelect = false;
                    if (dbLINKHQ != null)
                    {
                        // The headquarters transaction starts before the local one. Every return
                        // and the catch below abort both, and the success path completes both.
                        dbLINKHQ.BeginTransaction();
                    }
                    db.BeginTransaction();

                    try
                    {
                        string cardno = string.Empty;

                        if (!string.IsNullOrWhiteSpace(req.Data.lstData[0].vch_memberno))
                        {
                            if (dbLINKHQ != null)
                            {
                                // The card number comes from the headquarters member table when
                                // that connection exists, otherwise from the local one. The member
                                // number is trimmed for the lookup, and a missing member yields no
                                // card number.
                                cardno = dbLINKHQ.ExecuteScalar<string>("select \r\nvch_cardno from t_hq_m_member where vch_memberno=@0", req.Data.lstData[0].vch_memberno.Trim());
                            }
                            else
                            {
                                cardno = db.ExecuteScalar<string>("select \r\nvch_cardno from t_m_member where vch_memberno=@0", req.Data.lstData[0].vch_memberno.Trim());
                            }

                            if (!string.IsNullOrWhiteSpace(cardno))
                            {
                                Logger.XCXLog("卡面卡号：" + cardno);
                            }
                        }

                        Logger.XCXLog("结算：执行wxsf_checkout_tmp_detail");
                        // Each entry becomes one staged row in wxsf_checkout_tmp_detail inside the
                        // local transaction, written before the settlement procedure runs.
                        foreach (base_wxsf_checkout_tmp_detail item in req.Data.lstData)
                        {
                            string onlinePayno = item.online_payno;
                            // Only ids longer than 30 characters are shortened. With a dash
                            // present the second dash-separated piece is kept, so "A-B-C" gives
                            // "B". Without one, the last 30 characters are kept, so a 40-character
                            // id loses its first 10.
                            if (item.online_payno !=null && item.online_payno.Length > 30)
                            {
                                Logger.XCXLog("online_payno超长，临时截取" + item.online_payno);
                                var ss = item.online_payno.Split("-".ToArray());
                                if (ss.Length > 1)
                                {
                                    onlinePayno = ss[1];
                                }
                                else
                                {
                                    onlinePayno = item.online_payno.Substring(item.online_payno.Length-30, 30);
                                }

                            }

                            string strinsert = @"
insert into wxsf_checkout_tmp_detail 
(ch_branchno,ch_billno,ch_tableno,ch_paymodeno,num_pay,vch_memberno,card_remain,card_point,dt_operdate,online_payno)
values
(@0,@1,@2,@3,@4,@5,@6,@7,@8,@9)
";
                            // Null strings are sent as empty strings. Numeric and date fields are
                            // passed as they are.
                            db.Execute(strinsert,
                                    item.ch_branchno ?? "", item.ch_billno ?? "", item.ch_tableno ?? "",
                                    item.ch_paymodeno ?? "", item.num_pay, item.vch_memberno ?? "", item.card_remain, item.card_point,
                                    item.dt_operdate, onlinePayno ?? "");
                        }
                        Logger.XCXLog("结算：执行pr_wxsf_bill_qrcode_balance_soh");

                        {
                            string str = "exec pr_wxsf_bill_qrcode_balance_soh @0,@1,@2,@3,@4,@5";
                            Logger.XCXLog("pr_wxsf_bill_qrcode_balance_soh:" + str);
                            // Runs the settlement with the first entry's bill, table, branch,
                            // order and member numbers plus the card number found above. The rows
                            // it returns become lstRet, whose first row supplies retcode, msg,
                            // payno and billno.
                            lstRet = db.Fetch<base_order_get_detail>(str,
                        req.Data.lstData[0].ch_billno ?? "", req.Data.lstData[0].ch_tableno ?? "", req.Data.lstData[0].ch_branchno ?? "", req.Data.lstData[0].orderno ?? "",
                        req.Data.lstData[0].vch_memberno ?? "", cardno ?? "");
                        }

                        if (lstRet != null && lstRet.Count > 0)
                        {
                            // Only a retcode of "N", in either case, counts as refusal. An empty
                            // or any other retcode lets settlement continue.
                            if ((!string.IsNullOrEmpty(lstRet[0].retcode)) && (lstRet[0].retcode.ToUpper() == "N"))
                            {
                                if (dbLINKHQ != null)
                                {
                                    dbLINKHQ.AbortTransaction();
                                }
                                db.AbortTransaction();

                                res.Code = Assistant.Model.Codes.FAILED;
                                res.Message = "失败！";
                                if (!string.IsNullOrEmpty(lstRet[0].msg))
                                {
                                    res.Message = "失败！" + lstRet[0].msg;
                                    Logger.XCXLog("结算：pr_wxsf_bill_qrcode_balance_soh" + res.Message);
                                }
                                return SerializeResponse(res);
                            }
                        }
                        else
                        {
                            if (dbLINKHQ != null)
                            {
                                dbLINKHQ.AbortTransaction();
                            }
                            db.AbortTransaction();
                            res.Code = Assistant.Model.Codes.FAILED;
                            res.Message = "未获取到结算信息！";
                            return SerializeResponse(res);
                        }

                        // Point handling and the t_hq_m_pay update need both a member number and a
                        // headquarters connection string. A non-empty hqCon here means dbLINKHQ
                        // was created, because a failed probe returned earlier.
                        if (!string.IsNullOrWhiteSpace(req.Data.lstData[0].vch_memberno) && !string.IsNullOrWhiteSpace(hqCon))
                        {
                            string vch_cardno = string.Empty;
                            decimal accuracyPoint = 0;


                            // Also sets vch_cardno to the trimmed headquarters card number when
                            // the member's point rule is found. That card number is written into
                            // t_mhq_point below.
                            accuracyPoint = SettleAccountsCalcPoint(req, dbLINKHQ, db, lstRet, ref vch_cardno);

                            // When the calculation yields 0, no points are posted. The t_hq_m_pay
                            // update after this block still runs.
                            if (accuracyPoint != 0)
                            {
                                preciseAccuracyPoint = req.Data.lstData.Sum(x => x.num_pay);

                                Logger.XCXLog("结算：执行pr_wxsf_order_dish_point_deal");

                                string sql = "exec pr_wxsf_order_dish_point_deal @0,@1,@2,@3,@4,@5,@6,@7,@8";
                                {
                                    // Posts the points at headquarters. Arguments are "1", member
                                    // number, the settlement payno, the computed points, the
                                    // num_pay total, a fixed memo text, "2", branch number and an
                                    // empty string.
                                    dbLINKHQ.Execute(sql,
                                         "1", req.Data.lstData[0].vch_memberno, lstRet[0].payno ?? "", accuracyPoint, preciseAccuracyPoint, "微餐厅线上付款积分(连锁会员)", "2", req.Data.lstData[0].ch_branchno ?? "", "");
                                }



                                Logger.XCXLog("结算：执行Insert into t_mhq_point");

                                string selectStr = @"
Insert into t_mhq_point(vch_memberno,ch_type,ch_payno,num_point,vch_memo,vch_operID,dt_operdate,vch_cardno)
Values (@0,@1,@2,@3,@4,@5,@6,@7)
";
                                {
                                    // Mirrors the award into the local t_mhq_point table, with
                                    // type "2", operator "0000" and the current local time
                                    // formatted as a string to the millisecond.
                                    db.Execute(selectStr,
                                    req.Data.lstData[0].vch_memberno, "2", lstRet[0].payno ?? "", accuracyPoint, "微餐厅线上付款积分(连锁会员)", "0000",
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), vch_cardno ?? "");
                                }



                            }

                            Logger.XCXLog("结算：执行update t_hq_m_pay结,payno:" + (lstRet[0].payno ?? ""));
                            // Stamps the settlement payno onto this member's headquarters payment
                            // rows whose ch_memo contains the bill number returned by the
                            // procedure, as matched by charindex.
                            string sqlpmtr = @"
update t_hq_m_pay
	set ch_payno = @0
	where vch_memberno = @1 and charindex(@2,ch_memo) > 0;
";
                            {
                                dbLINKHQ.Execute(sqlpmtr,
                             lstRet[0].payno.Trim(), req.Data.lstData[0].vch_memberno.Trim(), lstRet[0].billno.Trim());
                            }

                        }

                        // Headquarters commits first, then local. Each commit is a separate call
                        // on its own connection.
                        if (dbLINKHQ != null)
                        {
                            dbLINKHQ.CompleteTransaction();
                        }
                        db.CompleteTransaction();
                    }
                    catch (Exception exSql)
                    {
                        Logger.XCXLog("结算：exSql:" + exSql);
                        if (dbLINKHQ != null)
                        {
                            dbLINKHQ.AbortTransaction();
                        }
                        db.AbortTransaction();
                        // Rethrows after both rollbacks, so the caller sees the exception instead
                        // of a serialized reply.
                        throw exSql;
                    }
                }

            }
            res.Code = Assistant.Model.Codes.SUCCESS;
            // The response body is an empty OrderSettleAccountsResponse. The outcome is carried by
            // Code alone.
            res.Data = response;
            return SerializeResponse(res);
        }

        /// <summary>
        /// Serializes the response with DataContractJsonSerializer into a memory stream, then
        /// decodes the buffered bytes as UTF-8 to produce the JSON string.
        /// </summary>
        private string SerializeResponse(Response<OrderSettleAccountsResponse> res)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(res.GetType());
            using (MemoryStream ms1 = new MemoryStream())
            {
                serializer.WriteObject(ms1, res);
                ms1.Flush();
                string json = Encoding.UTF8.GetString(ms1.ToArray(), 0, (int)ms1.Length);
                return json;
            }
        }

        /// <summary>
        /// Computes loyalty points for the member in two passes. First it applies the member type's
        /// rule on the local database, then it sends any non-zero result through a headquarters
        /// multiplier function. It returns 0 when no rule applies.
        /// </summary>
        private decimal SettleAccountsCalcPoint(Request<OrderSettleAccountsRequest> req, PetaPoco.Database dbHQ, PetaPoco.Database dbFD, List<base_order_get_detail> lstRet, ref string vch_cardno)
        {
            decimal accuracyPoint = 0;

            string sql = @"
select 
t_hq_m_member.vch_memberno,t_hq_m_member.vch_cardno,
t_hq_m_member_type.ch_typeno,t_hq_m_member_type.ch_area_flag,t_hq_m_member_type.ch_calc_type,
t_hq_m_member_calc.ch_spec_calc,isnull(num_amount,0) as num_amount,isnull(int_calc_time,0) as int_calc_time,isnull(t_hq_m_member_calc.int_calc,0) as int_calc   
from t_hq_m_member_type 
inner join t_hq_m_member_calc on t_hq_m_member_type.ch_typeno=t_hq_m_member_calc.ch_typeno
inner join t_hq_m_member on t_hq_m_member_type.ch_typeno= t_hq_m_member.ch_typeno
where   t_hq_m_member.vch_memberno=@0 ";
            // Joins the member, its type and the type's calc settings at headquarters. Only the
            // first matching row is used.
            var model = dbHQ.Fetch<Assistant.Model.MemberInfo>(sql, req.Data.lstData[0].vch_memberno).FirstOrDefault();
            // No rule row or an empty card number stops here with 0 points, leaving the caller's
            // vch_cardno as it was.
            if (model == null || string.IsNullOrWhiteSpace(model.vch_cardno))
            {
                Logger.XCXLog(string.Format("未在总部查到卡ID：{0} 相关积分规则信息", req.Data.lstData[0].vch_memberno));
                return accuracyPoint;
            }
            vch_cardno = model.vch_cardno.Trim();
            // Flags 1, 2 and 4 take the dish-level path, a single scalar function evaluated on the
            // local database. Flags 3 and 5 take the per-category path below. Any other flag
            // leaves the points at 0.
            if (model.ch_area_flag == "1" || model.ch_area_flag == "2" || model.ch_area_flag == "4")
            {
                //菜品级
                string iDishSQL = @"select dbo.f_save_clear_point_calc(@0,@1,@2,@3,@4,@5,@6,@7,@8,@9,@10,@11)";
                Logger.XCXLog(iDishSQL);
                // The leading 0 is the first positional argument. The rest pass table, bill and
                // payno, the member and its type, then the rule fields read from headquarters.
                accuracyPoint = dbFD.ExecuteScalar<decimal>(iDishSQL,
               0, req.Data.lstData[0].ch_tableno.Trim()
               , req.Data.lstData[0].ch_billno.Trim(), lstRet[0].payno ?? ""
               , req.Data.lstData[0].vch_memberno.Trim()
               , model.ch_typeno.Trim(), model.ch_area_flag
               , model.ch_calc_type, model.num_amount
               , model.int_calc_time, model.int_calc
               , model.ch_spec_calc);
            }
            else if (model.ch_area_flag == "3" || model.ch_area_flag == "5")
            {
                //大类
                //条件字段
                string sqlTypeConditionString = "";
                // Flag 3 reads per-series rules from t_hq_m_dish_series_calc, and flag 5 reads
                // per-dish-type rules from t_hq_m_dish_type_calc. Both selects alias their columns
                // to ch_type, num_amount and num_calc, so one model type can hold either result.
                if (model.ch_area_flag == "3")
                {
                    sqlTypeConditionString = @"SELECT 'ch_type' = ch_seriesno  ,
	'num_amount' = isnull(num_amount,0), 
	'num_calc' =  isnull(num_calc,0) 
	 from t_hq_m_dish_series_calc WHERE ch_typeno = @0;";
                }
                else {
                    sqlTypeConditionString = @"SELECT 'ch_type' =  ch_type ,
	'num_amount' = isnull(num_amount,0), 
	'num_calc' =  isnull(num_calc,0) 
	 from t_hq_m_dish_type_calc WHERE ch_typeno = @0;";
                }
                decimal dishAccuracyPoint = 0;
                var listT = dbHQ.Fetch<Assistant.Model.t_m_dish_type_calc>(sqlTypeConditionString, model.ch_typeno.Trim());
                // Each category rule is evaluated separately against the settlement payno and the
                // results are added up. If the member type has no category rows, the total stays
                // 0.
                foreach (var item in listT)
                {
                    string TTypeSql = @"select dbo.f_save_clear_point_calc_type(@0,@1,@2,@3,@4,@5,@6)";
                    dishAccuracyPoint = dbFD.ExecuteScalar<decimal>(TTypeSql,
                        lstRet[0].payno ?? "", item.ch_type, item.num_amount, item.num_calc, model.ch_spec_calc, model.ch_calc_type, model.ch_area_flag);
                    accuracyPoint += dishAccuracyPoint;
                }
            }

            Logger.XCXLog("第一轮计算出的积分：" + accuracyPoint.ToString());
            // The second pass runs only on non-zero points. Its result, evaluated at headquarters
            // for this member, replaces the first-pass value rather than adding to it.
            if (accuracyPoint != 0)
            {

                Logger.XCXLog("准备执行：dbo.f_save_clear_point_calc_mul");
                string sqlCalcCardMul = "select dbo.f_save_clear_point_calc_mul(@0,@1)";
                {
                    accuracyPoint = dbHQ.ExecuteScalar<decimal>(sqlCalcCardMul, req.Data.lstData[0].vch_memberno, accuracyPoint);
                }

                Logger.XCXLog("第二轮计算出的积分：" + accuracyPoint.ToString());
            }

            return accuracyPoint;
        }

    }

}
