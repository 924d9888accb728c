/*
 * Serves request messages from the bus by routing each one to a business class chosen by name,
 * then replying with that call's JSON. Consume hands the UTF-8 bytes of the payload and both names
 * to WebWorkCall, and sends the decoded result back as an RMQResponse. WebWorkCall finds the types
 * by reflection in the consumer's own assembly, deserializes into the closed Request<> envelope,
 * invokes the generic action, and turns exceptions raised inside it into a serialized failure
 * reply.
 */
using System;
using System.Threading.Tasks;
using MassTransit;
using Assistant.ScanOrder.RequestService;
namespace RequestService
{
    
    public class RequestConsumer : IConsumer<IRMQRequest>
    {
        /// <summary>
        /// Both the incoming and outgoing text are logged in full around the call.
        /// </summary>
        public async Task Consume(ConsumeContext<IRMQRequest> context)
        {
            LogUtils.Log(String.Format("receive data: {0}", context.Message.JStr));
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(context.Message.JStr);
			byte[] resBuffer = WebWorkCall(buffer, context.Message.ClassName, context.Message.ActionName);
			string str = System.Text.Encoding.UTF8.GetString(resBuffer);
            LogUtils.Log(String.Format("response data: {0}", str));
            context.Respond(new RMQResponse() { JStr = str });
        }


        public byte[] WebWorkCall(byte[] inputStream, string className, string actionName)
        {
            string jsonString = string.Empty;

            try
            {
				// Null names become empty so the type names and error texts below concatenate
				// without null checks.
				className = className ?? "";
                actionName = actionName ?? "";

                #region 锁定BLL类对象
                // Example: className "Order" resolves Assistant.ScanOrder.BLL.Order; the class
                // needs a public parameterless constructor for Activator.CreateInstance below.
                Type BLLType = this.GetType().Assembly.GetType("Assistant.ScanOrder.BLL." + className);

				if (BLLType == null)
                {
                    throw new System.ApplicationException("请求对象[Assistant.ScanOrder.BLL." + className + "]不存在");
                }

                #endregion

                #region 锁定Request泛型类对象

                Type requestGenericType = null;

                //Request基类
                Type requestContainerType = this.GetType().Assembly.GetType("Assistant.ScanOrder.Models.Request`1");
				
				//Request Model
				Type requestModelType = this.GetType().Assembly.GetType("Assistant.ScanOrder.Models."+ className + actionName + "Request");
				// The model name joins class and action, so "Order" + "Write" selects
				// OrderWriteRequest and the payload becomes Request<OrderWriteRequest>; unknown
				// pairs fall back to Request<DefaultRequest>.
				if (requestModelType == null)
				{
					requestModelType = this.GetType().Assembly.GetType("Assistant.ScanOrder.Models.DefaultRequest");
					requestGenericType = requestContainerType.MakeGenericType(requestModelType);
				}
				else
				{
					requestGenericType = requestContainerType.MakeGenericType(requestModelType);
				}
                #endregion


                #region 反序列化对象

                byte[] buffer = inputStream;
                jsonString = System.Text.Encoding.UTF8.GetString(buffer);
                object jsonObj = null;
				using(var ms = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(jsonString))) 
				{
					// JSON keys must match the DataMember names of Request<T> and its Data type;
					// malformed JSON throws and lands in the catch.
					var deserializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(requestGenericType);
					jsonObj = deserializer.ReadObject(ms);
				}
				if (jsonObj == null)
                {
                    throw new System.ApplicationException("ReadObject失败");
                }
                #endregion


                #region Invoke method

                // Only the first public generic method definition named actionName is taken;
                // non-generic methods with the same name are skipped.
                System.Reflection.MethodInfo method = System.Array.Find(BLLType.GetMethods(), m => m.Name == actionName && m.IsGenericMethodDefinition);
                if (method == null)
                {
                    throw new System.ApplicationException("请求对象方法[Assistant.ScanOrder.BLL." + className + "." + actionName + "]不存在");
                }
                // The type argument is the closed envelope type itself, e.g.
                // Request<OrderWriteRequest>, not the inner model.
                System.Reflection.MethodInfo instinceMethod = method.MakeGenericMethod(jsonObj.GetType());
                var result = instinceMethod.Invoke(System.Activator.CreateInstance(BLLType), new object[] { jsonObj });
                #endregion
                // A non-string result becomes null here, and GetBytes then throws, which yields
                // the failure response.
                string myString = result as String;
                buffer = System.Text.Encoding.UTF8.GetBytes(myString);

                return buffer;
            }
            catch (System.Exception exc)
            {
                string message = className + "#" + actionName + ":" + exc.Message;

                // Exceptions from the invoked method arrive wrapped by reflection, so the inner
                // message carries the actual cause; it is appended with no separator.
                if (exc.InnerException != null)
                {
                    message += exc.InnerException.Message;
                }
                string realMsg = message;
                if (!String.IsNullOrEmpty(jsonString))
                {
                    realMsg += "JSON=>" + jsonString;
                }

                #region 输出错误信息

                // Failure replies use the Response<DefaultResponse> shape with Code FAILED and the
                // message, written with the same JSON serializer used for requests.
                Assistant.ScanOrder.Models.Response<Assistant.ScanOrder.Models.DefaultResponse> returnValue = new Assistant.ScanOrder.Models.Response<Assistant.ScanOrder.Models.DefaultResponse>();
                returnValue.Code = Assistant.ScanOrder.Models.Codes.FAILED;
                returnValue.Message = "请联系管理员:" + message;
                var dcjs = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Assistant.ScanOrder.Models.Response<Assistant.ScanOrder.Models.DefaultResponse>));
                string responseString = String.Empty;

                using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
				{
					dcjs.WriteObject(ms, returnValue);
					ms.Flush();
					responseString = System.Text.Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
				}
                var outBuffer = System.Text.Encoding.UTF8.GetBytes(responseString);
				return outBuffer;
                #endregion

            }
        }
    }
    
}
