/*
 * Runs SQL against a SQLite database named by ConnectString, opening a new connection per call
 * unless the caller supplies a transaction from BeginSQLTrans. Query methods return a DataTable, a
 * scalar or an open reader; write methods return a row count or 1. Before writing, they reset the
 * file at LocalDbPath to Normal attributes when it carries others. SqlLiteTranParm pairs a
 * statement with its parameters, so single statements and batches can be passed as objects. The
 * batch overloads run every statement inside one transaction that is rolled back on the first
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Assistant.Kernel;
using System.Linq;

namespace Assistant.Service
{
    /// <summary>
    /// SQLite  
    /// 引用文件:System.Data.SQLite.dll
    /// </summary>
    public class SqliteHelper
    {
        /// <summary>
        /// Every method builds its connections from this string, so it must be set before any query
        /// runs.
        /// </summary>
        private string _connectString = string.Empty;
        /// <summary>
        /// Path of the database file whose attributes the write methods reset; when no file exists
        /// at this path, the reset is skipped.
        /// </summary>
        private string _localDbPath = string.Empty;
        /// <summary>
        /// 数据连接字符串
        /// </summary>
        public string ConnectString
        {
            get
            {
                return _connectString;
            }
            set
            {
                _connectString = value;
            }
        }

        public string LocalDbPath
        {
            get
            {
                return _localDbPath;
            }
            set
            {
                _localDbPath = value;
            }
        }


        /// <summary>
        /// Opens a connection to check that strConn works; a failure to open surfaces as an
        /// exception from Open rather than as a false result.
        /// </summary>
        public static bool TestLite(string strConn)
        {
            SQLiteConnection conn = new SQLiteConnection(strConn);
            conn.Open();
            if (conn.State != ConnectionState.Open)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="strSql"></param>
        public DataTable GetData(string strSql)
        {
            // Passes a null parameter array, which the overload treats as no parameters.
            return GetData(strSql, null);
        }


        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="cmdParams"></param>
        /// <returns></returns>
        public DataTable GetData(string strSql, SQLiteParameter[] cmdParams)
        {
            // The using block disposes the connection after the table is filled, even when Fill
            // throws.
            using (SQLiteConnection conn = new SQLiteConnection(_connectString))
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                    if (cmdParams != null)
                    {
                        foreach (SQLiteParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    conn.Open();
                    DataTable dt = new DataTable();
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(dt);
                    return dt;
                }
                catch (SQLiteException e)
                {
                    // A SQLiteException is rethrown as a plain Exception carrying only its
                    // message, so callers cannot catch it by type; other exception types pass
                    // through unchanged.
                    throw new Exception(e.Message);
                }
            }
        }



        /// <summary>
        /// 得到数据流
        /// </summary>
        /// <param name="strSql"></param>
        public SQLiteDataReader GetReader(string strSql)
        {
            return GetReader(strSql, null);
        }


        /// <summary>
        /// 得到数据流
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public SQLiteDataReader GetReader(string strSql, params SQLiteParameter[] cmdParms)
        {
            // The connection is not in a using block because the returned reader owns it.
            // CommandBehavior.CloseConnection closes it when the reader is closed, so callers must
            // dispose the reader.
            SQLiteConnection conn = new SQLiteConnection(_connectString);
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                if (cmdParms != null)
                {
                    foreach (SQLiteParameter parameter in cmdParms)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                }
                conn.Open();
                SQLiteDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Clearing the collection after execution detaches the caller's parameter objects
                // from this command.
                cmd.Parameters.Clear();
                return reader;
            }
            catch (SQLiteException e)
            {
                // On a SQLite error no reader was handed out, so the connection is disposed here
                // before the message is rethrown.
                conn.Dispose();
                throw new Exception(e.Message);
            }
        }



        /// <summary>
        /// 执行SQL语句,返回影响的行数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>影响的行数</returns>
        public object GetSingle(string strSql)
        {
            return GetSingle(strSql, null);
        }




        /// <summary>
        /// 执行SQL语句,返回影响的行数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="cmdParams">参数数组</param>
        /// <returns>影响的行数</returns>
        public object GetSingle(string strSql, SQLiteParameter[] cmdParams)
        {
            using (SQLiteConnection conn = new SQLiteConnection(_connectString))
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                    if (cmdParams != null)
                    {
                        foreach (SQLiteParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    conn.Open();
                    // ExecuteScalar yields the first column of the first row, or null when the
                    // query returns no rows.
                    object obj = cmd.ExecuteScalar();
                    return obj;
                }
                catch (SQLiteException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// Same query path as GetData(string, SQLiteParameter[]) but driven by a SqlLiteTranParm. A
        /// null descriptor returns null without opening a connection, and exceptions are rethrown
        /// as the same objects instead of being wrapped.
        /// </summary>
        public DataTable GetData(SqlLiteTranParm sqlParam)
        {
            DataTable dt = null;

            if (sqlParam == null)
            {
                return dt;
            }
            SQLiteConnection conn = null;

            try
            {
                conn = new SQLiteConnection(_connectString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = sqlParam.CommandText;
                if (sqlParam.SqlParam != null)
                {
                    foreach (SQLiteParameter tmp in sqlParam.SqlParam)
                    {
                        cmd.Parameters.Add(tmp);
                    }
                }
                SQLiteDataAdapter sda = new SQLiteDataAdapter();
                sda.SelectCommand = cmd;
                dt = new DataTable();
                sda.Fill(dt);
            }
            catch (InvalidOperationException err)
            {
                throw err;
            }
            catch (SQLiteException err)
            {
                throw err;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                // The finally block closes the connection whether Fill succeeded or threw.
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return dt;
        }



        /// <summary>
        /// Scalar counterpart of GetData(SqlLiteTranParm): a null descriptor returns null,
        /// otherwise it returns ExecuteScalar's first column of the first row.
        /// </summary>
        public object GetSingle(SqlLiteTranParm sqlParam)
        {
            object reO = null;

            if (sqlParam == null)
            {
                return reO;
            }
            SQLiteConnection conn = null;

            try
            {
                conn = new SQLiteConnection(_connectString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = sqlParam.CommandText;
                if (sqlParam.SqlParam != null)
                {
                    foreach (SQLiteParameter tmp in sqlParam.SqlParam)
                    {
                        cmd.Parameters.Add(tmp);
                    }
                }
                reO = cmd.ExecuteScalar();
            }
            catch (InvalidOperationException err)
            {
                throw err;
            }
            catch (SQLiteException err)
            {
                throw err;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return reO;
        }

        /// <summary>
        /// 执行SQL语句,返回影响的行数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>影响的行数</returns>
        public int ExecuteSql(string strSql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(_connectString))
            {
                try
                {
                    // Resets the database file to Normal when it exists and has any other
                    // attribute set, for example ReadOnly or Archive, before the write opens it.
                    if (System.IO.File.Exists(LocalDbPath) && System.IO.File.GetAttributes(LocalDbPath) != System.IO.FileAttributes.Normal)
                    {
                        System.IO.File.SetAttributes(LocalDbPath, System.IO.FileAttributes.Normal);
                    }

                    SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                    conn.Open();
                    // ExecuteNonQuery returns the number of rows the statement changed.
                    int rows = cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (SQLiteException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// 执行SQL语句,返回影响的行数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="cmdParams">参数数组</param>
        /// <returns>影响的行数</returns>
        public int ExecuteSql(string strSql, SQLiteParameter[] cmdParams)
        {
            using (SQLiteConnection conn = new SQLiteConnection(_connectString))
            {
                try
                {
                    if (System.IO.File.Exists(LocalDbPath) && System.IO.File.GetAttributes(LocalDbPath) != System.IO.FileAttributes.Normal)
                    {
                        System.IO.File.SetAttributes(LocalDbPath, System.IO.FileAttributes.Normal);
                    }

                    SQLiteCommand cmd = new SQLiteCommand(strSql, conn);
                    if (cmdParams != null)
                    {
                        foreach (SQLiteParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    conn.Open();
                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
                catch (SQLiteException e)
                {
                    throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// Opens a connection and starts a transaction on it. The caller owns both: pass the
        /// transaction to ExecuteSql(string, SQLiteParameter[], SQLiteTransaction), then commit or
        /// roll back, and close trans.Connection afterwards.
        /// </summary>
        public SQLiteTransaction BeginSQLTrans()
        {
            SQLiteConnection conn = new SQLiteConnection(_connectString);
            conn.Open();
            SQLiteTransaction dbtrans = conn.BeginTransaction();
            return dbtrans;
        }

        /// <summary>
        /// 执行SQL语句,返回影响的行数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="cmdParams">参数数组</param>
        /// <param name="trans">事务对象</param>
        /// <returns>影响的行数</returns>
        public int ExecuteSql(string strSql, SQLiteParameter[] cmdParams, SQLiteTransaction trans)
        {
            int reI = 0;
            // The command runs on the transaction's own connection, so trans must not be null;
            // trans.Connection is read here, before the try.
            using (SQLiteCommand cmd = new SQLiteCommand(strSql, trans.Connection))
            {
                try
                {
                    if (System.IO.File.Exists(LocalDbPath) && System.IO.File.GetAttributes(LocalDbPath) != System.IO.FileAttributes.Normal)
                    {
                        System.IO.File.SetAttributes(LocalDbPath, System.IO.FileAttributes.Normal);
                    }

                    if (cmdParams != null)
                    {
                        foreach (SQLiteParameter parameter in cmdParams)
                        {
                            cmd.Parameters.Add(parameter);
                        }
                    }
                    if (trans != null)
                    {//判断有没有事件，有就添加
                        cmd.Transaction = trans;
                    }
                    // Nothing is committed here; changes stay pending until the caller commits the
                    // transaction.
                    reI = cmd.ExecuteNonQuery();
                }
                catch (SQLiteException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return reI;
        }

        public int ExecuteSql(List<SqlLiteTranParm> lstSqliteParam)
        {
            // A null or empty batch returns 1 without touching the database.
            if (lstSqliteParam == null || lstSqliteParam.Count <= 0)
            {
                return 1;
            }
            SQLiteConnection conn = null;
            SQLiteTransaction trans = null;
            try
            {
                if (System.IO.File.Exists(LocalDbPath) && System.IO.File.GetAttributes(LocalDbPath) != System.IO.FileAttributes.Normal)
                {
                    System.IO.File.SetAttributes(LocalDbPath, System.IO.FileAttributes.Normal);
                }
                conn = new SQLiteConnection(_connectString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // All statements share this one transaction. With two statements where the second
                // fails, the first statement's changes are rolled back as well.
                trans = conn.BeginTransaction();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = conn;
                    foreach (SqlLiteTranParm sqlParam in lstSqliteParam)
                    {
                        cmd.CommandText = sqlParam.CommandText;
                        cmd.Transaction = trans;
                        if (sqlParam.SqlParam != null)
                        {
                            foreach (SQLiteParameter tmp in sqlParam.SqlParam)
                            {
                                cmd.Parameters.Add(tmp);
                            }
                        }

                        cmd.ExecuteNonQuery();
                        // Parameters are cleared after each statement so that the next one starts
                        // with only its own parameters on the shared command.
                        cmd.Parameters.Clear();
                    }
                }
                trans.Commit();
            }
            catch (InvalidOperationException err)
            {
                // The rollback runs before the exception is rethrown, and the finally block then
                // closes the connection.
                if (trans != null && conn != null)
                {
                    trans.Rollback();
                }
                throw err;
            }
            catch (SQLiteException err)
            {
                if (trans != null && conn != null)
                {
                    trans.Rollback();
                }
                throw err;
            }
            catch (Exception err)
            {
                if (trans != null && conn != null)
                {
                    trans.Rollback();
                }
                throw err;
            }
            finally
            {
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            // The result is 1 whenever the commit succeeds, whatever the number of changed rows;
            // failures are reported only by exceptions.
            return 1;
        }

        /// <summary>
        /// Runs one statement without a transaction. A null descriptor returns 1, and success
        /// returns 1 whatever the number of changed rows.
        /// </summary>
        public int ExecuteSql(SqlLiteTranParm sqlParam)
        {
            if (sqlParam == null)
            {
                return 1;
            }
            SQLiteConnection conn = null;

            try
            {
                if (System.IO.File.Exists(LocalDbPath) && System.IO.File.GetAttributes(LocalDbPath) != System.IO.FileAttributes.Normal)
                {
                    System.IO.File.SetAttributes(LocalDbPath, System.IO.FileAttributes.Normal);
                }
                conn = new SQLiteConnection(_connectString);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = sqlParam.CommandText;
                    if (sqlParam.SqlParam != null)
                    {
                        foreach (SQLiteParameter tmp in sqlParam.SqlParam)
                        {
                            cmd.Parameters.Add(tmp);
                        }
                    }

                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
            }
            catch (InvalidOperationException err)
            {
                throw err;
            }
            catch (SQLiteException err)
            {
                throw err;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
            return 1;
        }

        /// <summary>
        /// 判断列是否已经存在，根据网上的方法
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool HasColumnExists(string tableName, string columnName)
        {
            DataTable dt = null;
            //创建sql语句
            var sql = string.Format("PRAGMA table_info(\"{0}\")", (tableName ?? string.Empty).Replace("\"", "\"\""));
            // Double quotes in the table name are doubled before it is quoted, so my"tab becomes
            // "my""tab", and a null name becomes an empty string.
            dt = ExecuteQueryAsDataTable(sql, CommandType.Text);
            var hasColumnExists = dt.Rows.OfType<DataRow>().Any(r => r["name"].ToString().Equals(columnName, StringComparison.CurrentCultureIgnoreCase));
            return hasColumnExists;
        }


        public DataTable ExecuteQueryAsDataTable(string cmdText, CommandType cmdType = CommandType.Text, params System.Data.Common.DbParameter[] paras)
        {
            DataTable dt = new DataTable("DataTable");

            // The adapter is built from the command text and the connection string, and it opens
            // and closes its own connection during Fill.
            using (System.Data.Common.DbDataAdapter adapter = new SQLiteDataAdapter(cmdText, this.ConnectString))
            {
                adapter.SelectCommand.CommandType = cmdType;

                // The parameter collection is replaced only when at least one parameter is given.
                if (paras != null && paras.Length > 0)
                {
                    adapter.SelectCommand.Parameters.Clear();
                    adapter.SelectCommand.Parameters.AddRange(paras);
                }

                adapter.Fill(dt);
            }

            return dt;
        }


        /// <summary>
        /// Runs each dictionary key as a SQL statement with its parameter array, all inside one
        /// transaction. It returns true after the commit; a failure is rolled back and rethrown, so
        /// the caller never receives false.
        /// </summary>
        public bool ExecuteNonQuery(IDictionary<string, System.Data.Common.DbParameter[]> cmdDic, int commandTimeout = 60)
        {
            bool rtBool = false;
            using (System.Data.Common.DbConnection conn = new SQLiteConnection(this.ConnectString))
            {
                System.Data.Common.DbTransaction trans = null;
                try
                {
                    //开启事务
                    conn.Open();
                    trans = conn.BeginTransaction();

                    System.Data.Common.DbCommand cmd = conn.CreateCommand();
                    // commandTimeout, in seconds, applies to each statement in turn.
                    cmd.CommandTimeout = commandTimeout;
                    cmd.Transaction = trans;

                    // Statements run in the dictionary's enumeration order, and because the SQL
                    // text is the key, each distinct statement runs once.
                    foreach (var cmdText in cmdDic.Keys)
                    {
                        cmd.CommandText = cmdText;
                        cmd.CommandType = System.Data.CommandType.Text;

                        // Parameters are replaced only when the entry supplies some, so an entry
                        // with a null or empty array runs with the previous entry's parameters
                        // still attached.
                        if (cmdDic[cmdText] != null && cmdDic[cmdText].Length > 0)
                        {
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddRange(cmdDic[cmdText]);
                        }

                        cmd.ExecuteNonQuery();
                    }
                    trans.Commit();
                    rtBool = true;
                }
                catch (Exception ex)
                {
                    rtBool = false;

                    if (trans != null && conn.State == ConnectionState.Open)
                        trans.Rollback();

                    throw ex;
                }
            }
            return rtBool;
        }
    }

    /// <summary>
    /// SQL语句相关信息实体类
    /// </summary>    
    public class SqlLiteTranParm
    {
        private string _commandText = string.Empty;
        /// <summary>
        /// Starts null, and every consumer shown skips parameter binding when it is null.
        /// </summary>
        private List<SQLiteParameter> _sqlParam;

        /// <summary>
        /// SQL语句
        /// </summary>
        public string CommandText
        {
            get
            {
                return _commandText;
            }
            set
            {
                _commandText = value;
            }
        }



        /// <summary>
        /// 存储过程参数
        /// </summary>
        public List<SQLiteParameter> SqlParam
        {
            get
            {
                return _sqlParam;
            }
            set
            {
                _sqlParam = value;
            }
        }
    }
}
