// Example host of the schema upgrader: at start-up it hands UpgradeManager the POS database to bring up to
// the srm scripts shipped in Assistant.Resource, waits for its worker to finish and reads the setup-state row the run writes.
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using Assistant.Resource;

static class Program
{
    static object Scalar(string connection, string sql)
    {
        using (var c = new SqlConnection(connection))
        {
            c.Open();
            return new SqlCommand(sql, c).ExecuteScalar();
        }
    }

    static int Main(string[] args)
    {
        // The upgrade runs on a worker thread that ends with the process: wait for UpgradeManager's working flag to drop.
        var working = typeof(UpgradeManager).GetField("_workingState", BindingFlags.NonPublic | BindingFlags.Static);
        UpgradeManager.AddTask("Pos", "srm", "1.0.1.0", args[0]);
        for (int i = 0; i < 300 && (bool)working.GetValue(null); i++) Thread.Sleep(100);
        var state = Scalar(args[0], "SELECT PValue FROM sys_Assistant_paramter WHERE Pkey = 'assistant.restv8.Pos.SetupState'");
        if (state != null)
        {
            Console.WriteLine("setup state: " + state);
            Console.WriteLine("xcx_mq_helper present: " + Scalar(args[0], "SELECT COUNT(*) FROM sysobjects WHERE name = 'xcx_mq_helper'"));
            return 0;
        }
        Console.WriteLine("no upgrade recorded");
        return 1;
    }
}
