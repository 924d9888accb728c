/*
 * Serves calls pushed by the server over MassTransit as remote method invocations. The message's
 * TypeData bytes are binary-deserialized into a Type, and WindsorObjectContainer supplies an
 * instance of it. The method is found by name, each argument's JSON is deserialized and the method
 * is invoked. The reply carries the request Id, state 200, the JSON of every ref or out parameter
 * in Args, and the JSON of the return value in Data.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using MassTransit;
using System.Reflection;
using JalviNo.RabbitMassTransit;
using Newtonsoft.Json;
using JalviNo.ProxyMiddleWare.Interfaces;
using JALVINO.BCF;

namespace Assistant.Garlario.Branch
{
    class RabbitMqResponseConsume : IConsumer<IRabbitRequest>
    {
        /// <summary>
        ///  接收服务器推送内容
        /// </summary>
        /// <param name="context"></param>
        public async Task Consume(ConsumeContext<IRabbitRequest> context)
        {
            LoggerXCX.Info("接收服务器推送："+context.Message.Method);
            RabbitResponse<string> response = new RabbitResponse<string>();
            response.Id = context.Message.Id;
            // State is set to 200 up front; an exception below leaves Consume before RespondAsync,
            // so no reply is sent from here in that case.
            response.State = 200;
            object rData = null;
            object[] param0 = null;
            Type type = GetServiceType(context.Message.TypeData);
            var serviceObject = WindsorObjectContainer.Get(type);
            var method = serviceObject.GetType().GetMethod(context.Message.Method);
            // Arguments are deserialized in message order, which must match the method's
            // parameters; each argument names its own target type given the service type's name,
            // and null JSON members are ignored.
            param0 = context.Message.Arguments.Select<InvokeArgument, object>(x => JsonConvert.DeserializeObject(x.ArgumentData, x.GetArgumentType(type.Name),
                               new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })).ToArray();
            rData = method.Invoke(serviceObject, param0);
            // Only for the log: a null result is logged as the JSON string "1".
            var rDataJson=Newtonsoft.Json.JsonConvert.SerializeObject(rData ??"1");
            LoggerXCX.Info(rDataJson);
            var p = method.GetParameters();
            // Invoke writes ref and out values back into param0, so each by-ref slot now holds the
            // output; for (int a, out string b) only b's JSON is added to Args.
            for (int i = 0; i <= p.Length - 1; i++)
            {
                ParameterInfo parameterInfo = p[i];
                if (parameterInfo.ParameterType.IsByRef)
                {
                    response.Args.Add(JsonConvert.SerializeObject(param0[i]));
                }
            }
            // A null result sends Data as null, unlike the "1" in the log line.
            if (rData != null)
            {
                response.Data = Newtonsoft.Json.JsonConvert.SerializeObject(rData, new Newtonsoft.Json.JsonSerializerSettings
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                });
            }
            else
            {
                response.Data = null;
            }
            await context.RespondAsync<IRabbitResponse<string>>(response);
        }
        /// <summary>
        /// 从bytes[]中重新获取参数Type
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private Type GetServiceType(byte[] buffer)
        {
            Type type = null;
            // Null or empty TypeData yields a null Type.
            if (buffer == null || buffer.Length <= 0)
            {
                return null;
            }
            if (type == null)
            {
                type = DeserializeObjectFromBytes<Type>(buffer);
            }
            return type;
        }
        /// <summary>
        ///  byte[] 反序列化成object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        private T DeserializeObjectFromBytes<T>(byte[] data) where T : class
        {
            T t;
            t = default(T);
            using (MemoryStream memoryStream = new MemoryStream(data))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Binder = new TypeOnlyBinder();
                // The as cast gives null when the stream holds something other than a T.
                t = (binaryFormatter.Deserialize(memoryStream) as T);
            }
            return t;
        }
    }
}
