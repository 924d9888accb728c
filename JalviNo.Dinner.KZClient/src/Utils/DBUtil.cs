/*
 * Tries to open a SQL Server connection with the given string and reports whether it worked. Any
 * exception is logged with its message and returned as false instead of being thrown.
 */
using System;
using System.Data.SqlClient;

namespace JalviNo.Dinner.WCT3.KZClientService.Utils
{
    public static class DBUtil
    {
        /// <summary>Whether the database answers on this connection string.</summary>
        public static bool TestConnection(string connectionString)
        {
            try
            {
                // The connection is disposed as soon as Open succeeds, and nothing is queried.
                using (var con = new SqlConnection(connectionString))
                    con.Open();
                return true;
            }
            catch (Exception ex)
            {
                ClientLogger.Info("数据库连接失败：" + ex.Message);
                return false;
            }
        }
    }
}
