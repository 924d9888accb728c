// Stand-in for the cloud's socket address API: tells a shop where the socket server (SocketServer.cs)
// listens, and whether the cloud is up before a shop links; lets a try call a linked shop's service over HTTP.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public static class SocketApi
    {
        [Route("GET", "api/communite/socket")]
        public static string Address(CloudRequest r)
        {
            var at = SocketServer.EndPoint;
            if (at == null) return JsonConvert.SerializeObject(new { State = false, Msg = "socket server not started (SocketPort=...)" });
            return JsonConvert.SerializeObject(new { State = true, Data = new { ip = at.Address.ToString(), port = at.Port } });
        }

        [Route("GET", "api/Online/Check")]
        public static string OnlineCheck(CloudRequest r) => SocketServer.EndPoint == null ? "\"0\"" : "\"1\"";

        /// <summary>Body: the JSON array of arguments. Answer: the shop's JSON result; its error comes back as a 500.</summary>
        [Route("POST", "api/socket/call/{clientId}/{service}/{method}")]
        public static string Call(CloudRequest r) =>
            SocketServer.Call(r["clientId"], r["service"], r["method"], JArray.Parse(r.Body).ToObject<object[]>()).ToString(Formatting.None);
    }
}
