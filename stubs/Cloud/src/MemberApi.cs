// Stand-in for the cloud's member portal: TestMQ sends the shop's member service a RabbitRequest over the local RabbitMQ
// (to the queue the shop was given by the config API) and answers the shop's reply; Call is how the cloud invokes any
// method of a shop's service over the bus.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using JalviNo.ProxyMiddleWare.Interfaces;
using JalviNo.RabbitMassTransit;
using MassTransit;
using Newtonsoft.Json;

namespace CloudStandIn
{
    public static class MemberApi
    {
        /// <summary>Shop id (header evmetor_mno) -> its queue, learnt from the shops' config requests.</summary>
        public static readonly ConcurrentDictionary<string, string> ShopQueues = new ConcurrentDictionary<string, string>();
        static readonly Lazy<IBusControl> Bus = new Lazy<IBusControl>(() =>
        {
            string Setting(string name, string fallback) => CloudServer.Settings.TryGetValue(name, out var v) ? v : fallback;
            var bus = MassTransit.Bus.Factory.CreateUsingRabbitMq(cfg => cfg.Host(new Uri("rabbitmq://" + Setting("RabbitMqAddress", "127.0.0.1") + "/" + Setting("RabbitVirtualHost", "")), h =>
            {
                h.Username(Setting("RabbitUser", "guest"));
                h.Password(Setting("RabbitPassword", "guest"));
            }));
            bus.Start();
            return bus;
        });

        static byte[] TypeBytes(Type t)
        {
            using (var ms = new MemoryStream()) { new BinaryFormatter().Serialize(ms, t); return ms.ToArray(); }
        }

        /// <summary>Invokes method of the shop's service on queue with the arguments (JSON each) and waits for the reply.</summary>
        public static IRabbitResponse<string> Call(string queue, Type service, string method, params object[] args)
        {
            var request = new RabbitRequest { Method = method, TypeData = TypeBytes(service), RouteId = queue };
            foreach (var a in args)
                request.Arguments.Add(new InvokeArgument { ArgumentData = JsonConvert.SerializeObject(a), ArgumentType = TypeBytes(a.GetType()) });
            var client = Bus.Value.CreateRequestClient<IRabbitRequest>(new Uri("queue:" + queue), RequestTimeout.After(s: 30));
            return client.GetResponse<IRabbitResponse<string>>(request).Result.Message;
        }

        [Route("GET", "api/Member/TestMQ")]
        public static string TestMQ(CloudRequest r)
        {
            if (!ShopQueues.TryGetValue(r.Headers["evmetor_mno"] ?? "", out var queue))
                return JsonConvert.SerializeObject(new { State = false, Msg = "shop not connected" });
            var response = Call(queue, typeof(IProxyMemberService), "TestMQ", r["str"]);
            return response.Data ?? JsonConvert.SerializeObject(new { State = false, Msg = response.Error?.Message });
        }
    }
}
