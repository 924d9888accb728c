/*
 * Static shared state for the helper: registration flag, the MassTransit bus and the loaded
 * configuration in ServerConfig. InitConfigValue prepares the config database and, when IsRegist
 * is already set and an auth_code exists, builds a bus whose receive queue is named after that
 * auth_code. StartBus starts the bus and a two-minute timer. Each tick may spawn a worker that,
 * for every active config row, reads pending sold-out warnings from that store's database and
 * POSTs each one encrypted over HTTP. It writes back the flow id when the reply reports ErrorNo 0.
 * StopBus stops the bus and disposes the timer; callers run InitConfigValue, then StartBus, then
 * StopBus.
 */
using Assistant.Model.Common;
using MassTransit;
using System;
using System.Collections.Generic;

using System.Reflection;
using System.Text;
using System.IO;
using System.Data;
using Assistant.ScanOrder.Models;
using Assistant.ScanOrderHelper.BLL;
using Assistant.ScanOrderHelper.Common;
using MassTransit.RabbitMqTransport;
using System.Threading;
using Assistant.ScanOrderHelper;
using Assistant.Kernel;
using Assistant.ScanOrder.BLL;
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.RequestService;
using EVMETOR.Core.Data;

namespace Assistant.ScanOrderHelper
{
    public static class ScanOrderAppContext
    {
        /// <summary>
        /// Checked by Program.Main; when true, startup skips schema creation, config loading and
        /// starting the bus.
        /// </summary>
        public static bool IsInit { get; set; }
        
        /// <summary>
        /// 主要用于判断是否已经连接MQ服务端
        /// </summary>
        public static bool IsRegist { get; set; }
        /// <summary>
        /// 是否是开启状态
        /// </summary>
        public static bool IsActice
        {
            get {
                // A missing configuration counts as inactive; only the exact string "1" is active.
                return ServerConfig.Current.Currentwxsfcfg != null && ServerConfig.Current.Currentwxsfcfg.active == "1";    
            }
        }
        /// <summary>
        /// 总线对象
        /// </summary>
        public static IBusControl Bus { get; set; }

        public static DataTable DtMain { get; set; }

        public static bool O2OStatus { get; set; }
        /// <summary>
        /// 存储本地登录用户名
        /// </summary>
        public static WCTUserModel CurrentUser { get; set; }

