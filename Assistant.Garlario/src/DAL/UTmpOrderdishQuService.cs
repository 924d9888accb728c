/*
 * Stores and reads settings held as name/value rows in selrofen_wx_parameter and
 * selrofen_sys_parameter, and reads the company name and branch number from selrofen_sys_company.
 * Every method goes through one MsSqlHelper, built in the constructor from the connection string
 * in ServerConfig.Current. Reads hand back a default string instead of null when no row is found:
 * "" for the wx parameters and branch data, "0" for the two mode settings. The two mode settings
 * are written as an upsert: an existence check picks either an INSERT or an UPDATE.
 */
using Assistant.Garlario.Core;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using Assistant.Kernel;

namespace Assistant.Garlario.DAL
{
    public class UTmpOrderdishQuService
    {
        /// <summary>
        /// Shared by every method; it is created once per service instance.
        /// </summary>
        MsSqlHelper _databaseHelper;
        public UTmpOrderdishQuService() {
            _databaseHelper = new MsSqlHelper(ServerConfig.Current.ConnectionString);
        }
        /// <summary>
        /// Returns the first column of the matching row as text, or "" when the query yields null.
        /// </summary>
        public string GetWXParament(string parano)
        {
            string sql = "select vch_value from selrofen_wx_parameter where vch_parameter = @parano";
            // A null parano is sent as "", so it looks up the row keyed by an empty string instead
            // of failing.
            object ret = _databaseHelper.ExecuteQueryAsSingle(sql, System.Data.CommandType.Text, new DbParameter[] { new SqlParameter("@parano", parano ?? "") });
            if (ret != null) {
                return ret.ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns whatever the helper reports for running the batch of statements.
        /// </summary>
        public bool SaveWXParament(string parano,string value,string descript)
        {
            IDictionary<string, DbParameter[]> sqlCommondParams = new Dictionary<string, DbParameter[]>();
            // Pairing a delete of the same key with the insert means saving an existing parameter
            // replaces its row instead of adding a second one.
            sqlCommondParams.Add("delete from selrofen_wx_parameter where vch_parameter = @parano", new DbParameter[] { new SqlParameter("@parano", parano ?? "") });
            sqlCommondParams.Add(@"INSERT INTO dbo.selrofen_wx_parameter
                                        ( vch_parameter ,
                                          vch_value ,
                                          vch_explain
                                        )
                                VALUES  ( @parano , 
                                          @value , 
                                          @descript 
                                        )", new DbParameter[] {
                                            new SqlParameter("@parano", parano ?? ""),
                                            new SqlParameter("@value", value ?? ""),
                                            new SqlParameter("@descript", descript ?? "")
                                        });

            bool ret = _databaseHelper.ExecuteNonQuery(sqlCommondParams);
            return ret;
        }
        

        /// <summary>
        /// Issues two separate single-value queries against the same table, one for the company
        /// name and one for the branch number.
        /// </summary>
        public string GetWXBranchNo(out string compay)
        {
            string sql = $"select top 1 vch_company from selrofen_sys_company ";
            object ret = _databaseHelper.ExecuteQueryAsSingle(sql, System.Data.CommandType.Text, new DbParameter[0]);
            // The company name goes out through the out parameter, and is "" when no value comes
            // back.
            compay = ret == null?"":ret.ToString();

            sql = $"select top 1 ch_branchno from selrofen_sys_company ";
            ret = _databaseHelper.ExecuteQueryAsSingle(sql, System.Data.CommandType.Text, new DbParameter[0]);
            if (ret != null) { 
                return ret.ToString();
            }
            return "";
        }

        public bool ClearParament() {
            IDictionary<string, DbParameter[]> sqlCommondParams = new Dictionary<string, DbParameter[]>();
            // Removes a fixed set of six wx keys in one statement. It passes no parameters because
            // every value is a literal.
            sqlCommondParams.Add($"delete from selrofen_wx_parameter where vch_parameter in ('wx_reg_mobile','wx_reg_pwd','wx_reg_shopid','wx_reg_user','wx_reg_intervaltime','wx_shopid')", null);
            bool ret = _databaseHelper.ExecuteNonQuery(sqlCommondParams);
            return ret;
        }
        
        public bool SaveTableModePara(string value)
        {
            // Only tests whether any row exists for the key. The answer picks the INSERT or UPDATE
            // statement below.
            string sql = $"SELECT 1 FROM dbo.selrofen_sys_parameter WHERE vch_parameter = 'xcx_tablemode'";
            object ret = _databaseHelper.ExecuteQueryAsSingle(sql, CommandType.Text, new DbParameter[0]);
            if (ret == null){
                sql = $@"INSERT INTO selrofen_sys_parameter(vch_parameter,vch_explain,vch_value)
VALUES ('{"xcx_tablemode"}','{"小程序二维码模式"}',@value)";
            }else{
                sql = "update selrofen_sys_parameter set vch_value = @value where vch_parameter = 'xcx_tablemode'";
            }
            // Both statements bind @value, with null saved as "". The method returns true without
            // checking what the helper reports.
            _databaseHelper.ExecuteNonQuery(sql, CommandType.Text, new DbParameter[] { new SqlParameter("@value", value ?? "") });
            return true;
        }

        public string GetTableModePara()
        {
            string sql = $"SELECT vch_value FROM dbo.selrofen_sys_parameter WHERE vch_parameter = 'xcx_tablemode'";
            object ret = _databaseHelper.ExecuteQueryAsSingle(sql, CommandType.Text, new DbParameter[0]);
            // If the key was never saved, this gives "0". After SaveTableModePara("2") it gives
            // "2".
            return ret == null ? "0" : ret.ToString();
        }
        public bool SavePayModePara(string value)
        {
            // Uses the same upsert as the table mode, keyed on xcx_paymode.
            string sql = $"SELECT 1 FROM dbo.selrofen_sys_parameter WHERE vch_parameter = 'xcx_paymode'";
            object ret = _databaseHelper.ExecuteQueryAsSingle(sql, CommandType.Text, new DbParameter[0]);
            if (ret == null)
            {
                sql = $@"INSERT INTO selrofen_sys_parameter(vch_parameter,vch_explain,vch_value)
VALUES ('{"xcx_paymode"}','{"小程序支付方式"}',@value)";
            }
            else
            {
                sql = "update selrofen_sys_parameter set vch_value = @value where vch_parameter = 'xcx_paymode'";
            }
            _databaseHelper.ExecuteNonQuery(sql, CommandType.Text, new DbParameter[] { new SqlParameter("@value", value ?? "") });
            return true;
        }

        public string GetPayModePara()
        {
            string sql = $"SELECT vch_value FROM dbo.selrofen_sys_parameter WHERE vch_parameter = 'xcx_paymode'";
            object ret = _databaseHelper.ExecuteQueryAsSingle(sql, CommandType.Text, new DbParameter[0]);
            // As with the table mode, a missing row reads as "0".
            return ret == null ? "0" : ret.ToString();
        }
    }
}
