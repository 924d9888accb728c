// Stand-in for the POS's SQL Server: SqlServerStandIn.exe port [dbfile] serves a fresh database on 127.0.0.1:port.
using System;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: SqlServerStandIn.exe port [dbfile]"); Environment.Exit(2); }
            var conn = Server.Start(int.Parse(args[0]), args.Length > 1 ? args[1] : null);
            Console.WriteLine("SQL Server stand-in listening: " + conn);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
