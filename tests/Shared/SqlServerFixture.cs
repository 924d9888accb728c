// Shared test fixture: starts the SQL Server stand-in (stubs/SqlServer) once per test process on a free port.
// A test project includes it with <Compile Include="../Shared/*.cs" /> and a ProjectReference to stubs/SqlServer/SqlServerStandIn.csproj.
using System;

public static class SqlServerFixture
{
    static readonly Lazy<string> connection = new Lazy<string>(() => SqlServerStandIn.Server.Start(0));

    /// <summary>Connection string of this test process's stand-in server (fresh database from schema + seed).</summary>
    public static string ConnectionString => connection.Value;
}
