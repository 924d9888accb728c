/*
 * Performs the same name-based dispatch as RequestConsumer.WebWorkCall, but against two externally
 * supplied assemblies: business classes under PosServer.BLL and request models under
 * PosServer.Model. A caller must set mAssemblyAssBLL and mAssemblyModel first; until then the
 * lookups throw a NullReferenceException that ends in the failure response. Errors are reported as
 * a serialized Response<DefaultResponse> built from this assembly's models.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;


namespace Assistant.ScanOrder.RequestService {
	public class PosService3 {
		/// <summary>
		/// Static and shared by all calls; nothing in this class assigns them, yet every request
		/// reads them.
		/// </summary>
		public static Assembly mAssemblyAssBLL;
		public static Assembly mAssemblyModel;

		/// <summary>
		/// Web The Call...
		/// </summary>
		/// <param name="inputStream"></param>
		/// <param name="className"></param>
		/// <param name="actionName"></param>
		/// <returns></returns>
		public static byte[] WebWorkCall(byte[] inputStream, string className, string actionName) {
			string jsonString = string.Empty;

			try {
				className = className ?? "";
				actionName = actionName ?? "";

				#region 锁定BLL类对象
				Type BLLType = mAssemblyAssBLL.GetType("PosServer.BLL." + className);

				if(BLLType == null) {
					throw new System.ApplicationException("请求对象[PosServer.BLL." + className + "]不存在");
				}

				#endregion

				#region 锁定Request泛型类对象

				Type requestGenericType = null;

				//Request基类
				Type requestContainerType = mAssemblyModel.GetType("PosServer.Model.Request`1");

				//Request Model
				Type requestModelType = mAssemblyModel.GetType("PosServer.Model." + className + actionName + "Request");
				// Example: className "Order" and actionName "Query" look for
				// PosServer.Model.OrderQueryRequest; if absent, Request<DefaultRequest> is used
				// instead.
				if(requestModelType == null) {
					requestModelType = mAssemblyModel.GetType("PosServer.Model.DefaultRequest");
					requestGenericType = requestContainerType.MakeGenericType(requestModelType);
				}
				else {
					requestGenericType = requestContainerType.MakeGenericType(requestModelType);
				}
				#endregion


				#region 反序列化对象

				byte[] buffer = inputStream;
				jsonString = Encoding.UTF8.GetString(buffer);
				object jsonObj = null;
				using(var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString))) {
					var deserializer = new DataContractJsonSerializer(requestGenericType);
					jsonObj = deserializer.ReadObject(ms);
				}
				if(jsonObj == null) {
					throw new System.ApplicationException("ReadObject失败");
				}
				#endregion


				#region Invoke method

				// Unlike the consumer's lookup, GetMethod takes any public method with this name:
				// overloads cause AmbiguousMatchException and a non-generic method makes
				// MakeGenericMethod throw, both reported through the catch.
				MethodInfo method = BLLType.GetMethod(actionName);
				if(method == null) {
					throw new System.ApplicationException("请求对象方法[PosServer.BLL." + className + "." + actionName + "]不存在");
				}
				MethodInfo instinceMethod = method.MakeGenericMethod(jsonObj.GetType());

				// A new BLL instance is created for each call through its public parameterless
				// constructor.
				var result = instinceMethod.Invoke(System.Activator.CreateInstance(BLLType), new object[] { jsonObj });
				#endregion
				string myString = result as string;
				buffer = Encoding.UTF8.GetBytes(myString);

				return buffer;
			}
			catch(System.Exception exc) {
				string message = className + "#" + actionName + ":" + exc.Message;

				// Reflection wraps errors from the invoked method, so the inner message holds the
				// real cause.
				if(exc.InnerException != null) {
					message += exc.InnerException.Message;
				}
				string realMsg = message;
				if(!string.IsNullOrEmpty(jsonString)) {
					realMsg += "JSON=>" + jsonString;
				}

				#region 输出错误信息

				Models.Response<Models.DefaultResponse> returnValue = new Models.Response<Models.DefaultResponse>();
				returnValue.Code = Models.Codes.FAILED;
				returnValue.Message = "请联系管理员:" + message;
				var dcjs = new DataContractJsonSerializer(typeof(Models.Response<Models.DefaultResponse>));
				string responseString = string.Empty;

				using(MemoryStream ms = new MemoryStream()) {
					// The failure object is written as JSON and returned as UTF-8 bytes, the same
					// encoding as a successful result.
					dcjs.WriteObject(ms, returnValue);
					ms.Flush();
					responseString = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
				}
				var outBuffer = Encoding.UTF8.GetBytes(responseString);
				return outBuffer;
				#endregion

			}
		}
	}
}
