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
                var call = new SqlCommand("pr_wct_kz_get_order_intid @0, @1", c);
                call.Parameters.AddWithValue("@0", "B2026000001");
                call.Parameters.AddWithValue("@1", "A01");
                using (var r = call.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(3, System.Convert.ToInt32(r["ret_value"]));
                }
                Assert.Equal("ab", new SqlCommand("SELECT ISNULL(NULL, 'a') + 'b'", c).ExecuteScalar());
                using (var r = new SqlCommand("SELECT ch_billno, int_id = MAX(int_id), 'lines' = COUNT(*) FROM selrofen_kz_orderdish GROUP BY ch_billno ORDER BY ch_billno", c).ExecuteReader())
                {
                    Assert.Equal("int_id", r.GetName(1));
                    Assert.Equal("lines", r.GetName(2));
                    Assert.True(r.Read());
                    Assert.Equal(2, System.Convert.ToInt32(r["int_id"]));
                }
                using (var r = new SqlCommand("SELECT CONVERT(varchar(19), MAX(dt_operdate), 120) AS d, MAX(dt_operdate) FROM selrofen_kz_table", c).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(r.GetDateTime(1).ToString("yyyy-MM-dd HH:mm:ss"), r.GetValue(0));
                }
            }
        }
    }
}
