/*
 * Copies the built KZClientHost.exe into a fresh temp folder, writes a db.config that points at
 * the test SQL Server, and starts the host under mono. The test then polls the host's log until
 * the licence check fails. It checks that initialization was logged but a successful service start
 * never was, and afterwards it kills the process if needed and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace KZClient.Tests
{
    [Collection("KZ")]
    public class HostTests
    {
        [Fact]
        public void HostStartStopsAtTheDongleCheck()
        {
            KZ.Ready();
            // Four levels above the test binaries is taken as the folder that holds
            // examples/KZClientHost.
            var repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var dir = Path.Combine(Path.GetTempPath(), "kzhost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "config"));
            foreach (var f in Directory.GetFiles(Path.Combine(repo, "examples/KZClientHost/bin/Debug")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            var port = SqlServerFixture.ConnectionString.Split(',', ';')[1];
            File.WriteAllText(Path.Combine(dir, "config/db.config"), "<DataBaseConfig><DataSource>127.0.0.1," + port +
                "</DataSource><InitialCatalog>POS</InitialCatalog><UserID>sa</UserID><Password>sa</Password><ProductCode>issrestv8</ProductCode></DataBaseConfig>");
            var host = Process.Start(new ProcessStartInfo("mono", "KZClientHost.exe") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                string log = "";
                // Every 100 ms, up to 300 times (about 30 seconds), re-reads every file under
                // Log/kz and stops once "NotFoundException" appears; both exception names checked
                // below contain that text.
                for (int i = 0; i < 300 && !log.Contains("NotFoundException"); i++)
                {
                    Thread.Sleep(100);
                    var logs = Directory.Exists(Path.Combine(dir, "Log/kz")) ? Directory.GetFiles(Path.Combine(dir, "Log/kz")) : new string[0];
                    log = string.Concat(logs.Select(File.ReadAllText));
                }
                Assert.Contains("开始O2O初始化", log);
                // issWCT.dll absent, or present without the licence functions (stubs/issWCT): either way the check fails.
                Assert.Matches("DllNotFoundException|EntryPointNotFoundException", log);
                Assert.DoesNotContain("启动服务成功", log);
            }
            finally
            {
                if (!host.HasExited) host.Kill();
                Directory.Delete(dir, true);
            }
        }
    }
}
