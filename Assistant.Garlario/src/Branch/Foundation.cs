/*
 * Starts and stops the branch's socket link to the cloud. Start stores the configuration, then on
 * a background task asks the HTTP API for the socket host and port. It builds a
 * ClientSocketManager that serves incoming calls through ClientServiceContainer.Instance, hooks
 * its events, sets SocketStatus and connects. SocketStatus gates GetServiceResult, while
 * SocketOnline reflects the manager's own state. The two event handlers forward changes to
 * SocketHandle, which a window sets to show the link state. Stop unhooks and disposes the manager.
 */
using Assistant.Kernel;
using Assistant.Garlario.Core;
using Newtonsoft.Json.Linq;
using JALVINO.Client;
using JalviNo.Kernel;
using System;
using System.Threading.Tasks;


namespace Assistant.Garlario.Branch
{
    /// <summary>
    /// 分店基础平台
    /// </summary>
    internal static class Foundation
    {

        #region 字段

        /// <summary>
        /// Socket管理器
        /// </summary>
        private static ClientSocketManager socketMgr;

        private static Action ak;

        #endregion

        #region 对象属性

        /// <summary>
        /// 配置
        /// </summary>
        internal static StartConfiguration Conf { get; set; }

        /// <summary>
        /// Socket状态变化回调
        /// </summary>
        public static Action<bool,string> SocketHandle { get; set; }

        /// <summary>
        /// Socket状态
        /// </summary>
        public static bool SocketStatus { get; set; } = false;

        /// <summary>
        /// Socket连接在线
        /// </summary>
        public static bool SocketOnline => socketMgr != null && socketMgr.Online;

        #endregion

        #region 业务方法

        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="conf"></param>
        public static void Start(StartConfiguration conf)
        {
            Conf = conf;
            // Start returns at once and the lookup and connection run on a task, so SocketStatus
            // stays false until the task reaches the line that sets it.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var uri = StartConfiguration.Uri;
                    var appServiceUrl = ServerConfig.Current.ApiUrl;
                    // A non-empty configured ApiUrl overrides StartConfiguration.Uri.
                    if (appServiceUrl != null && !string.IsNullOrEmpty(appServiceUrl))
                    {
                        uri = appServiceUrl;
                    }
                    // Ensures the base ends in "/" before the relative API path is added to it.
                    if (!uri.EndsWith("/"))
                    {
                        uri = uri + "/";
                    }
                    HttpUtility utility = new HttpUtility(uri, 600);
                    var result = utility.Get<JalviNo.ProxyMiddleWare.Model.APIResult>(@"api/communite/socket");
                    // A null or failed result leaves socketMgr unset and SocketStatus false, and
                    // nothing is logged.
                    if (result != null && result.State)
                    {
                        var jObj = JObject.FromObject(result.Data);
                        var ip = jObj.GetValue("ip").ToObject<string>();
                        var port = jObj.GetValue("port").ToObject<int>();
                        // The client id is the shop id and branch number joined by an underscore,
                        // e.g. shop "S1" and branch "02" give "S1_02".
                        var clientId = string.Format("{0}_{1}", Conf.ShopId, Conf.BranchNo);
                        socketMgr = new ClientSocketManager(ip, port, clientId, ClientServiceContainer.Instance);
                        // Handlers are attached before Connect, so the first state change already
                        // reaches SocketHandle.
                        socketMgr.OnlineStateChanged += SocketMgr_OnlineStateChanged; //在线状态变更回调
                        socketMgr.ClientBanned += SocketMgr_ClientBanned;//被踢回调
                        // The dish-warning upload runs on its own task and does not wait for the
                        // connection.
                        Task.Factory.StartNew(()=> { UploadAllDishWarn(); });
                        // SocketStatus is set before Connect, so GetServiceResult accepts calls
                        // while the link is still connecting.
                        SocketStatus = true;
                        socketMgr.Connect(); 
                    }
                }
                catch(Exception ex)
                {
                    // A failure in the lookup, parsing or connecting clears SocketStatus and is
                    // only logged; the caller of Start is not told.
                    SocketStatus = false;
                    LoggerXCX.Info("Socket连接异常：" + ex.ToString());
                }
                
            });
        }

        private static void UploadAllDishWarn()
        {
            BranchRabbitMqManage.UploadAllDishWarn();
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        public static void Stop()
        {
            // Stop does nothing when no manager exists, i.e. before Start has built one or on a
            // second call.
            if (socketMgr == null) return;
            SocketStatus = false;
            socketMgr.OnlineStateChanged -= SocketMgr_OnlineStateChanged;
            socketMgr.ClientBanned -= SocketMgr_ClientBanned;
            socketMgr.Dispose();
            // Clearing the field makes SocketOnline false and lets a later Start build a fresh
            // manager.
            socketMgr = null;
        }

        /// <summary>
        /// 被挤下线回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void SocketMgr_ClientBanned(object sender, EventArgs e)
        {
            // A ban is reported as offline with its own message; when no window has set
            // SocketHandle the event is dropped.
            if (SocketHandle != null)
            { SocketHandle(false, "被踢下线"); }
        }

        /// <summary>
        /// 在线状态变化回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void SocketMgr_OnlineStateChanged(object sender, OnlineStateChangeEventArgs e)
        {
            // Both outcomes go through SocketHandle, and with no subscriber the change is lost.
            if (!e.Online)
            {
                if (SocketHandle != null)
                { SocketHandle(false, "不在线"); }
            }
            else
            {
                if (SocketHandle != null)
                { SocketHandle(true, "在线"); }
            }
        }
        #endregion

    }
}
