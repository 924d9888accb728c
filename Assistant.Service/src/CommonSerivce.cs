/*
 * Shared SQL Server routines for the takeout service: finding which meal period a time falls in,
 * checking an operator's permission row, auto-accepting a takeout order, and storing a takeout
 * invoice. The first two query through one static helper, while the order and invoice routines
 * work on the helper the caller passes in. Auto-acceptance runs a stored procedure inside a
 * PetaPoco transaction and reads its first result row to choose commit or rollback. For MT, ELM
 * and BD orders it posts a receive-order message to a middleware URL before committing. Invoice
 * saving first maps the online branch number to a local one and writes nothing when no mapping
 * exists.
 */
using Assistant.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Reflection;
using EVMETOR.Core;
using EVMETOR.Core.Data;
using System.Data.Common;
using System.Data;
using Assistant.Kernel;
using PetaPoco;

namespace Assistant.Service
{
    public static class CommonSerivce
    {
        /// <summary>
        /// Created once on first use of the class, from the connection string at that moment, and
        /// shared by DetermineBusyType and CheckUserRight.
        /// </summary>
        public static MsSqlHelper _dbHelper = new MsSqlHelper(SqlEnvironment.ConnectionString);

        /// <summary>
        /// 判断当前餐段
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string DetermineBusyType(DateTime? date = null)
        {
            // Each row's period starts at its dt_begin and ends at the next row's dt_begin, in
            // start-time order. The last row wraps round to the first row's start.
            IList<selrofen_bt_bustype> list = _dbHelper.ExecuteQueryAsList<selrofen_bt_bustype>("select * from selrofen_bt_bustype", CommandType.Text);
            //如果没有设置餐段 ，默认返回空
            if (list == null || list.Count == 0) { return ""; }
            // Ordering uses only the time of day; e.g. rows at 17:00, 06:00 and 11:00 become
            // 06:00, 11:00, 17:00, giving periods 06:00–11:00, 11:00–17:00 and 17:00–05:59:59.
            list = list.OrderBy(x => x.dt_begin.TryConvert<DateTime>().TimeOfDay).ToList();
            int i = 0;
            string postType = string.Empty;
            foreach (var item in list)
            {
                // Index i tracks the position of item so the following row can be found; the last
                // row pairs with the first.
                var nextItem = (i == list.Count - 1) ? list[0] : list[i + 1];
                DateTime beginTime = item.dt_begin.TryConvert<DateTime>();
                DateTime endtime = nextItem.dt_begin.TryConvert<DateTime>();
                // Only the final, wrapping period has its end moved back one second, so it stops
                // just before the first period begins.
                if (i == list.Count - 1)
                    endtime = endtime.AddSeconds(-1);
                // The default is filled in on the first pass and then reused, so every period is
                // tested against the same instant.
                if (!date.HasValue)
                    date = DateTime.Now;
                if (date.Value.IsBetweenTime(beginTime, endtime))
                {
                    postType = item.ch_bustype;
                    break;
                }
                i++;
            }
            // Empty when no period matched the time.
            return postType;
        }

        /// <summary>
        /// 检查员工权限
        /// </summary>
        /// <param name="OperId"></param>
        /// <param name="menuId"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool CheckUserRight(string OperId, string menuId, string flag)
        {
            int count = 0;
            string sql = "select count(*) from selrofen_sys_oper_purview where vch_operID=@OperId and ch_purviewno=@MenuId AND ch_detailflag = @Flag";
            // Null arguments are sent as empty strings, so they match only rows holding empty
            // values; the result is true when at least one permission row matches all three
            // columns.
            DbParameter[] parameters = new DbParameter[]
            {
                new SqlParameter("@OperId", OperId ?? string.Empty),
                new SqlParameter("@MenuId", menuId ?? string.Empty),
                new SqlParameter("@Flag", flag ?? string.Empty)
            };
            count = Convert.ToInt32(_dbHelper.ExecuteQueryAsSingle(sql, CommandType.Text, parameters));
            return count > 0;
        }

