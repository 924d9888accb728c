// Stand-in for the cloud's socket server: shops (client ids) log in over TCP and stay linked; tries and tests
// call a shop's service through it and get the shop's answer or error. One client id has one link: a new
// login puts the older link off ("banned"). A frame is a 4-byte length and the UTF-8 JSON of a
// JALVINO.BCP BackwardRequest or BackwardResponse.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using JALVINO.BCP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public static class SocketServer
    {
        static TcpListener _listener;
        static readonly ConcurrentDictionary<string, Stream> Shops = new ConcurrentDictionary<string, Stream>();
        static readonly ConcurrentDictionary<Guid, TaskCompletionSource<string>> Pending = new ConcurrentDictionary<Guid, TaskCompletionSource<string>>();

        /// <summary>The address shops connect to (127.0.0.1) and the port actually listened on.</summary>
        public static IPEndPoint EndPoint => (IPEndPoint)_listener?.LocalEndpoint;

        public static void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(() =>
            {
                while (true) { var tcp = _listener.AcceptTcpClient(); new Thread(() => Serve(tcp)) { IsBackground = true }.Start(); }
            }) { IsBackground = true }.Start();
        }

        public static bool IsOnline(string clientId) => Shops.ContainsKey(clientId);

        /// <summary>Calls service.method on the shop with the given arguments and returns its JSON answer; a "[ERR:]"/"[MSG:]" answer throws with that text.</summary>
        public static JToken Call(string clientId, string service, string method, params object[] args)
        {
            if (!Shops.TryGetValue(clientId, out var stream)) throw new InvalidOperationException("[ERR:]客户端不在线: " + clientId);
            var request = new BackwardRequest { ClientId = clientId, RequestData = new { Service = service, Method = method, Args = JArray.FromObject(args) } };
            var answer = Pending[request.Id] = new TaskCompletionSource<string>();
            try
            {
                Send(stream, request);
                if (!answer.Task.Wait(TimeSpan.FromSeconds(30))) throw new TimeoutException("[ERR:]客户端未应答: " + clientId);
            }
            finally { Pending.TryRemove(request.Id, out _); }
            var result = JToken.Parse(answer.Task.Result);
            var text = result.Type == JTokenType.String ? (string)result : "";
            if (text.StartsWith("[ERR:]") || text.StartsWith("[MSG:]")) throw new InvalidOperationException(text);
            return result;
        }

        static void Serve(TcpClient tcp)
        {
            string clientId = null;
            var stream = tcp.GetStream();
            try
            {
                for (var frame = Receive(stream); frame != null; frame = Receive(stream))
                {
                    if (frame["ReplyId"] != null)
                    {
                        var reply = frame.ToObject<BackwardResponse>();
                        if (Pending.TryGetValue(reply.ReplyId, out var answer)) answer.TrySetResult(reply.ResponseData);
                    }
                    else if ((string)frame["RequestData"] == "login")
                    {
                        clientId = (string)frame["ClientId"];
                        Stream older = null;
                        Shops.AddOrUpdate(clientId, stream, (id, o) => { older = o; return stream; });
                        if (older != null) Task.Run(() => { Send(older, new BackwardRequest { ClientId = clientId, RequestData = "banned" }); older.Close(); });
                        Send(stream, new BackwardResponse { ReplyId = (Guid)frame["Id"], ClientId = clientId, ResponseData = "ok" });
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            if (clientId != null) ((ICollection<KeyValuePair<string, Stream>>)Shops).Remove(new KeyValuePair<string, Stream>(clientId, stream));
            tcp.Close();
        }

        static void Send(Stream stream, object message)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message));
            lock (stream)
            {
                stream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        static JObject Receive(Stream stream)
        {
            var head = ReadExactly(stream, 4);
            var body = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 0));
            return body == null ? null : JObject.Parse(Encoding.UTF8.GetString(body));
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0) return null;
            return buffer;
        }
    }
}
