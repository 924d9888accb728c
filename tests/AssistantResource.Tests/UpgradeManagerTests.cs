using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Threading;
using Assistant.Resource;
using Xunit;

namespace AssistantResource.Tests
{
    public class UpgradeManagerTests
    {
        /// <summary>
        /// Started once, when the class is first used; only the first test uses it, the others
        /// start their own servers.
        /// </summary>
        static readonly string Connection = StartServer();

        static string StartServer(string password = null)
        {
            // Standard output is redirected so the connection string the server prints can be read
            // back below.
            var server = Process.Start(new ProcessStartInfo("mono", "SqlServerStandIn.exe 0" + (password == null ? "" : " Password=" + password))
            { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true });
            // The server is killed when the test domain unloads or the process exits, so no
            // database process outlives the run.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => server.Kill();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Kill();
            // Blocks until the server writes its first line; Substring throws if that line lacks
            // "Data Source=".
            var line = server.StandardOutput.ReadLine();
            return line.Substring(line.IndexOf("Data Source="));
        }

        /// <summary>
        /// Each call opens its own connection and returns the first column of the first row, or
        /// null when a statement such as DROP TABLE returns no rows.
        /// </summary>
        static object Scalar(string connection, string sql)
        {
            using (var c = new SqlConnection(connection))
            {
                c.Open();
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        /// <summary>
        /// Polls the flag every 100 ms for at most 300 rounds, about 30 seconds, so a hung task
        /// fails the asserts instead of blocking the run.
        /// </summary>
        static void RunTask(string connection, string type = "Pos")
        {
            var working = typeof(UpgradeManager).GetField("_workingState", BindingFlags.NonPublic | BindingFlags.Static);
            UpgradeManager.AddTask(type, "srm", "1.0.1.0", connection);
            for (int i = 0; i < 300 && (bool)working.GetValue(null); i++) Thread.Sleep(100);
        }

        [Fact]
        public void UpgradeRunsTheNewScriptOnceAndRecordsIt()
        {
            var cs = Connection;
            RunTask(cs);
            Assert.Equal(1L, Convert.ToInt64(Scalar(cs, "SELECT COUNT(*) FROM sysobjects WHERE name = 'xcx_mq_helper'")));
            Assert.Equal("1", Scalar(cs, "SELECT PValue FROM sys_Assistant_paramter WHERE Pkey = 'assistant.restv8.Pos.SetupState'"));
            var b = new SqlConnectionStringBuilder(cs);
            using (var local = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profile.bin")))
            {
                local.Open();
                var cmd = new SQLiteCommand("SELECT ProductVer FROM t_upgrade_info WHERE DataSource = @ds AND EvmeTorProductType = 'srm'", local);
                // Records are keyed by data source and catalog joined with an underscore: source
                // "srv" with catalog "POS" gives "srv_POS".
                cmd.Parameters.AddWithValue("@ds", b.DataSource + "_" + b.InitialCatalog);
                Assert.Equal("1.0.1.0", cmd.ExecuteScalar());
            }

            // the recorded 1.0.1.0 is the newest script: a second run leaves the database alone
            Scalar(cs, "DROP TABLE xcx_mq_helper");
            RunTask(cs);
            Assert.Equal(0L, Convert.ToInt64(Scalar(cs, "SELECT COUNT(*) FROM sysobjects WHERE name = 'xcx_mq_helper'")));
        }

        [Fact]
        public void BranchRunsTheHqScriptOnTheHeadOfficeWithItsLogin()
        {
            // the branch and the head office let in only their own passwords
            string hq = StartServer("hq-pw"), branch = StartServer("branch-pw");
            // Points the branch's company row at the head office server, database POS, with the
            // head office's password.
            Scalar(branch, "UPDATE selrofen_sys_company SET vch_servername = '" + new SqlConnectionStringBuilder(hq).DataSource
                + "', vch_database = 'POS', vch_logId = 'sa', vch_logpass = 'hq-pw'");
            Assistant.Kernel.SqlEnvironment.BranchType = "2";
            try
            {
                RunTask(branch, "PosHq");
            }
            finally
            {
                Assistant.Kernel.SqlEnvironment.BranchType = null;
            }
            // The script and its PosHq.Version record went to the head office, while the branch
            // got no table.
            Assert.Equal(1L, Convert.ToInt64(Scalar(hq, "SELECT COUNT(*) FROM sysobjects WHERE name = 'xcx_mq_helper'")));
            Assert.Equal("1.0.1.0", Scalar(hq, "SELECT PValue FROM sys_Assistant_paramter WHERE Pkey = 'PosHq.Version'"));
            Assert.Equal(0L, Convert.ToInt64(Scalar(branch, "SELECT COUNT(*) FROM sysobjects WHERE name = 'xcx_mq_helper'")));
        }

        [Fact]
        public void BranchWithoutHeadOfficeSkipsTheHqTaskAndLaterTasksStillRun()
        {
            string branch = StartServer(), shop = StartServer();
            // An empty server name leaves the branch with no head office, so the PosHq task is
            // skipped.
            Scalar(branch, "UPDATE selrofen_sys_company SET vch_servername = ''");
            Assistant.Kernel.SqlEnvironment.BranchType = "2";
            try
            {
                RunTask(branch, "PosHq");
            }
            finally
            {
                Assistant.Kernel.SqlEnvironment.BranchType = null;
            }
            // A Pos task queued after the skipped one still runs, so the skip does not stall the
            // queue.
            RunTask(shop);
            Assert.Equal(1L, Convert.ToInt64(Scalar(shop, "SELECT COUNT(*) FROM sysobjects WHERE name = 'xcx_mq_helper'")));
        }
    }
}
