// Example host of PubConsole's HqDBHelper: connects to the POS database, lists its tables (dining tables)
// with a query, then runs the procedure MT_Get_Table_Inf and prints its output parameters.
using System;
using System.Data;
using System.Data.SqlClient;
using PubConsole;

static class Program
{
    static int Main(string[] args)
    {
        if (!HqDBHelper.SetSqlConn(args[0], args[1], args[2], args[3], args[4], "PubConsoleExample"))
            return 1;
        foreach (DataRow row in HqDBHelper.GetData("select ch_tableno, vch_tablename from selrofen_bt_table order by ch_tableno").Rows)
            Console.WriteLine(row[0] + " " + row[1]);

        var result = new SqlParameter("@iResult", SqlDbType.Int) { Direction = ParameterDirection.Output };
        var message = new SqlParameter("@strResult", SqlDbType.VarChar, 200) { Direction = ParameterDirection.Output };
        object ret = null;
        var tables = HqDBHelper.GetData("MT_Get_Table_Inf", new[] { new SqlParameter("@iMTNo", ""), result, message }, true, ref ret);
        Console.WriteLine($"MT_Get_Table_Inf: {tables.Rows.Count} rows, iResult={result.Value}, strResult={ret}");
        HqDBHelper.Dispose();
        return 0;
    }
}
