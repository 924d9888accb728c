/*
 * Runs SQL Server commands against one fixed connection string. Each query method opens its own
 * connection and disposes it when it returns. CreateCommand prepares every command and turns null
 * input values into DBNull. The dictionary overload runs a batch inside one transaction.
 * BeginTransaction instead hands its open connection to the caller. SqlDbHelper only inherits this
 * behaviour.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Assistant.Kernel
{
    /// <summary>Runs SQL text or stored procedures on one SQL Server connection string, with the given parameters.</summary>
    public class MsSqlHelper
    {
        public MsSqlHelper(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        public DbParameter CreateParameter(string name, object value)
        {
            // A null value becomes DBNull.Value so SQL Server receives NULL. A SqlParameter whose
            // Value is null is not sent at all, and a procedure then reports it as missing.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>Opens a connection and begins a transaction on it; disposing the transaction does not close the connection.</summary>
        public DbTransaction BeginTransaction(IsolationLevel level)
        {
            // This connection is not disposed here; the caller owns it and must close it once the
            // transaction is finished.
            SqlConnection con = new SqlConnection(ConnectionString);
            con.Open();
            return con.BeginTransaction(level);
        }

        /// <summary>First column of the first row, or null when there is no row.</summary>
        public object ExecuteQueryAsSingle(string cmdText, CommandType cmdType = CommandType.Text, params DbParameter[] paras)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = CreateCommand(con, cmdText, cmdType, paras))
            {
                con.Open();
                // This also answers DBNull when the first cell holds SQL NULL.
                return cmd.ExecuteScalar();
            }
        }

        public DataTable ExecuteQueryAsDataTable(string cmdText, CommandType cmdType = CommandType.Text, params DbParameter[] paras)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = CreateCommand(con, cmdText, cmdType, paras))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                DataTable table = new DataTable();
                // Fill opens and closes the connection itself, so no Open call is needed.
                adapter.Fill(table);
                return table;
            }
        }

        public int ExecuteNonQuery(string cmdText, CommandType cmdType = CommandType.Text, params DbParameter[] paras)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = CreateCommand(con, cmdText, cmdType, paras))
            {
                con.Open();
                // Answers the number of affected rows that SQL Server reports.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs every statement (key: SQL text, value: its parameters) in one transaction; false and rolled back when one fails.</summary>
        public bool ExecuteNonQuery(IDictionary<string, DbParameter[]> sqls)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString))
            {
                con.Open();
                using (SqlTransaction trans = con.BeginTransaction())
                {
                    try
                    {
                        // Statements run in the dictionary's enumeration order. Keys are unique,
                        // so the same SQL text appears only once per batch.
                        foreach (KeyValuePair<string, DbParameter[]> sql in sqls)
                        {
                            using (SqlCommand cmd = CreateCommand(con, sql.Key, CommandType.Text, sql.Value))
                            {
                                // Every command must join the transaction; SqlClient rejects a
                                // command on a connection that has a pending transaction.
                                cmd.Transaction = trans;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The first failure stops the batch and undoes the earlier statements. The
                        // error is logged and the caller gets false instead of an exception.
                        trans.Rollback();
                        Logger.Error("批量执行SQL失败", ex);
                        return false;
                    }
                }
            }
        }

        protected static SqlCommand CreateCommand(SqlConnection con, string cmdText, CommandType cmdType, DbParameter[] paras)
        {
            SqlCommand cmd = new SqlCommand(cmdText, con) { CommandType = cmdType };
            if (paras != null)
            {
                foreach (DbParameter p in paras)
                {
                    // Only input and input-output parameters get DBNull; output and return-value
                    // parameters keep their value.
                    if (p.Value == null && (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput))
                    {
                        p.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }
    }

    /// <summary>The same SQL helper, used for the head-office (总部) database and the data transfer.</summary>
    public class SqlDbHelper : MsSqlHelper
    {
        /// <summary>
        /// Adds no behaviour of its own; it only gives the helper a second name.
        /// </summary>
        public SqlDbHelper(string connectionString) : base(connectionString)
        {
        }
    }
}
