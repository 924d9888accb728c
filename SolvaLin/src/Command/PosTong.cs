// POS-Tong (bank POS) activation through the cloud: PosTongPeizhi registers the merchant and terminal codes.
using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using SolvaLin.Global;

namespace SolvaLin.Command
{
    public class PosTongActiveData { public string merchantCode { get; set; } public string terminalCode { get; set; } public string systemTraceNum { get; set; } }
    public class PosTongResult { public string errCode { get; set; } public string errMsg { get; set; } }

    public static class PosTong
    {
        /// <summary>Posts the activation with the union access token; errCode "00" is success.</summary>
        public static PosTongResult PosTongactive(PosTongActiveData data, string accessToken)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                return JsonConvert.DeserializeObject<PosTongResult>(client.UploadString(GlobalResource.BaseConfig["ServerUrl"] + "PosTongactive?accessToken=" + Uri.EscapeDataString(accessToken ?? ""), JsonConvert.SerializeObject(data)));
            }
        }
    }
}
