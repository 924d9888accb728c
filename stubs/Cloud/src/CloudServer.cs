// Stand-in for the vendor's cloud: one small HTTP server on 127.0.0.1 that serves every outside HTTP API
// that the programs call. Each API lives in its own file as methods marked [Route]; they answer from
// what the programs send and from this server's own state, never a fixed reply.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CloudStandIn
{
    /// <summary>Marks a handler: HTTP method (or "*") and a path pattern such as "api/Communite/Config/{phone}".</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class RouteAttribute : Attribute
    {
        public string Method { get; }
        public string Path { get; }
        public RouteAttribute(string method, string path) { Method = method; Path = path; }
    }

    /// <summary>One request as a handler sees it.</summary>
    public class CloudRequest
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public NameValueCollection Query { get; set; }
        public NameValueCollection Headers { get; set; }
        public string Body { get; set; }
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A route value, a query value or a form value of the body, in that order.</summary>
        public string this[string name]
        {
            get
            {
                if (Values.TryGetValue(name, out var v)) return v;
                if (Query[name] != null) return Query[name];
                if (!string.IsNullOrEmpty(Body) && !Body.TrimStart().StartsWith("{") && !Body.TrimStart().StartsWith("<"))
                    return System.Web.HttpUtility.ParseQueryString(Body)[name];
                return null;
            }
        }
    }

    public static class CloudServer
    {
        static HttpListener _listener;
        static readonly List<Tuple<string, Regex, MethodInfo>> Routes = new List<Tuple<string, Regex, MethodInfo>>();

        /// <summary>Every request served so far, newest last ("METHOD path body"), so tries and tests can see what reached the cloud.</summary>
        public static readonly List<string> Received = new List<string>();

        public static string BaseUrl { get; private set; }

        /// <summary>The settings that the API files answer from (broker address, ports ...), set by arguments "name=value".</summary>
        public static readonly Dictionary<string, string> Settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static void Start(int port)
        {
            foreach (var m in typeof(CloudServer).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)))
                foreach (RouteAttribute r in m.GetCustomAttributes(typeof(RouteAttribute), false))
                {
                    var pattern = "^/*" + Regex.Replace(Regex.Escape(r.Path.Trim('/')).Replace("\\{", "{"), "{(\\w+)}", "(?<$1>[^/]+)") + "/?$";
                    Routes.Add(Tuple.Create(r.Method, new Regex(pattern, RegexOptions.IgnoreCase), m));
                }
            if (port == 0)
            {
                // HttpListener takes no port 0: a free one is asked of the system.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            _listener = new HttpListener();
            BaseUrl = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        static void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            var req = new CloudRequest { Method = ctx.Request.HttpMethod, Path = ctx.Request.Url.AbsolutePath, Query = ctx.Request.QueryString, Headers = ctx.Request.Headers };
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) req.Body = reader.ReadToEnd();
            lock (Received) Received.Add($"{req.Method} {req.Path}{ctx.Request.Url.Query} {req.Body}");
            int status = 200;
            string answer;
            var route = Routes.Select(r => new { r, m = r.Item2.Match(req.Path) })
                .FirstOrDefault(x => x.m.Success && (x.r.Item1 == "*" || string.Equals(x.r.Item1, req.Method, StringComparison.OrdinalIgnoreCase)));
            if (route == null) { status = 404; answer = "{\"message\":\"no such api\"}"; }
            else
            {
                foreach (var name in route.r.Item2.GetGroupNames().Where(n => !int.TryParse(n, out _)))
                    req.Values[name] = Uri.UnescapeDataString(route.m.Groups[name].Value);
                try { answer = (string)route.r.Item3.Invoke(null, new object[] { req }); }
                catch (TargetInvocationException e) { status = e.InnerException is UnauthorizedAccessException ? 401 : 500; answer = "{\"message\":\"" + e.InnerException.Message.Replace("\"", "'") + "\"}"; }
            }
            var bytes = Encoding.UTF8.GetBytes(answer ?? "");
            ctx.Response.StatusCode = status;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.ContentType = answer != null && answer.StartsWith("<") ? "text/xml; charset=utf-8" : "application/json; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    static class Program
    {
        /// <summary>CloudStandIn.exe port [name=value ...]: serves until stopped.</summary>
        static void Main(string[] args)
        {
            foreach (var a in args.Skip(1).Where(a => a.Contains("=")))
                CloudServer.Settings[a.Substring(0, a.IndexOf('='))] = a.Substring(a.IndexOf('=') + 1);
            CloudServer.Start(args.Length > 0 ? int.Parse(args[0]) : 8088);
            if (CloudServer.Settings.TryGetValue("SocketPort", out var socketPort)) SocketServer.Start(int.Parse(socketPort));
            Console.WriteLine("cloud stand-in on " + CloudServer.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
