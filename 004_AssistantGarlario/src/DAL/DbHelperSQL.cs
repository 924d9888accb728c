using System;
using System.Data;
using System.Data.SqlClient;
using Assistant.Garlario.Core;

namespace Assistant.Garlario.DAL
{
    /// <summary>
    /// SQL helper of the local configuration tables, on the POS database the program was started on.
    /// </summary>
    public static class DbHelperSQL
    {
        /// <summary>True when the first column of the first row is a non-zero count.</summary>
        public static bool Exists(string strSql)
        {
            object obj = GetSingle(strSql);
            return obj != null && Convert.ToInt32(obj) != 0;
        }

        /// <summary>Runs the statement; the number of rows it touched.</summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(ServerConfig.Current.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                int rows = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>First column of the first row; null when there is no row or the value is DBNull.</summary>
        public static object GetSingle(string SQLString)
        {
            using (SqlConnection connection = new SqlConnection(ServerConfig.Current.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                connection.Open();
                object obj = cmd.ExecuteScalar();
                return obj == null || obj == DBNull.Value ? null : obj;
            }
        }

        public static DataSet Query(string SQLString)
        {
            using (SqlConnection connection = new SqlConnection(ServerConfig.Current.ConnectionString))
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(SQLString, connection).Fill(ds, "ds");
                return ds;
            }
        }
    }
}
