// Shared test fixture: starts the SQL Server stand-in (stubs/SqlServer) once per test process on a free port.
// A test project includes it with <Compile Include="../Shared/*.cs" /> and a ProjectReference to stubs/SqlServer/SqlServerStandIn.csproj.
using System;
using System.Net;
using System.Net.Sockets;

public static class SqlServerFixture
{
    static readonly Lazy<string> connection = new Lazy<string>(() =>
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return SqlServerStandIn.Server.Start(port);
    });

    /// <summary>Connection string of this test process's stand-in server (fresh database from schema + seed).</summary>
    public static string ConnectionString => connection.Value;
}
