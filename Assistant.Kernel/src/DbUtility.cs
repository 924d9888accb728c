/*
 * Each instance builds its commands on one SqlConnection. Plain executes open and close that
 * connection around a single call, while the transaction overloads move the command onto the
 * transaction's connection and leave opening and closing to the caller.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Assistant.Kernel.Data
{
    /// <summary>
    /// Builds commands on one SQL Server connection and runs them, opening and closing the connection
    /// around each call, or inside the caller's transaction. The programs' DAL classes of the same name
    /// derive from it and add overloads for their own Trans.
    /// </summary>
    public class DbUtility
    {
        /// <summary>The (closed) connection the commands of this instance are made on.</summary>
        public DbConnection connection;

        public DbUtility(string connectionString)
        {
            connection = CreateConnection(connectionString);
        }

        public static DbConnection CreateConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }

        /// <summary>
        /// Parameters are added afterwards with AddInParameter.
        /// </summary>
        public DbCommand GetStoredProcCommond(string storedProcedure)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandText = storedProcedure;
            cmd.CommandType = CommandType.StoredProcedure;
            return cmd;
        }

        public DbCommand GetSqlStringCommond(string sqlQuery)
        {
            DbCommand cmd = connection.CreateCommand();
            cmd.CommandText = sqlQuery;
            cmd.CommandType = CommandType.Text;
            return cmd;
        }

        public void AddInParameter(DbCommand cmd, string parameterName, DbType dbType, object value)
        {
            DbParameter p = cmd.CreateParameter();
            p.DbType = dbType;
            p.ParameterName = parameterName;
            // A null value is sent as DBNull, so the database receives NULL.
            p.Value = value ?? System.DBNull.Value;
            p.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(p);
        }

        /// <summary>
        /// The data adapter opens a closed connection itself and closes it again, so no Opened
        /// wrapper is needed; each result set becomes one table.
        /// </summary>
        public DataSet ExecuteDataSet(DbCommand cmd)
        {
            DataSet ds = new DataSet();
            using (DbDataAdapter adapter = SqlClientFactory.Instance.CreateDataAdapter())
            {
                adapter.SelectCommand = cmd;
                adapter.Fill(ds);
            }
            return ds;
        }

        public DataTable ExecuteDataTable(DbCommand cmd)
        {
            DataTable table = new DataTable();
            using (DbDataAdapter adapter = SqlClientFactory.Instance.CreateDataAdapter())
            {
                adapter.SelectCommand = cmd;
                adapter.Fill(table);
            }
            return table;
        }

        public int ExecuteNonQuery(DbCommand cmd)
        {
            return Opened(cmd, cmd.ExecuteNonQuery);
        }

        public object ExecuteScalar(DbCommand cmd)
        {
            return Opened(cmd, cmd.ExecuteScalar);
        }

        /// <summary>
        /// Close sits in finally, so the connection is closed even when the command throws. Opening
        /// a connection that is already open throws, so the command's connection must be closed on
        /// entry.
        /// </summary>
        private static T Opened<T>(DbCommand cmd, System.Func<T> run)
        {
            cmd.Connection.Open();
            try
            {
                return run();
            }
            finally
            {
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// The fill then runs on the transaction's connection as it stands.
        /// </summary>
        public DataTable ExecuteDataTable(DbCommand cmd, DbTransaction trans)
        {
            Enlist(cmd, trans);
            return ExecuteDataTable(cmd);
        }

        public int ExecuteNonQuery(DbCommand cmd, DbTransaction trans)
        {
            Enlist(cmd, trans);
            // Runs without Opened, so the transaction's connection must already be open, and it
            // stays open for the caller to commit or roll back.
            return cmd.ExecuteNonQuery();
        }

        private static void Enlist(DbCommand cmd, DbTransaction trans)
        {
            // Connection and Transaction are set together because a command cannot run under a
            // transaction that belongs to another connection.
            cmd.Connection = trans.Connection;
            cmd.Transaction = trans;
        }
    }
}
