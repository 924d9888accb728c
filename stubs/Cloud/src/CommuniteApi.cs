// Stand-in for the cloud's communication settings API: tells a shop which RabbitMQ broker, virtual host,
// account and queue its member and shop services listen on (the local broker, one queue a shop).
using Newtonsoft.Json;

namespace CloudStandIn
{
    public static class CommuniteApi
    {
        static string Setting(string name, string fallback) => CloudServer.Settings.TryGetValue(name, out var v) ? v : fallback;

        [Route("GET", "api/Communite/Config/{phone}")]
        public static string Config(CloudRequest r)
        {
            MemberApi.ShopQueues[r.Headers["evmetor_mno"] ?? ""] = "shop_" + r["phone"];
            return JsonConvert.SerializeObject(new
            {
                State = true,
                Data = new
                {
                    VirualtHost = Setting("RabbitVirtualHost", ""),
                    RabbitId = Setting("RabbitUser", "guest"),
                    RabbitPwd = Setting("RabbitPassword", "guest"),
                    QueueId = "shop_" + r["phone"],
                    RabbitMqAddress = Setting("RabbitMqAddress", "127.0.0.1")
                }
            });
        }
    }
}
