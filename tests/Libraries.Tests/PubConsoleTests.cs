/*
 * Checks HqDBHelper against the SQL Server fixture. The static constructor runs once for both
 * tests. It splits the fixture's connection string into host and port and passes them to
 * SetSqlConn. One test runs a parameterised select, then runs MT_Get_Table_Inf twice: once through
 * GetData with its procedure flag and once through ExecuteSql, each time getting "OK" in the ref
 * argument. The other test shows that ExecuteSqlTran keeps nothing when one of its statements
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using PubConsole;
using Xunit;

namespace Libraries.Tests
{
    public class PubConsoleTests
    {
        static PubConsoleTests()
        {
            var b = new SqlConnectionStringBuilder(SqlServerFixture.ConnectionString);
            // DataSource must read "host,port"; without a comma, server[1] throws.
            var server = b.DataSource.Split(',');
            Assert.True(HqDBHelper.SetSqlConn(server[0], server[1], b.InitialCatalog, b.UserID, b.Password, "PubConsoleTests"));
        }

        [Fact]
        public void QueriesAndRunsAProcedureWithOutput()
        {
            var dt = HqDBHelper.GetData("select vch_tablename from selrofen_bt_table where ch_tableno = @no", new SqlParameter("@no", "A01"));
            Assert.Equal("大厅1号", dt.Rows[0][0]);

            // ret is passed by ref and comes back holding "OK" from the procedure call.
            object ret = null;
            var tables = HqDBHelper.GetData("MT_Get_Table_Inf", new[] {
                new SqlParameter("@iMTNo", ""),
                new SqlParameter("@iResult", SqlDbType.Int) { Direction = ParameterDirection.Output },
                new SqlParameter("@strResult", SqlDbType.VarChar, 200) { Direction = ParameterDirection.Output } }, true, ref ret);
            // The procedure's result set has three rows, one per table in the fixture.
            Assert.Equal(3, tables.Rows.Count);
            Assert.Equal("OK", ret);

            ret = null;
            // The same procedure is run through the list form, which answers 1 for this single
            // command and fills ret in the same way.
            Assert.Equal(1, HqDBHelper.ExecuteSql(new List<SqlServerParam> { new SqlServerParam { CommandText = "MT_Get_Table_Inf", IsStore = true, SqlParam = new[] {
                new SqlParameter("@iMTNo", ""),
                new SqlParameter("@iResult", SqlDbType.Int) { Direction = ParameterDirection.Output },
                new SqlParameter("@strResult", SqlDbType.VarChar, 200) { Direction = ParameterDirection.Output } } } }, ref ret));
            Assert.Equal("OK", ret);
        }

        [Fact]
        public void TransactionIsAllOrNothing()
        {
            var ok = new SqlTranParm { CommandText = "insert into sys_Assistant_paramter(Pkey, PValue) values (@k, '1')", Parameters = new[] { new SqlParameter("@k", "Tran.Test") } };
            // The key XCX.User is expected to exist already, so this second insert fails after the
            // first one has run.
            var dup = new SqlTranParm { CommandText = "insert into sys_Assistant_paramter(Pkey, PValue) values ('XCX.User', '1')", Parameters = new SqlParameter[0] };
            Assert.ThrowsAny<Exception>(() => HqDBHelper.ExecuteSqlTran(new List<SqlTranParm> { ok, dup }));
            // Exists must be false, which shows that ok's row was rolled back along with the
            // failing insert.
            Assert.False(HqDBHelper.Exists("select count(1) from sys_Assistant_paramter where Pkey = 'Tran.Test'"));
        }
    }
}
