/*
 * Answers a login call with a fixed success response (code SUCCESS, message "登录成功", empty data)
 * serialized to JSON. The request argument is not read.
 */
using System;
using System.Linq;
using System.Text;
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Json;
using System.IO;

namespace Assistant.ScanOrder.BLL
{
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class Operator
    {
        public string Login<T>(T request)
        {
            var rsp = new Response<OperatorLoginResponse>()
            {
                Data = new OperatorLoginResponse()
            };
            rsp.Code = Codes.SUCCESS;
            rsp.Message = "登录成功";

            // The serializer writes the response's data contract into a memory stream, and the
            // bytes are decoded as UTF-8 to give the returned JSON string.
            var serializer = new DataContractJsonSerializer(rsp.GetType());
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, rsp);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }
    }
}