        /// <summary>
        /// 初始化ID信息
        /// </summary>
        public static void InitConfigValue() {
            // The config database is created first, because InitDbServer and InitParamter run
            // against it.
            ConfigBll.CreateCfgDb();
            CommFunc.InitDbServer();
            // Failures in InitParamter or bus creation are only logged; the method returns
            // normally with Bus left unchanged, which is null on first use, so StartBus then does
            // nothing.
            try
            {
                CommFunc.InitParamter();//init
                if (IsRegist)
                {
                    try
                    {
                        // A bus is built only when a configuration with a non-empty auth_code is
                        // loaded.
                        if (ServerConfig.Current.Currentwxsfcfg != null && !string.IsNullOrEmpty(ServerConfig.Current.Currentwxsfcfg.auth_code))
                        {
                            Bus = Assistant.ScanOrder.RequestService.BusCreator.CreateBus((cfg, host) =>
                            {
                                // The queue name is the auth_code, so each registered store
                                // listens on its own endpoint; MassTransit creates a
                                // RequestConsumer for each received message.
                                cfg.ReceiveEndpoint(ServerConfig.Current.Currentwxsfcfg.auth_code, e =>
                                {
                                    e.Consumer<RequestService.RequestConsumer>();

                                });
                            });
                            
                            Assistant.ScanOrder.RequestService.LogUtils.Log("初始化MQ成功!auth_code=" + ServerConfig.Current.Currentwxsfcfg.auth_code);
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        Assistant.ScanOrder.RequestService.LogUtils.Log("初始化MQ失败，原因：" + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Assistant.ScanOrder.RequestService.LogUtils.Log(ex.ToString());
            }
        }
        /// <summary>
        /// 判断是否已经配置到服务端
        /// </summary>
        public static bool CheckIsRegist()
        {
            // Looks for wxsfcfg.db beside the executing assembly, the folder Program moves the
            // file into.
            string localProgramPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
            string fileName = Path.Combine(localProgramPath, "wxsfcfg.db");
            if (!File.Exists(fileName))
            {
                return false;
            }
            // Only the first config row is used even if several exist. A missing file or empty
            // table returns false without resetting IsRegist or ServerConfig.
            DataTable dt = ConfigBll.SelectCfg();
            if (dt != null && dt.Rows.Count > 0)
            {
                IList<wxsfcfg> list = ModelConvertHelper<wxsfcfg>.ConvertToModel(dt);
                var m = list[0];
                ServerConfig.Current.Currentwxsfcfg = m;
                IsRegist = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 开启队列监听器
        /// </summary>
        public static bool StartBus()
        {
            // With no bus nothing starts and no timer is created; the method returns true either
            // way.
            if (Bus != null)
            {
                try
                {
                    // If Start throws, the timer line is skipped, so no push runs happen without a
                    // running bus.
                    Bus.Start();

                    // The timer is created once a start. The first tick comes after 200 ms, then
                    // every 120000 ms (two minutes).
                    if (tmrPush == null)
                    {
                        tmrPush = new Timer(new TimerCallback(tmrPush_Tick), "", 200, 1000 * 120);//设置间隔
                    }
                }
                catch (Exception ex)
                {
                    Assistant.ScanOrder.RequestService.LogUtils.Log("初始化MQ失败，原因：" + ex.ToString());
                }
            }
            return true;
        }
        /// <summary>
        /// 断开队列监听器
        /// </summary>
        public static bool StopBus()
        {
            try
            {
                // The timer is disposed only when a bus exists; any exception is swallowed and
                // true is returned.
                if (Bus != null)
                {
                    Bus.Stop();

                    if (tmrPush != null)
                    {
                        tmrPush.Dispose();
                        tmrPush = null;
                    }

                }
            }
            catch (Exception)
            {
            }

            return true;
        }
        /// <summary>
        /// Set to null by StopBus so that a later StartBus creates a fresh timer; the null check
        /// keeps repeated StartBus calls from creating a second one.
        /// </summary>
        public static Timer tmrPush;
        private static void tmrPush_Tick(object sender)
        {
            // A tick is skipped while the flag shows a previous run still working; the flag itself
            // is set inside syncEstimateClear on the new thread.
            if (!_syncEstimateClear)
            {
                ThreadStart starter = new ThreadStart(syncEstimateClear);
                // A new foreground thread is created per run, so an unfinished push can keep the
                // process alive after the form closes.
                Thread worker = new Thread(starter);
                worker.Start();
            }
        }
        private static bool _syncEstimateClear = false;

        private static void syncEstimateClear()
        {
            // The finally block below clears the flag on every exit path, including the early
            // return and caught exceptions.
            _syncEstimateClear = true;
            try
            {
                try
                {
                    GLog.WritePushLog("同步沽清数据到线上，取配置");
                    var dtCfg = ConfigBll.SelectCfg();
                    GLog.WritePushLog("同步沽清数据到线上，取配置结束");
                    // No config rows means nothing to push; the finally still clears the flag.
                    if (dtCfg == null || dtCfg.Rows.Count == 0)
                        return;

                    ScanBarcodeManage scanBarcodeManage = new ScanBarcodeManage();
                    // The push URL is fetched once per run and shared by all store rows.
                    string url = scanBarcodeManage.GetEstimateClearURL();

                    foreach (DataRow dr in dtCfg.Rows)
                    {
                        // Inactive rows are skipped, matching the "1" rule used by IsActice.
                        if (SIString.TryStr(dr["active"]) != "1")//判断是否开启
                        {
                            continue;
                        }
                        string shopId = SIString.TryStr(dr["shop_id"]);
                        string auth_code = SIString.TryStr(dr["auth_code"]);
                        string prodType = SIString.TryStr(dr["evmetor_prod_type"]);
                        string db_pwd = SIString.TryStr(dr["db_pwd"]);
                        try
                        {
                            #region 同门店数据推送
                            // The stored database password is decrypted only when present.
                            if (!string.IsNullOrEmpty(db_pwd))
                            {
                                db_pwd = Assistant.ScanOrder.BLL.AppContext.DESDecrypt(db_pwd);
                            }
                            // Each config row carries its own database fields, so every active
                            // store is read from its own database.
                            string strConn = Assistant.ScanOrder.BLL.BLL.GetConStr(SIString.TryStr(dr["db_ip"]), SIString.TryStr(dr["db_inst"])
                                , SIString.TryStr(dr["db_port"]), SIString.TryStr(dr["db_name"]), SIString.TryStr(dr["db_uid"])
                                , db_pwd, SIString.TryStr(dr["evmetor_prod_type"]));
                            DataTable dt = new DataTable();

                            DbUtility dbUtility = new DbUtility(strConn);
                            try
                            {
                                GLog.WritePushLog("同步沽清数据到线上，取消息");
                                // If the stored procedure fails, that store is logged and skipped
                                // and the loop moves to the next config row.
                                System.Data.Common.DbCommand dbCmd = dbUtility.GetStoredProcCommond("pr_wxsf_dishwarn_get_soh");
                                dt = dbUtility.ExecuteDataTable(dbCmd);
                                GLog.WritePushLog("同步沽清数据到线上，取消息结束");
                            }
                            catch (Exception ex)
                            {
                                GLog.WritePushLog("GetMsg error：shopid" + shopId + "." + ex.Message);
                                continue;
                            }
                            if (dt == null || dt.Rows.Count == 0)
                            {
                                continue;
                            }
                            foreach (DataRow drMq in dt.Rows)
                            {
                                //有些发大量的时间间隔太短服务端受不了，所以来个休眠
                                System.Threading.Thread.Sleep(600);
                                // flow_id identifies the pending row and is the key passed to the
                                // write-back procedure after a successful send.
                                string flow_id = SIString.TryStr(drMq["flowid"]);
                                try
                                {
                                    // Nine fields joined by BLL.sp in fixed order: shopId,
                                    // auth_code, dishno, spec, num_warn, num_sale, warn_begin,
                                    // warn_end, warn_status. With separator s this gives "shop s
                                    // code s dish s spec s warn s sale s begin s end s status",
                                    // with eight separators.
                                    string data = shopId + Assistant.ScanOrder.BLL.BLL.sp + auth_code + Assistant.ScanOrder.BLL.BLL.sp
                                        + SIString.TryStr(drMq["dishno"]) + Assistant.ScanOrder.BLL.BLL.sp
                                        + SIString.TryStr(drMq["spec"]) + Assistant.ScanOrder.BLL.BLL.sp
                                        + SIString.TryDec(drMq["num_warn"]) + Assistant.ScanOrder.BLL.BLL.sp
                                        + SIString.TryDec(drMq["num_sale"]) + Assistant.ScanOrder.BLL.BLL.sp
                                        + SIString.TryStr(drMq["warn_begin"]) + Assistant.ScanOrder.BLL.BLL.sp
                                        + SIString.TryStr(drMq["warn_end"]) + Assistant.ScanOrder.BLL.BLL.sp
                                        + SIString.TryStr(drMq["warn_status"]);
                                    GLog.WritePushLog("同步沽清数据到线上，flow_id：" + flow_id + ">>");
                                    // The whole joined record is encrypted, then the encrypted
                                    // text is UTF-8 encoded as the request body.
                                    data = DESEncrypt.Encrypt(data);
                                    GLog.WritePushLog("同步沽清数据到线上，发送消息开始");
                                    #region 发送消息
                                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
                                    System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                                    request.Method = "POST";
                                    request.ContentType = "application/octet-stream;charset=utf-8";
                                    request.ContentLength = bytes.Length;
                                    // httpTimeout is in seconds: a value of 30 gives 30000 ms for
                                    // both the connect/response and the read/write timeouts.
                                    request.Timeout = 1000 * Assistant.ScanOrder.BLL.BLL.httpTimeout;
                                    request.ReadWriteTimeout = 1000 * Assistant.ScanOrder.BLL.BLL.httpTimeout;
                                    using (System.IO.Stream reqstream = request.GetRequestStream())
                                    {
                                        reqstream.Write(bytes, 0, bytes.Length);
                                    }

                                    // The body is sized from ContentLength, and the loop below
                                    // fills it.
                                    System.Net.HttpWebResponse response = request.GetResponse() as System.Net.HttpWebResponse;
                                    long length = response.ContentLength;
                                    byte[] buffer = new byte[length];//bytes用来存放返回的信息
                                    using (System.IO.Stream resstream = response.GetResponseStream())
                                    {
                                        int readTotal = 0;
                                        while (readTotal < length)
                                        {
                                            // Read may return fewer bytes than requested, so reads
                                            // accumulate at offset readTotal; a zero return ends
                                            // the loop early and leaves the rest of the buffer as
                                            // zero bytes.
                                            int readCount = resstream.Read(buffer, readTotal, (int)length - readTotal);
                                            if (readCount <= 0)
                                                break;
                                            readTotal += readCount;
                                        }
                                    }

                                    string json = System.Text.Encoding.UTF8.GetString(buffer);
                                    GLog.WritePushLog("同步沽清数据到线上，发送消息结束");

                                    ReturnData<string> rd = null;
                                    #region 反序列化成对象
                                    try
                                    {
                                        using (System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(json)))
                                        {
                                            // DataContractJsonSerializer maps the JSON reply onto
                                            // ReturnData<string> through its data members.
                                            var ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(ReturnData<string>));//将反序列化的对象转换成自定义的对象

                                            rd = ser.ReadObject(stream) as Assistant.ScanOrder.Models.ReturnData<string>;
                                        }


                                        //判定
                                        if (rd.ErrorNo != 0)
                                        {
                                            // A non-zero ErrorNo logs the reason and skips the
                                            // write-back, so this flow id is not marked as sent.
                                            GLog.WritePushLog("同步沽清数据到线上，失败:shopid" + shopId + ".flowid:" + flow_id + "." + rd.ErrorInfo);
                                            continue;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any parse failure, including a null result that makes
                                        // the ErrorNo check throw, logs the raw JSON and skips the
                                        // write-back.
                                        GLog.WritePushLog("转换JSON时失败：" + ex.Message + ".json:" + json);
                                        continue;
                                    }
                                    #endregion
                                    #endregion
                                    // Reached only with ErrorNo 0, since other values already
                                    // continued; the write-back happens only after a confirmed
                                    // success.
                                    if (rd.ErrorNo == 0)
                                    {
                                        GLog.WritePushLog("同步沽清数据到线上，判定成功，准备回写发送标识.flow_id:" + flow_id);
                                        if (!string.IsNullOrEmpty(rd.ErrorInfo))
                                        {
                                            GLog.WritePushLog(rd.ErrorInfo);
                                        }

                                        //回写发送
                                        var dbcmd = dbUtility.GetStoredProcCommond("pr_wxsf_dishwarn_writeback_soh");
                                        // The flow id is passed as a string parameter to the
                                        // write-back procedure.
                                        dbUtility.AddInParameter(dbcmd, "@int_flowid", DbType.String, flow_id);
                                        dbUtility.ExecuteNonQuery(dbcmd);
                                        GLog.WritePushLog("同步沽清数据到线上，判定成功，回写发送标识END.flow_id:" + flow_id);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // Network errors, including the WebException that GetResponse
                                    // throws for an error HTTP status, affect only this message;
                                    // the loop continues with the next pending row.
                                    GLog.WritePushLog("push msg error:shopid:" + shopId + ".flowid:" + flow_id + "." + ex.Message);
                                }
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Failures decrypting the password or building the connection skip
                            // only this store.
                            GLog.WritePushLog("push exPu:shopid:" + shopId + ":" + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures reading the config rows or the push URL end the whole run.
                    GLog.WritePushLog("push ex:" + ex.Message);
                }
            }
            finally
            {
                // Clearing the flag lets the next timer tick start a new run.
                _syncEstimateClear = false;
            }
        }
    }
}
