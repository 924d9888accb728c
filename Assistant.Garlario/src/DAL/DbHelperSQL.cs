using System;
using System.Data;
using System.Data.SqlClient;
using Assistant.Garlario.Core;
using Assistant.Kernel;

namespace Assistant.Garlario.DAL
{
    /// <summary>
    /// SQL helper of the local configuration tables, on the POS database the program was started on (the Kernel's MsSqlHelper).
    /// </summary>
    public static class DbHelperSQL
    {
        private static MsSqlHelper Helper => new MsSqlHelper(ServerConfig.Current.ConnectionString);

        /// <summary>True when the first column of the first row is a non-zero count.</summary>
        public static bool Exists(string strSql)
        {
            object obj = GetSingle(strSql);
            return obj != null && Convert.ToInt32(obj) != 0;
        }

        /// <summary>Runs the statement; the number of rows it touched.</summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            return Helper.ExecuteNonQuery(SQLString, CommandType.Text, cmdParms);
        }

        /// <summary>First column of the first row; null when there is no row or the value is DBNull.</summary>
        public static object GetSingle(string SQLString)
        {
            object obj = Helper.ExecuteQueryAsSingle(SQLString);
            return obj == DBNull.Value ? null : obj;
        }

        public static DataSet Query(string SQLString)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Helper.ExecuteQueryAsDataTable(SQLString));
            return ds;
        }
    }
}
