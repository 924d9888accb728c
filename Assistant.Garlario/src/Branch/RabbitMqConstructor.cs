/*
 * Starts and stops the RabbitMQ endpoint on which this branch receives messages. Initialize
 * registers ProxyOrderService as the IProxyOrderService singleton, then fetches the broker host,
 * virtual host, credentials and queue name over HTTP for the configured mobile number. Those
 * values land in static fields that ConfigRabbitMqBusFactoryConfigurator reads while MassTransit
 * builds the bus, so the fetch must finish before the bus is created. Messages on the queue go to
 * RabbitMqResponseConsume. Bus setup errors are logged and shown in a message box instead of
 * reaching the caller of Initialize.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Assistant.Kernel;
using Assistant.Kernel.Model;
using MassTransit;
using MassTransit.RabbitMqTransport;
using Newtonsoft.Json.Linq;
using JALVINO.BCF;
using JalviNo.Kernel;
using JalviNo.ClientService.Commons;
using JalviNo.ProxyMiddleWare.Interfaces;
using Assistant.Garlario.Core;

namespace Assistant.Garlario.Branch
{
    /// <summary>  
    /// MQ配置管理类   
    /// </summary>  
    internal static class RabbitMqConstructor
    {
        private static StartConfiguration config = null;
        /// <summary>
        /// Null until the bus has started and reset to null if starting fails, in which case
        /// StopRabbitMqBus does nothing.
        /// </summary>
        private static IBusControl busControl = null;
        /// <summary>
        /// Set by RegistRabbitMqBus from the configuration response and read later by
        /// ConfigRabbitMqBusFactoryConfigurator; they stay empty strings until then.
        /// </summary>
        private static string addresshost = string.Empty;
        private static string virtualhost = string.Empty;
        private static string uid = string.Empty;
        private static string upwd = string.Empty;
        private static string channelId = string.Empty;

        public static void Initialize(StartConfiguration startConfig)
        {
            config = startConfig;
            // A null configuration stops startup after a message box, before any registration or
            // bus setup.
            if (config == null)
            {
                MessageBox.Show("身份配置信息不正确", "Contoso软件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // config.Port is handed to the container under the key "port"; any registration
                // exception is ignored and startup goes on.
                WindsorObjectContainer.RegistSingleton<IProxyOrderService, ProxyOrderService>(
                    new Dictionary<string, object>()
                    { 
                        { "port", config.Port }
                    });

            }
            catch
            {
            }
            JalviNo.Kernel.GlobalEnvironment.ServerRuntimePath = AppDomain.CurrentDomain.BaseDirectory;
            RegistRabbitMqBus(config.Mobile, config.ShopId, config.BranchNo);
        }

        /// <summary>
        /// 初始化MQ相关的注册信息
        /// </summary>
        private static void RegistRabbitMqBus(string mobile, string shopid, string branchno)
        {
            // A configured ApiUrl replaces the built-in base address, with a trailing slash added
            // if missing, so a base ending in "x" becomes "x/api/Communite/Config/" before the
            // mobile number is appended.
            var url = "https://wxapp.contoso.example/api/Communite/Config/";
            var apiUrl = ServerConfig.Current.ApiUrl;
            if (!string.IsNullOrEmpty(apiUrl))
            {
                if (!apiUrl.EndsWith("/"))
                {
                    apiUrl += "/";
                }
                url = apiUrl + "api/Communite/Config/";
            }
            var controllerName = url + mobile;
            // Shop and branch numbers travel as request headers, and the call blocks on Result for
            // up to 180 seconds.
            var client = new System.Net.Http.HttpClient() { Timeout= TimeSpan.FromSeconds(180) };
            client.DefaultRequestHeaders.Add("evmetor_mno", shopid);
            client.DefaultRequestHeaders.Add("evmetor_sno", branchno);
            try
            {
                var responseResult = client.GetAsync(controllerName).Result;
                LoggerXCX.Info("responseResult：" + responseResult.StatusCode);
                // A status other than OK is only logged: no bus is created and no message box
                // appears.
                if (responseResult.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var result = responseResult.Content.ReadAsStringAsync().Result;
                    JObject jsonJObject = JObject.Parse(result);
                    // The response must carry State, Msg and Data. State false shows a failure
                    // box, and the raw body is logged only in debug mode.
                    bool State = jsonJObject.GetValue("State").ToObject<bool>();
                    if (!State)
                    {
                        if (Assistant.Kernel.GlobalEnvironment.Current.Debug)
                        {
                            LoggerXCX.Info(result);
                        }
                        MessageBox.Show("获取小程序配置信息失败,请检查网络是否正常", "Contoso软件", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                        return;
                    }
                    var msg = jsonJObject.GetValue("Msg").ToObject<string>();
                    var data = jsonJObject.GetValue("Data").ToObject<JToken>();
                    if (data != null)
                    {
                        virtualhost = data.Value<string>("VirualtHost");
                        addresshost = data.Value<string>("RabbitMqAddress");
                        uid = data.Value<string>("RabbitId");
                        upwd = data.Value<string>("RabbitPwd");
                        channelId = data.Value<string>("QueueId"); //queueId
                        LoggerXCX.Info("channelId：" + channelId);
                        // An empty queue id aborts before any bus is built; the outer catch shows
                        // the generic network message for it.
                        if (channelId.IsNullOrEmpty())
                        {
                            throw new Exception("小程序获取Rabbit通信通道失败");

                        }
                        #region RabbitMQ
                        try
                        {
                            LoggerXCX.Info("开始启动...");
                            // CreateUsingRabbitMq calls ConfigRabbitMqBusFactoryConfigurator,
                            // which reads the fields just set. After a successful start, the full
                            // dish list upload runs on a background task.
                            busControl = Bus.Factory.CreateUsingRabbitMq(ConfigRabbitMqBusFactoryConfigurator);
                            // Start the service
                            busControl.Start();
                            LoggerXCX.Info("小程序接受订单服务已成功开启...");
                            Task.Factory.StartNew(() => UploadAllDishWarn());
                        }
                        catch (Exception ex)
                        {
                            LoggerXCX.Info("启动出错:" + ex.ToString());
                            // On a failed start busControl is cleared and the exception goes on to
                            // the outer catch, which logs it and shows a message box.
                            busControl = null;
                            throw ex;
                        }
                        #endregion
                    }

                }
            }
            catch (Exception e)
            {
                LoggerXCX.Info("门店启动小程序出错:" + e.ToString());
                // MassTransit exceptions show their own message; anything else shows the generic
                // network message.
                var err = e as MassTransitException;
                if (err != null)
                {
                    MessageBox.Show(err.Message, "Contoso软件", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("获取小程序配置信息失败,请检查网络是否正常", "Contoso软件", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
            }
        }

        private static void ConfigRabbitMqBusFactoryConfigurator(IRabbitMqBusFactoryConfigurator config)
        {
            var host = config.Host(new Uri("rabbitmq://" + addresshost + "/" + virtualhost), hst =>
            {
                hst.Username(uid);
                hst.Password(upwd);
            });
            // Sets up one receive endpoint on the queue named by channelId, handled by
            // RabbitMqResponseConsume.
            config.ReceiveEndpoint(host, channelId, endpoint =>
            {
                endpoint.Consumer<RabbitMqResponseConsume>();
            });
        }

        /// <summary>
        /// Stops the bus only if it started; a stop failure is logged and rethrown to the caller.
        /// </summary>
        public static void StopRabbitMqBus()
        {
            try
            {
                if (busControl != null)
                {
                    busControl.Stop();
                    LoggerXCX.Info("小程序接受订单服务已成功关闭...");
                }
            }
            catch (Exception ex)
            {
                LoggerXCX.Info("停止MQ失败:" + ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// 上传所有餐牌菜品
        /// </summary>
        private static void UploadAllDishWarn()
        {
            BranchRabbitMqManage.UploadAllDishWarn();
        }
    }
}