        /// <summary>
        /// 外卖订单自动接单
        /// </summary>
        /// <param name="orderId">美团或者饿百的订单编号</param>
        /// <param name="onlineBrandNo">线上(美团或者饿百)对应的分店编号</param>
        /// <param name="businessType">业务类型</param>
        /// <param name="_dataHelper">本地线下数据库helper对象</param>
        /// <param name="bdsource">百度的外卖业务类型 ，外卖(1)、闪惠(2)</param>
        /// <returns></returns>
        public static bool ZiDongReciveOrder(string orderId, string onlineBrandNo, string businessType, IDatabaseHelper _dataHelper, string bdsource)
        {
            #region 自动接单
            // The stored-procedure work below shares this transaction; the exits below complete or
            // abort it explicitly, and an exception aborts it and falls through to the final
            // return false.
            using (Database db = new Database(_dataHelper.ConnectionString))
            {
                db.BeginTransaction();
                try
                {
                    // The middleware address depends only on the
                    // GlobalEnvironment.Current.IsWMTest flag.
                    string URL = string.Empty;
                    //是否为外围测试
                    if (!GlobalEnvironment.Current.IsWMTest)
                    {
                        //正式环境
                        URL = "http://oms.middleware.example:8080/MiddleWareService/OrderOper";
                    }
                    else
                    {
                        //外围测试环境
                        URL = "http://203.0.113.10:8080/MiddleWareService/OrderOper";
                    }
                    //判断是否存在pr_wxsf_takeout_dish_write_last过程, 见12531
                    var isProcExist = _dataHelper.ExecuteQueryAsSingle("SELECT 1 FROM sysobjects WHERE name = 'pr_wxsf_takeout_dish_write_last'", CommandType.Text, null);
                    // A null result is taken to mean the procedure is not installed, which aborts
                    // the transaction and returns false.
                    if (isProcExist != null)
                    {
                        WaiMaiLog.WriteLog("判断过程是否存在pr_wxsf_takeout_dish_write_last：" + isProcExist.ToString(), "Comon");
                        if (!string.IsNullOrEmpty(isProcExist.ToString()))
                        {
                            DbParameter[] parameters1 = new DbParameter[]
                            {
                                //参数
                                new SqlParameter("@orderno ",orderId),
                                new SqlParameter("@result","") {Direction = ParameterDirection.Output},
                                new SqlParameter("@is_upstate","") {Direction = ParameterDirection.Output}
                            };
                            WaiMaiLog.WriteLog("开始自动接单：" + orderId, "Comon");
                            // The outcome is read from the first row of the returned table, not
                            // from the output parameters; column 0 says whether sales quantities
                            // changed and column 1 whether the order should be marked accepted.
                            var dt = db.FillDataTable("exec pr_wxsf_takeout_dish_write_last @0,@1,@2 ", parameters1);
                            // No rows leaves nothing to decide on, so the work is rolled back.
                            if (dt == null || dt.Rows.Count == 0)
                            {
                                WaiMaiLog.WriteLog("没有返回，直接回滚：" + orderId, "Comon");
                                db.AbortTransaction();
                                return false;
                            }
                            //卖量改变返回为Y表示订单处理成功，返回为N表示已经处理过
                            var isUpdateOut = dt.Rows[0][0].ToString();
                            //是否需要将订单状态更新为已接单，其中Y是需要，N是不需要
                            var resultOut = dt.Rows[0][1].ToString();
                            WaiMaiLog.WriteLog("自动接单调用过程pr_wxsf_takeout_dish_write_last：" + isUpdateOut + "," + resultOut, "Comon");
                            // Checked first and case-insensitively: N in column 0 means the order
                            // was already handled and rolls back whatever column 1 holds.
                            if (isUpdateOut.ToUpper() == "N")
                            {
                                WaiMaiLog.WriteLog("resultOut返回为N，直接回滚：" + orderId, "Comon");
                                //回滚
                                db.AbortTransaction();
                                return false; 
                            }
                            // Y in column 1 commits whenever column 0 was not N, including values
                            // other than Y.
                            if (!string.IsNullOrEmpty(resultOut) && resultOut.ToUpper().Equals("Y"))
                            {
                                // Other business types skip the remote call but still commit.
                                if (businessType == "MT" || businessType == "ELM" || businessType == "BD")
                                {
                                    // The HTTP reply is only logged, so the transaction commits
                                    // whatever it says, while an exception from the call lands in
                                    // the catch and rolls back.
                                    var orderModel = new { orderId, onlineBrandNo, businessType, remark = "商户自动接单", operType = "ReceiveOrder", retryCount = 0, bdsource };
                                    string result = RemotingWebHelper.InovkeQuery(orderModel.ToJson(), URL, "POST");
                                    WaiMaiLog.WriteLog("接单接口返回：" + result, "Comon");
                                }
                                WaiMaiLog.WriteLog("订单处理提交：" + orderId, "Comon");
                                db.CompleteTransaction();
                                return true;
                            }
                            // From here on column 1 is not Y.
                            WaiMaiLog.WriteLog("自动接单调用过程(table)pr_wxsf_takeout_dish_write_last：" + Newtonsoft.Json.JsonConvert.SerializeObject(dt), "Comon");
                            if (isUpdateOut.ToUpper() == "Y")
                            {
                                if (SqlEnvironment.BranchType == "2" && !string.IsNullOrEmpty(resultOut) && resultOut.ToUpper().Equals("Y"))
                                {
                                    WaiMaiLog.WriteLog("连锁模式开始更新线上：" + orderId, "Comon");
                                    if (businessType == "MT" || businessType == "ELM" || businessType == "BD")
                                    {
                                        var orderModel = new { orderId, onlineBrandNo, businessType, remark = "商户自动接单", operType = "ReceiveOrder", retryCount = 0, bdsource };
                                        string result = RemotingWebHelper.InovkeQuery(orderModel.ToJson(), URL, "POST");
                                        WaiMaiLog.WriteLog("连锁分店接单接口返回：" + result, "Comon");
                                    }
                                    WaiMaiLog.WriteLog("连锁模式数据提交：" + orderId, "Comon");
                                    db.CompleteTransaction();
                                    return true;
                                }
                                else
                                {
                                    WaiMaiLog.WriteLog("非连锁模式直接回滚：" + orderId, "Comon");
                                    //回滚
                                    db.AbortTransaction();
                                    return false;
                                }
                            }
                            else
                            {
                                // Reached when column 0 is neither Y nor N (empty, for example),
                                // since N already returned earlier.
                                WaiMaiLog.WriteLog("isUpdateOut/resultOut返回为N，直接回滚：" + orderId, "Comon");
                                //回滚
                                db.AbortTransaction();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        WaiMaiLog.WriteLog("未找到存储过程pr_wxsf_takeout_dish_write_last：" + orderId, "Comon");
                        db.AbortTransaction();
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged with the order number and swallowed; the method then
                    // returns false from its final statement.
                    WaiMaiLog.WriteLog("报错回滚：" + orderId + "\r\n" + ex.ToString(), "Comon");
                    db.AbortTransaction();
                }
            }
            #endregion
            return false;

        }

        /// <summary>
        /// 插入外卖发票信息表
        /// </summary>
        /// <param name="model">发票信息</param>
        /// <returns></returns>
        public static void SaveTakeAwayInvoice(TakeAwayInvoiceModel model, IDatabaseHelper databaseHelper)
        {
            try
            {
                string localBranchNo = string.Empty;
                //查询映射关系
                DbParameter[] relationParas = new DbParameter[]
                {
                    new SqlParameter("@OnlineBranchNo", Convert.ToString((object)model.LocalBranchNo)),
                    new SqlParameter("@BusinessType", Convert.ToString((object)model.BusinessType))
                };
                // On entry model.LocalBranchNo holds the platform's branch number; the three
                // relation tables are combined and filtered by that number and BusinessType (MT,
                // ELM or BD) to find the local branch.
                object o = databaseHelper.ExecuteQueryAsSingle(@"select branchno From (
                                                                                     select branchno,online_branchno, 'MT' as bunessType From dbo.selrofen_bt_branch_online_relation
                                                                                     union all
                                                                                     select branchno,elm_branchno as online_branchno,'ELM' as bunessType From dbo.selrofen_bt_branch_elm_relation
                                                                                     union all
                                                                                     select branchno,online_branchno as online_branchno,'BD' as bunessType From dbo.selrofen_bt_branch_bd_relation
                                                                                     )T where online_branchno=@OnlineBranchNo and bunessType=@BusinessType", CommandType.Text, relationParas);
                if (o != null)
                {
                    localBranchNo = o.ToString();
                }
                // Without a mapping the invoice is logged and skipped, not stored.
                if (string.IsNullOrEmpty(localBranchNo))
                {
                    WaiMaiLog.WriteLog("插入发票信息无效，没有找到线下对应的绑定门店：" + model.ToJson(), "Comon");
                    return;
                }
                // The model is changed in place, so the caller sees the local branch number
                // afterwards.
                model.LocalBranchNo = localBranchNo;

                var paras = new List<DbParameter>();
                Type typeSource = model.GetType();
                var props = typeSource.GetProperties();
                // Every public property becomes a parameter named after it, with null sent as
                // DBNull; the SQL below refers to OrderId, LocalBranchNo, BusinessType,
                // InvoiceType, InvoiceTitle, InvoiceEin and Is_MakeInvoice, so the model must
                // supply those names.
                foreach (PropertyInfo pi in props)
                {
                    var k1 = pi.GetValue(model, null);
                    paras.Add(new SqlParameter("@" + pi.Name, k1 ?? DBNull.Value));
                }
                // Inserts only when no row exists yet for the same order, branch and business
                // type, so a repeated call leaves the first invoice unchanged.
                string oderSql = string.Format(@"if not EXISTS(select 1 From cyhq_u_tmp_takeaway_invoice where orderId=@OrderId and ch_brahcnno=@LocalBranchNo and businessType=@BusinessType)
                                             begin
                                             insert into cyhq_u_tmp_takeaway_invoice(orderId,ch_brahcnno,businessType,invoiceType,invoiceTitle,invoiceEin,is_makeInvoice,dt_operdate) values(@OrderId,@LocalBranchNo,@BusinessType,@InvoiceType,@InvoiceTitle,@InvoiceEin,@Is_MakeInvoice,Getdate())
                                             end");
                databaseHelper.ExecuteNonQuery(oderSql, CommandType.Text, paras.ToArray());
            }
            catch (Exception ex) { WaiMaiLog.RecordException(ex, "Comon", ""); }
        }
    }
}
