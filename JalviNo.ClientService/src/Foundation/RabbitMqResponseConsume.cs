/*
 * Answers MassTransit request messages by calling a local service method through reflection.
 * Consume rebuilds the service type from the message's binary TypeData, resolves an instance from
 * WindsorObjectContainer, and finds the method by name. It then deserializes each JSON argument
 * and invokes the method. The result and the final values of any by-ref parameters go back as JSON
 * in a RabbitResponse with State 200. If any step throws, the exception is logged and the same
 * response is sent with Error set and Data null.
 */
using JalviNo.RabbitMassTransit;
using MassTransit;
using System;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
namespace JalviNo.ClientService.Foundation
{
    class RabbitMqResponseConsume : IConsumer<IRabbitRequest>
    {
        public async Task Consume(ConsumeContext<IRabbitRequest> context)
        {
            var response = new RabbitResponse<String>();
            // Copied from the request so the reply carries the same Id.
            response.Id = context.Message.Id;
            response.State = 200;

            try
            {
                var type = GetServiceType(context.Message.TypeData);
                var service = WindsorObjectContainer.Get(type);

                var method = GetServiceMethod(type, context.Message.Method);

                // Each argument's target type comes from GetArgumentType, given the service type's
                // name. Null JSON values are skipped, so those properties keep their defaults.
                var paramObjs = context.Message.Arguments.Select(x => JsonConvert.DeserializeObject(x.ArgumentData, x.GetArgumentType(type.Name), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })).ToArray();

                // Invoke writes out and ref results back into paramObjs, which the loop below
                // reads.
                var result = method.Invoke(service, paramObjs);




                var parameters = method.GetParameters();
                // Parameters and paramObjs line up by index. For M(int a, out int b), only
                // paramObjs[1] is added to Args.
                for (int i = 0; i < parameters.Length; i++)
                {
                    var param = parameters[i];
                    if (param.ParameterType.IsByRef)
                    {
                        response.Args.Add(JsonConvert.SerializeObject(paramObjs[i]));
                    }
                }




                if (result != null)
                {
                    // A null result leaves Data null instead of the JSON text "null".
                    response.Data = JsonConvert.SerializeObject(result, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                }
                else
                {
                    response.Data = null;
                }

                await context.RespondAsync<IRabbitResponse<String>>(response); //发送响应 
            }
            catch (Exception ex)
            {
                response.Data = null;
                response.Error = ex;
                Assistant.Kernel.Logger.XCXError(ex.ToString());
                // The reply goes out after the full exception text has been logged.
                context.Respond<IRabbitResponse<String>>(response); //发送响应 
            }
        }
        /// <summary>
        /// GetMethod on an interface does not search its base interfaces, so those are tried next
        /// and the first match wins. An overloaded name makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        private static MethodInfo GetServiceMethod(Type serviceType, string name)
        {
            var method = serviceType.GetMethod(name);
            if (method == null && serviceType.IsInterface)
            {
                method = serviceType.GetInterfaces().Select(i => i.GetMethod(name)).FirstOrDefault(m => m != null);
            }
            if (method == null)
            {
                throw new MissingMethodException(serviceType.FullName, name);
            }
            return method;
        }
        private Type GetServiceType(byte[] buffer)
        {
            Type _type = null;
            // Null or empty TypeData returns null without deserializing anything.
            if (buffer == null || buffer.Length <= 0)
            {
                return null;
            }
            if (null == _type)
            {
                _type = DeserializeObjectFromBytes<Type>(buffer);
            }
            return _type;
        }
        private T DeserializeObjectFromBytes<T>(byte[] data) where T : class
        {
            var returnObj = default(T);
            //读取对象各个内容，并复原对象
            using (MemoryStream ms = new MemoryStream(data))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder is attached before Deserialize, so it takes part in resolving each
                // type name the stream contains.
                formatter.Binder = new TypeOnlyBinder();
                // The as cast turns a payload of another type into null instead of throwing.
                returnObj = formatter.Deserialize(ms) as T;
            }
            return returnObj;
        }
    }
}
