/*
 * Sends T-SQL through plain SqlClient to the fixture's server and checks the results. It covers a
 * procedure called by name with positional arguments and no EXEC, ISNULL with string
 * concatenation, "alias = expression" and quoted-string aliases in a select list, and CONVERT
 * style 120 against the raw datetime. It also checks that decimal fractions survive ISNULL and
 * division, that decimals converted to varchar join with text, and that a stored procedure with
 * output parameters still returns rows. Each test opens and disposes its own connection.
 */
using System.Data.SqlClient;
using Xunit;

namespace Libraries.Tests
{
    /// <summary>T-SQL forms the project sends, read by the SQL Server stand-in as SQL Server reads them.</summary>
    public class SqlServerStandInTests
    {
        [Fact]
        public void ProcedureWithoutExecNumericIsnullAndSelectListAliases()
        {
            using (var c = new SqlConnection(SqlServerFixture.ConnectionString))
            {
                c.Open();
                // The command text begins with the procedure name and keeps CommandType Text, so
                // the server has to read a bare name followed by arguments as a call.
                var call = new SqlCommand("pr_wct_kz_get_order_intid @0, @1", c);
                call.Parameters.AddWithValue("@0", "B2026000001");
                call.Parameters.AddWithValue("@1", "A01");
                using (var r = call.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(3, System.Convert.ToInt32(r["ret_value"]));
                }
                Assert.Equal("ab", new SqlCommand("SELECT ISNULL(NULL, 'a') + 'b'", c).ExecuteScalar());
                // GetName checks that "int_id = MAX(int_id)" and "'lines' = COUNT(*)" name their
                // columns instead of being read as comparisons.
                using (var r = new SqlCommand("SELECT ch_billno, int_id = MAX(int_id), 'lines' = COUNT(*) FROM selrofen_kz_orderdish GROUP BY ch_billno ORDER BY ch_billno", c).ExecuteReader())
                {
                    Assert.Equal("int_id", r.GetName(1));
                    Assert.Equal("lines", r.GetName(2));
                    Assert.True(r.Read());
                    Assert.Equal(2, System.Convert.ToInt32(r["int_id"]));
                }
                // Style 120 with varchar(19) gives yyyy-mm-dd hh:mi:ss, so column 0 must equal
                // column 1 formatted the same way in .NET.
                using (var r = new SqlCommand("SELECT CONVERT(varchar(19), MAX(dt_operdate), 120) AS d, MAX(dt_operdate) FROM selrofen_kz_table", c).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(r.GetDateTime(1).ToString("yyyy-MM-dd HH:mm:ss"), r.GetValue(0));
                }
            }
        }

        [Fact]
        public void DecimalsKeepTheirFractionsAndCharColumnsJoinAsText()
        {
            using (var c = new SqlConnection(SqlServerFixture.ConnectionString))
            {
                c.Open();
                // With the rows ordered by ch_dishno, two Reads land on 0000003, whose price must
                // read 12.50 and not a truncated whole number.
                using (var r = new SqlCommand("SELECT ISNULL(num_price1, 0) FROM selrofen_bt_dish WHERE ch_dishno IN ('0000001', '0000003') ORDER BY ch_dishno", c).ExecuteReader())
                {
                    Assert.True(r.Read() && r.Read());
                    Assert.Equal(12.50m, r.GetDecimal(0));
                }
                // 121 / 4 must come back as 30.25; an integer division would give 30.
                Assert.Equal(30.25m, new SqlCommand("DECLARE @amount decimal(18,2), @people int SET @amount = 121 SET @people = 4 SELECT @amount / @people", c).ExecuteScalar());
                // Both decimals must convert to text with their two fraction digits, so the joined
                // string carries 100.00 and 20.00.
                Assert.Equal("满100.00减20.00", new SqlCommand("SELECT '满' + CONVERT(varchar(10), a.num_amt) + '减' + CONVERT(varchar(10), a.num_ticket) FROM t_m_member_ticket a", c).ExecuteScalar());
                var special = new SqlCommand("MT_Get_Special_Inf", c) { CommandType = System.Data.CommandType.StoredProcedure };
                special.Parameters.AddWithValue("@iMTNo", "");
                special.Parameters.Add("@iResult", System.Data.SqlDbType.Int).Direction = System.Data.ParameterDirection.Output;
                special.Parameters.Add("@strResult", System.Data.SqlDbType.VarChar, 200).Direction = System.Data.ParameterDirection.Output;
                using (var r = special.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("YNNNNNY", r["WeekFlag"]);
                }
            }
        }
    }
}
