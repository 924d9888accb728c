/*
 * Keeps a length-framed TCP link to the socket server alive on a background thread. Run loops
 * through the same steps each time: ask the container whether the server is up, connect, send a
 * login frame, and read frames until the server closes. Handle sets the online state when the
 * login reply arrives, stops reconnecting after a "banned" request, and otherwise answers the call
 * through the container on a pool task. Send locks the stream so that concurrent replies never
 * interleave their bytes. After each drop the state goes offline and the loop waits before
 * retrying, until Dispose or a ban ends it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using JALVINO.BCP;
using JALVINO.Client.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JALVINO.Client
{
    /// <summary>
    /// The shop's long-lived link to the cloud's socket server: logs in with the client id, answers the
    /// server's calls through the container and reconnects when the link drops, until disposed or banned.
    /// A frame is a 4-byte length and the UTF-8 JSON of a BackwardRequest or BackwardResponse.
    /// </summary>
    public class ClientSocketManager : IDisposable
    {
        /// <summary>
        /// Milliseconds to wait after a dropped or skipped attempt before trying again.
        /// </summary>
        const int ReconnectDelay = 5000;
        readonly string ip;
        readonly int port;
        readonly string clientId;
        readonly IClientServiceContainer container;
        /// <summary>
        /// Replaced on every attempt. Dispose closes whichever client is current, which unblocks a
        /// pending Read.
        /// </summary>
        TcpClient tcp;
        /// <summary>
        /// Both flags are read by the loop in Run. disposed is written from the caller's thread,
        /// which is why the fields are volatile.
        /// </summary>
        volatile bool disposed;
        volatile bool banned;

        public string ClientName { get; set; }

        public bool Online { get; private set; }

        public event EventHandler<OnlineStateChangeEventArgs> OnlineStateChanged;

        public event EventHandler<BanEventArgs> ClientBanned;

        public ClientSocketManager(string ip, int port, string clientId, IClientServiceContainer container)
        {
            this.ip = ip;
            this.port = port;
            this.clientId = clientId;
            this.container = container;
            ClientName = clientId;
        }

        /// <summary>Starts the link in the background; OnlineStateChanged tells when it is up or down.</summary>
        public void Connect()
        {
            // Each call starts another loop thread. IsBackground keeps that thread from holding
            // the process open.
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            disposed = true;
            // Closing the client makes a blocked Read in Receive fail or return 0, so Run leaves
            // its loop. The catch in Run skips logging once disposed is set.
            tcp?.Close();
        }

        void Run()
        {
            while (!disposed && !banned)
            {
                try
                {
                    // When the container reports the server down, no connection is tried and the
                    // loop goes straight to offline and the delay.
                    if (container.CheckServerOnline())
                    {
                        using (tcp = new TcpClient())
                        {
                            tcp.Connect(ip, port);
                            var stream = tcp.GetStream();
                            // The login must be the first frame. The link counts as online only
                            // after a frame with ReplyId comes back.
                            Send(stream, new BackwardRequest { ClientId = clientId, RequestData = "login" });
                            // Receive returns null on a clean close, which ends this loop and
                            // disposes the client.
                            for (var frame = Receive(stream); frame != null; frame = Receive(stream))
                            {
                                Handle(stream, frame);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (!disposed) SocketLogger.Info(ClientName + " 连接失败: " + ex.Message);
                }
                // Runs after every attempt, however it ended. SetOnline raises its event only on a
                // real change.
                SetOnline(false);
                // There is no delay after a ban or Dispose, so the while condition ends the thread
                // at once.
                if (!disposed && !banned) Thread.Sleep(ReconnectDelay);
            }
        }

        void Handle(Stream stream, JObject frame)
        {
            if (frame["ReplyId"] != null) // the server's answer to the login
            {
                SetOnline(true);
                return;
            }
            var data = frame["RequestData"];
            if (data.Type == JTokenType.String && (string)data == "banned")
            {
                // The read loop keeps going until the server closes the link; this flag then stops
                // the reconnect.
                banned = true;
                SocketLogger.Info(ClientName + " 被踢下线");
                ClientBanned?.Invoke(this, new BanEventArgs());
                return;
            }
            var reply = new BackwardResponse { ReplyId = (Guid)frame["Id"], ClientId = clientId };
            // The call runs on a pool task so reading continues meanwhile. Replies can go out in
            // any order and are matched by ReplyId.
            Task.Run(() =>
            {
                reply.ResponseData = Answer((JObject)data);
                Send(stream, reply);
            });
        }

        /// <summary>The JSON of the service's result; a failure is "[MSG:]..." (business) or "[ERR:]..." as the containers answer.</summary>
        string Answer(JObject call)
        {
            try
            {
                // Args must be a JSON array; its elements become the method's arguments in order.
                return JsonConvert.SerializeObject(container.GetServiceResult((string)call["Service"], (string)call["Method"], call["Args"].ToArray()));
            }
            catch (ClientBusinessException e)
            {
                return JsonConvert.SerializeObject("[MSG:]" + e.Message);
            }
            catch (Exception e)
            {
                return JsonConvert.SerializeObject("[ERR:]" + e.Message);
            }
        }

        void SetOnline(bool online)
        {
            // Repeated states are dropped, so listeners see each change once.
            if (Online == online) return;
            Online = online;
            SocketLogger.Info(ClientName + (online ? " 在线" : " 离线"));
            OnlineStateChanged?.Invoke(this, new OnlineStateChangeEventArgs(online));
        }

        static void Send(Stream stream, object message)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message));
            // Header and body are written under one lock because the login and several answer
            // tasks can send at the same time.
            lock (stream)
            {
                // BitConverter uses the machine's byte order, and Receive decodes the header with
                // the same call.
                stream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>The next frame, or null when the server closed the link.</summary>
        static JObject Receive(Stream stream)
        {
            var head = ReadExactly(stream, 4);
            // A closed link while reading the header skips the body read and yields null.
            var body = head == null ? null : ReadExactly(stream, BitConverter.ToInt32(head, 0));
            return body == null ? null : JObject.Parse(Encoding.UTF8.GetString(body));
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            // Read may return fewer bytes than asked, so this loop repeats until count bytes are
            // in. For example, a 300-byte body can arrive as 200 bytes and then 100.
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                {
                    // Zero bytes means the peer closed mid-frame, and the partial data is dropped.
                    return null;
                }
            }
            return buffer;
        }
    }
}
