// Stand-in for the POS's SQL Server: SqlServerStandIn.exe port [dbfile] [Password=x] serves a fresh database on 127.0.0.1:port
// (with Password=x only to logins that give that password).
using System;
using System.Linq;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: SqlServerStandIn.exe port [dbfile] [Password=x]"); Environment.Exit(2); }
            var password = args.Skip(1).FirstOrDefault(a => a.StartsWith("Password="));
            var conn = Server.Start(int.Parse(args[0]), args.Skip(1).FirstOrDefault(a => a != password), password?.Substring("Password=".Length));
            Console.WriteLine("SQL Server stand-in listening: " + conn);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
