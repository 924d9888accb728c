using System;
using System.Threading;
using System.Windows.Forms;
using CloudStandIn;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.WCT3.KZClientService;

namespace KZClient.Tests
{
    /// <summary>The cloud stand-in (HTTP and socket server) and the SQL Server stand-in, with the client's context pointing at them.</summary>
    static class KZ
    {
        static KZ()
        {
            ClientLogger.Init();
            CloudServer.Start(0);
            SocketServer.Start(0);
            var c = ClientContext.Current;
            c.APIUrl = c.KZAPIUrl = c.KZAPIUrl2 = c.KZAPIUrl3 = CloudServer.BaseUrl;
            c.KZSocketServerIP = "127.0.0.1";
            c.KZSocketServerPort = SocketServer.EndPoint.Port;
            c.ProductCode = "issrestv8";
            c.ConnectionString = SqlServerFixture.ConnectionString;
        }

        public static void Ready() { }

        /// <summary>What the client sent to this KZ cloud API so far.</summary>
        public static System.Collections.Generic.List<Newtonsoft.Json.Linq.JToken> Sent(string api) =>
            KZApi.Held.TryGetValue(api, out var items) ? items : new System.Collections.Generic.List<Newtonsoft.Json.Linq.JToken>();

        /// <summary>Runs SQL with parameters on the POS stand-in and returns the first value.</summary>
        public static object Sql(string sql, params object[] args)
        {
            using (var con = new System.Data.SqlClient.SqlConnection(ClientContext.Current.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, con))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Runs a window job, answering each message box it shows with the given answers in turn; returns their texts.</summary>
        public static string Answering(Action job, params DialogResult[] answers)
        {
            var texts = "";
            int n = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        foreach (var field in f.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                            if (field.FieldType == typeof(string)) texts += field.GetValue(f) + "\n";
                        f.DialogResult = n < answers.Length ? answers[n++] : DialogResult.OK;
                        return;
                    }
            };
            timer.Start();
            try { job(); }
            finally { timer.Dispose(); }
            return texts;
        }
    }
}
