/*
 * Checks whether this branch is registered by reading the xcx_mq_helper table, and from it builds
 * the shared static CurrentConfig and XCXAppContext.CurrentUser. It then starts or stops the
 * Foundation service with that configuration. CheckHqRegist must succeed before StartSocket or
 * StartMqService, because starting throws while CurrentConfig is null. The upload methods also
 * read CurrentConfig.ShopId. UploadAllDishWarn posts a full snapshot of sold-out dish warnings,
 * and UploadIncrementWarn posts only rows changed since the stored "WarnDate" key. Upload errors
 * are logged and swallowed, while registration errors are logged and rethrown.
 */
using Assistant.Kernel;
using Assistant.Model.Common;
using Assistant.Garlario.Core;
using Newtonsoft.Json.Linq;
using PetaPoco;
using JalviNo.Kernel;
using JalviNo.ProxyMiddleWare.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Assistant.Garlario.Branch
{
    /// <summary>
    /// 总部应用层代理
    /// </summary>
    public static class BranchRabbitMqManage
    {
        /// <summary>
        ///  注册信息/分店启动配置
        /// </summary>
        public static StartConfiguration CurrentConfig { get; set; }


        /// <summary>
        /// 检测注册情况
        /// </summary>
        /// <returns></returns>
        public static bool CheckHqRegist()
        {
            bool registed = false;
            try
            {
              var connection = "";
                // BranchType "2" with Focus other than "0" reads the headquarters database.
                // BranchType "0", or "2" with Focus "0", reads the local connection string.
                if (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus != "0") { connection = CommDbCreater.GetHqConnection(); }
                else if (SqlEnvironment.BranchType == "0" || SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0") { connection = SqlEnvironment.ConnectionString; }

                SqlDbHelper helper = new SqlDbHelper(connection);

                // Looks in sysobjects for a user table (type 'U') named xcx_mq_helper. A null
                // result means the table does not exist.
                object o = helper.ExecuteQueryAsSingle(
              @"SELECT 1
    FROM sysobjects
    WHERE id = OBJECT_ID('xcx_mq_helper')
          AND type = 'U'", CommandType.Text);
                // This throw is caught below and rethrown with the check prefix added to its
                // message.
                if (o == null) { throw new Exception("请先运行总部助手进行注册！"); }

                DataTable dataTable = helper.ExecuteQueryAsDataTable("select * from xcx_mq_helper", CommandType.Text);
                // If the table exists but has no rows, the method returns false and leaves any
                // earlier CurrentConfig as it was.
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    return false;
                }
                CurrentConfig = new StartConfiguration();
                CurrentConfig.BranchNo = SqlEnvironment.BranchNo;
                // Only the first row is read. The PhoneNo, ShopId and PassWord columns must exist,
                // or indexing throws.
                CurrentConfig.Mobile = dataTable.Rows[0]["PhoneNo"].ToString();
                CurrentConfig.Port = "12374";
                CurrentConfig.ShopId = dataTable.Rows[0]["ShopId"].ToString();
                // The registered phone number doubles as the user name of the global current user.
                XCXAppContext.CurrentUser = new WCTUserModel { User = CurrentConfig.Mobile, UserType = "XCX", UserPwd = dataTable.Rows[0]["PassWord"].ToString() };

                registed = true;
            }
            catch (Exception ex)
            {
                LoggerXCX.Error("检测注册情况异常：" + ex.ToString());
                // The rethrown exception carries only the message text. The full trace goes only
                // to the log.
                throw new Exception("检测注册情况异常：" + ex.Message.ToString());
            }
            return registed;
        }
        /// <summary>
        /// 启动Socket
        /// </summary>
        /// <returns></returns>
        public static bool StartMqService()
        {
            // This always returns true. Failure shows up only as an exception from StartSocket.
            StartSocket();
            return true;
        }

        /// <summary>
        /// 停止Socket
        /// </summary>
        /// <returns></returns>
        public static bool StopMqService()
        {
            StopSocket();
            return true;
        }



        /// <summary>
        /// 启动Socket
        /// </summary>
        /// <returns></returns>
        public static bool StartSocket()
        {
            // CurrentConfig is set only by a successful CheckHqRegist, so that call must come
            // first.
            if (CurrentConfig == null) { throw new Exception("未初始化注册信息，启动失败"); }
      
            Foundation.Start(CurrentConfig);
            return true;
        }

        /// <summary>
        /// 停止Socket
        /// </summary>
        /// <returns></returns>
        public static bool StopSocket()
        {
            // Stopping before registration does nothing and still reports success.
            if (CurrentConfig == null) { return true; }
            Foundation.Stop();
            return true;
        }
        /// <summary>
        /// 上传所有估清数据
        /// </summary>
        public static void UploadAllDishWarn()
        {
            try
            {
                var url = "http://api.example/api/dishes/UploadDishWarn";
                var apiurl = ServerConfig.Current.ApiUrl;
                if (!string.IsNullOrEmpty(apiurl))
                {
                    if (!apiurl.EndsWith("/"))
                    {
                        apiurl += "/";
                    }
                    url = apiurl + "api/dishes/UploadDishWarn";
                }

                PetaPoco.Database database = new PetaPoco.Database(SqlEnvironment.ConnectionString);
                // For each dish number and spec, the subquery picks the highest int_flowID among
                // warnings whose window contains the current time. The outer filter keeps only
                // state '1' rows whose remaining count is zero or less. For example, num_warn 5
                // and num_sale 5 gives 0, so the row is sent with state 1.
                var sql = @"SELECT  @0 as branch_no,
       @1 as shopid ,
       ch_dishno as dishno,
       vch_spec as spec,
       dt_operdate as warn_begin,
       dt_end as warn_end,
       1 as state
FROM selrofen_u_dish_warn
WHERE (
          (
              (
                   ch_state = '1'
                      AND (num_warn - num_sale) <= 0
                  )
          )
      )
      AND int_flowID IN (
                            SELECT int_flowid = MAX(int_flowID)
                            FROM selrofen_u_dish_warn
                            WHERE dt_operdate < GETDATE()
                                  AND dt_end >= GETDATE()
                            GROUP BY ch_dishno,
                                     vch_spec
                        );";
                var dataList = database.Query<DishWarnModel>(sql, SqlEnvironment.BranchNo, CurrentConfig.ShopId);
                // With nothing sold out, a single row carrying only branch, shop and state "0" is
                // posted, so the request is still sent.
                if(dataList == null||dataList.Count() == 0)
                {
                    dataList = new List<DishWarnModel>() {
                        new DishWarnModel() {
                              branch_no=SqlEnvironment.BranchNo,
                              shopid = CurrentConfig.ShopId,
                              state ="0",
                                                    }
                                                };
                }
                var postData = dataList.ToJson();
                LoggerXCX.Info("上传估清数据地址:" + url);
                LoggerXCX.Info("上传估清数据:" + postData);
                var s = RemotingWebHelper.InovkeQueryTypeJson(dataList.ToJson(), url, "POST");
                LoggerXCX.Info("上传估清接口返回：" + s.ToString());
                // WarnDate advances only after the post returns without throwing. This sets the
                // baseline that UploadIncrementWarn reads.
                UpdateWarnDate();
            }
            catch (Exception ex)
            {
                LoggerXCX.Error("上传估清数据失败:" + ex.ToString());
            }

        }
        /// <summary>
        /// 更新上次上传时间
        /// </summary>
        public static void UpdateWarnDate()
        {
            // The value is local time in "yyyy-MM-dd HH:mm:ss" format and is later passed back as
            // a SQL parameter for dt_up.
            DbValueHelper.SetKeyValue("WarnDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "");
        }
        /// <summary>
        /// 上传增量数据
        /// </summary>
        public static void UploadIncrementWarn()
        {
            try
            {
                var url = "http://api.example/api/dishes/UpdateDishWarn";
                var apiurl = ServerConfig.Current.ApiUrl;
                if (!string.IsNullOrEmpty(apiurl))
                {
                    if (!apiurl.EndsWith("/"))
                    {
                        apiurl += "/";
                    }
                    url = apiurl + "api/dishes/UpdateDishWarn";
                }
                var database = new PetaPoco.Database(SqlEnvironment.ConnectionString);
                // If no upload time is stored, the window falls back to the last 24 hours.
                var warn_date = DbValueHelper.GetkeyValue("WarnDate", "");
                if(string.IsNullOrEmpty(warn_date))
                {
                    warn_date = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
                }
                // Here state is computed for each row instead of filtering on it. Dishes changed
                // since the last upload (dt_up >= @2) are sent with 1 when sold out and 0
                // otherwise. It uses the same latest-flow subquery as the full upload.
                var sql = @"SELECT  @0 as branch_no,
       @1 as shopid ,
        CASE
           WHEN (num_warn - num_sale) <= 0  AND  ch_state = '1'  THEN
               1
           ELSE
               0
       END AS state ,
	   ch_dishno as dishno,
       vch_spec as spec,
       dt_operdate as warn_begin,
       dt_end as warn_end
FROM selrofen_u_dish_warn
WHERE dt_up >= @2
      AND int_flowID IN (
                            SELECT int_flowid = MAX(int_flowID)
                            FROM selrofen_u_dish_warn
                            WHERE dt_operdate < GETDATE()
                                  AND dt_end >= GETDATE()
                            GROUP BY ch_dishno,
                                     vch_spec
                        );";
                var dataList = database.Query<DishWarnModel>(sql, SqlEnvironment.BranchNo, CurrentConfig.ShopId, warn_date);
                // An empty result is posted as is, with no placeholder row, unlike the full
                // upload.
                var postData = dataList.ToJson();
                LoggerXCX.Info("上传增量估清数据地址:" + url);
                LoggerXCX.Info("上传增量估清数据:" + postData);
                var s = RemotingWebHelper.InovkeQueryTypeJson(postData, url, "POST");
                LoggerXCX.Info("上传增量估清接口返回：" + s.ToString());
                UpdateWarnDate();
            }
            catch (Exception ex)
            {
                // Errors here are logged at Info level. Because UpdateWarnDate was skipped, the
                // next run re-sends the same time range.
                LoggerXCX.Info("上传增量估清接口失败：" + ex.ToString());
            }
            
        }
    }
}
