/*
 * Starts the client service in two stages. InitServices records the base directory, loads the
 * logging config when l4n.config exists there, and registers the two proxy services as Windsor
 * singletons. Initialize fetches RabbitMQ connection settings for a phone number from the API and
 * starts the message bus with them. The settings are kept in static fields that link those two
 * steps.
 */
using System;
using JalviNo.Kernel;
using System.Configuration;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using JalviNo.ClientService.Common;

namespace JalviNo.ClientService.Foundation
{
    public static class GlobalFoundation
    {
       
        static string VirualtHost;
        static string RabbitId;
        static string RabbitPwd;
        static string QueueId;
        static string HostName;
        static string ApiUrl;
       
    
     
        /// <summary>
        /// ApiUrl starts at a fixed address and is replaced by the ApiUrl app setting when that
        /// setting is non-empty.
        /// </summary>
        static GlobalFoundation()
        {
            ApiUrl = "https://api.example";
            string configuredUrl = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"];
            if (!string.IsNullOrEmpty(configuredUrl))
            {
                ApiUrl = configuredUrl;
            }
        }

        public static void InitServices()
        {
            GlobalEnvironment.ServerRuntimePath = System.AppDomain.CurrentDomain.BaseDirectory;
            string config = Path.Combine(GlobalEnvironment.ServerRuntimePath, "l4n.config");
            if (File.Exists(config))
            {
                Logger.Config(config);
            }
            RegistProxyServices();
        }

        /// <summary>
        /// The order matters: GetRabbitMQInfo must fill the static fields before they are read to
        /// start the bus.
        /// </summary>
        public static void Initialize(string Phone, string shopId, string branch_No)
        {
            GetRabbitMQInfo(Phone, shopId, branch_No);
            RabbitMqFoundation.StartRabbitMqMonitor(VirualtHost, RabbitId, RabbitPwd, QueueId, HostName);
        }
        private static void RegistProxyServices()
        {
            WindsorObjectContainer.RegistSingleton<JalviNo.ProxyMiddleWare.Interfaces.IProxyShopService, JalviNo.ClientService.Services.ProxyShopService>("ProxyShopService");
            WindsorObjectContainer.RegistSingleton<JalviNo.ProxyMiddleWare.Interfaces.IProxyMemberService, JalviNo.ClientService.Services.ProxyMemberService>("ProxyMemberService");
        }

        /// <summary>
        /// Expects a JSON reply with a boolean State and a Data object holding the five settings.
        /// When State is false the fields keep their previous values, which are null on the first
        /// call, and Initialize still starts the bus with them.
        /// </summary>
        private static void GetRabbitMQInfo(string Phone, string shopId, string branch_No)
        {
            string resutl= CommFunc.InovkeQuery("", ApiUrl+ "/api/Communite/Config/"+Phone, "get", shopId, "0000-center");
            JObject joresult = JObject.Parse(resutl);
            bool state = Convert.ToBoolean(joresult.GetValue("State"));
            var jobj = joresult.GetValue("Data");
            if (state)
            {
                VirualtHost = jobj["VirualtHost"].ToString();
                RabbitId = jobj["RabbitId"].ToString();
                RabbitPwd = jobj["RabbitPwd"].ToString();
                QueueId = jobj["QueueId"].ToString();
                HostName= jobj["RabbitMqAddress"].ToString();
            }
        }
    }
}
