/*
 * Static SQL Server helper built around one process-wide SqlConnection, _conn, created by
 * SetSqlConn and reused by almost every query method, which opens it when it is not open. Every
 * GetData overload, ExcutePagingDataTable and the SqlServerParam overloads of ExecuteSql without a
 * transaction close it in finally, while GetSingle, the readers, most ExecuteSql overloads and
 * ExecuteSqlTran leave it open, so its state after a call depends on which method ran. Overloads
 * given an IDbTransaction or SqlTransaction run on that transaction's connection, and
 * HqSoftKeyFlag and TestConnect with server details open their own short-lived connections.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace PubConsole
{
    #region
    /// <summary>
    /// 数据库访问抽象公共类
    /// </summary>
    #endregion
    public class HqDBHelper
    {

        //数据库访问抽象公共类
        public HqDBHelper() { }

        /// <summary>
        /// Read only by the parameterless SetSqlConn; the overload taking server details neither
        /// reads nor writes it. It starts as an empty string, which passes that method's null check
        /// and fails only when the connection is opened.
        /// </summary>
        private static string _connectString = "";            //公用的数据库连接字符串
        /// <summary>
        /// Shared by every method that does not take a transaction. It stays null until a
        /// SetSqlConn call creates it, so methods that read _conn.State before then throw
        /// NullReferenceException; CloseSqlConn closes it but keeps the object, which later calls
        /// reopen.
        /// </summary>
        private static SqlConnection _conn = null;                //公用的数据库连接对象

        public static string ConnectString
        {
            get { return HqDBHelper._connectString; }
            set { HqDBHelper._connectString = value; }
        }

        #region 公用方法
        /// <summary>
        /// 设置当前数据库连接
        /// </summary>
        /// <param name="ServerName"></param>
        /// <param name="DbName"></param>
        /// <param name="DbUser"></param>
        /// <param name="DbPass"></param>
        /// <returns></returns>
        public static bool SetSqlConn(string ServerName, string ServerPort, string DbName, string DbUser, string DbPass, string AppId)
        {
            try
            {
                // GetConnectString always returns a string; a null server, database, user or
                // password throws NullReferenceException from Trim, which is rethrown to the
                // caller.
                string sConnString = GetConnectString(ServerName, ServerPort, DbName, DbUser, DbPass, AppId);
                if (sConnString == null)
                {
                    throw new Exception("未指定数据库连接参数！");
                }
                // The previous connection is closed before the field is replaced, so any reader or
                // transaction still open on it ends here.
                CloseSqlConn();
                // The live connection carries AppId with "_work" appended as its Application Name,
                // e.g. AppId "pos" gives "Application Name=pos_work", which differs from the
                // "_app" name used by HqSoftKeyFlag.
                _conn = new SqlConnection(GetConnectString(ServerName, ServerPort, DbName, DbUser, DbPass, AppId + "_work"));
                _conn.Open();
                return _conn.State == ConnectionState.Open;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Exception e)            
            {
                throw e;
            }
        }

        /// <summary>
        /// 设置当前数据库连接
        /// </summary>  
        /// <returns></returns>
        public static bool SetSqlConn()
        {
            // Unlike the overload with server details, this one reports failure by logging the
            // exception and returning false instead of throwing.
            try
            {
                string sConnString = HqDBHelper._connectString;
                if (sConnString == null)
                {
                    throw new Exception("未指定数据库连接参数！");
                }

                // An already open connection is reused as is, even if ConnectString has changed
                // since it was opened; in any other state it is closed and rebuilt from the
                // current ConnectString.
                if (_conn != null && _conn.State == ConnectionState.Open)
                {
                    return true;
                }

                CloseSqlConn();
                _conn = new SqlConnection(sConnString);
                _conn.Open();
                return _conn.State == ConnectionState.Open;
            }
            catch (System.InvalidOperationException e)
            {
                LogWriter.WriteErrLog(e);
            }
            catch (System.Exception e)
            {
                LogWriter.WriteErrLog(e);
            }
            return false;
        }

        /// <summary>
        /// 关闭当前数据库连接
        /// </summary>
        /// <returns></returns>
        public static bool CloseSqlConn()
        {
            // No connection yet counts as closed, so this returns true without doing anything.
            if (_conn == null) return true;

            try
            {
                if (_conn.State != ConnectionState.Closed)
                    _conn.Close();
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Exception e)
            {
                throw e;
            }
            // Reports whether Close took effect; a failing Close has already been rethrown above.
            if (_conn.State == ConnectionState.Closed)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获得数据库连接字符串信息
        /// </summary>
        /// <param name="ServerName"></param>
        /// <param name="ServerPort"></param>
        /// <param name="DbName"></param>
        /// <param name="DbUser"></param>
        /// <param name="DbPass"></param>
        /// <param name="AppId"></param>
        /// <returns></returns>
        public static string GetConnectString(string ServerName, string ServerPort, string DbName, string DbUser, string DbPass, string AppId)
        {
            string sConnString = string.Empty;
            // An empty or null port, or exactly "1433" after trimming, leaves the port out; any
            // other value follows the server after a comma. ServerName " srv ", ServerPort "1450"
            // and DbName "shop" give a string starting "Data Source=srv,1450;Initial
            // Catalog=shop". AppId is used without trimming.
            if (string.IsNullOrEmpty(ServerPort) || ServerPort.Trim().Equals("1433"))
            {
                // MultipleActiveResultSets=True lets a reader from GetReader stay open on the
                // shared connection while other commands run on it; Workstation ID is this
                // machine's DNS host name.
                sConnString = "Data Source=" + ServerName.Trim()
                    + ";Initial Catalog=" + DbName.Trim()
                    + ";User ID=" + DbUser.Trim()
                    + ";Password=" + DbPass.Trim()
                    + ";Connect Timeout=30;Workstation ID= " + Dns.GetHostName().Trim()
                    + ";MultipleActiveResultSets=True" + ";Application Name=" + AppId;
            }
            else
            {
                sConnString = "Data Source=" + ServerName.Trim() + "," + ServerPort.Trim()
                    + ";Initial Catalog=" + DbName.Trim()
                    + ";User ID=" + DbUser.Trim()
                    + ";Password=" + DbPass.Trim()
                    + ";Connect Timeout=30;Workstation ID= " + Dns.GetHostName().Trim()
                    + ";MultipleActiveResultSets=True" + ";Application Name=" + AppId;
            }

            return sConnString;
        }

        /// <summary>
        /// 测试数据库连接
        /// </summary>
        /// <param name="ServerName"></param>
        /// <param name="DbName"></param>
        /// <param name="DbUser"></param>
        /// <param name="DbPass"></param>
        /// <returns></returns>
        public static bool TestConnect(string ServerName, string ServerPort, string DbName, string DbUser, string DbPass, string AppId)
        {
            try
            {
                // Tests the given settings on a separate connection with AppId unchanged as
                // Application Name; _conn is neither read nor replaced. A login or network failure
                // from Open is rethrown rather than returned as false.
                string sConnString = GetConnectString(ServerName, ServerPort, DbName, DbUser, DbPass, AppId);
                if (sConnString == null)
                {
                    throw new Exception("未指定数据库连接参数！");
                }

                SqlConnection conn = new SqlConnection(sConnString);
                if (conn.State == ConnectionState.Open)
                    conn.Dispose();
                conn.Open();
                bool bStatus = false;
                if (conn.State == ConnectionState.Open)
                    bStatus = true;
                conn.Close();
                return bStatus;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 测试数据库连接
        /// </summary>
        /// <returns></returns>
        public static bool TestConnect()
        {
            // Returns false only when no connection has been created; a connection in any state
            // other than Open is opened here, and a failing Open throws to the caller.
            if (_conn == null) return false;

            if (_conn.State != ConnectionState.Open)
            {
                _conn.Open();
                return _conn.State == ConnectionState.Open;
            }
            return true;
        }

        /// <summary>
        /// 数据库通信测试
        /// </summary>
        /// <returns></returns>
        public static bool DbConnect()
        {
            try
            {
                // Runs through GetSingle on the shared connection, so any exception, including a
                // missing connection or a failed reopen, becomes false; on success the connection
                // is left open.
                string sql = @"select 1";
                HqDBHelper.GetSingle(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 数据库连接断开后重新打开
        /// </summary>
        /// <returns></returns>
        public static bool ReOpenConnect()
        {
            if (_conn == null) return false;

            // Only the Closed and Broken states trigger Open; in every other state, Connecting and
            // Executing included, the method returns true without further checks.
            if (_conn.State == ConnectionState.Closed || _conn.State == ConnectionState.Broken)
                _conn.Open();
            return true;
        }

        /// <summary>
        /// 获得数据库率先生成的硬件锁
        /// </summary>
        /// <param name="ServerName"></param>
        /// <param name="DbName"></param>
        /// <param name="DbUser"></param>
        /// <param name="DbPass"></param>
        /// <returns></returns>  
        public static string HqSoftKeyFlag(string ServerName, string ServerPort, string DbName, string DbUser, string DbPass, string AppId)
        {
            // Builds its own connection string: only a port of exactly "1433" after trimming is
            // left out, so an empty port is still appended after a comma, and a null port throws
            // before the try. Values are not trimmed, and the Application Name is AppId plus
            // "_app".
            string ServerConn = ServerPort.Trim().Equals("1433") ? ServerName : (ServerName + "," + ServerPort);
            string connectionString = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3};Integrated Security=False;Persist Security Info=False;MultipleActiveResultSets=True;Application Name={4}", ServerConn, DbName, DbUser, DbPass, AppId + "_app");

            string SqlSoftKeyFlag = @"select top 1 sys_var_value from t_sys_system where sys_var_id = 'SISSSKFLAG'";
            try
            {
                SqlParameter[] cmdParms = null;
                Object obj;
                // The connection serves only this one query and is disposed by the using block;
                // the shared _conn is not involved.
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    SqlCommand cmd = connection.CreateCommand();
                    if (!(connection.State == ConnectionState.Open))
                    {
                        connection.Open();
                    }

                    PrepareCommand(cmd, connection, null, SqlSoftKeyFlag, cmdParms);
                    obj = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                }

                // A NULL value or no row gives an empty string.
                if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
                {
                    return string.Empty;
                }
                return obj.ToString();
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // SqlExceptions such as login, network or query errors reach the caller, while any
                // other exception, such as a malformed connection string, returns null, so callers
                // must handle a value, an empty string and null.
                throw e;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region  基本方法

        /// <summary>
        /// 是否存在列
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        /// <returns>是否存在</returns>
        public static bool ColumnExists(string tableName, string columnName)
        {
            string sql = "select count(1) from syscolumns where [id]=object_id(@tableName) and [name]=@columnName";

            // Null names are sent as SQL NULL; object_id(NULL) is NULL, so the count is 0 and the
            // result false. The table name may carry a schema such as "dbo.orders", since
            // object_id parses it.
            Object obj = HqDBHelper.GetSingle(sql, new SqlParameter("@tableName", (object)tableName ?? DBNull.Value), new SqlParameter("@columnName", (object)columnName ?? DBNull.Value));
            if (obj == null)
            {
                return false;
            }
            else
            {
                return Convert.ToInt32(obj) > 0;
            }
        }

        /// <summary>
        /// 是否存对象
        /// </summary>
        /// <param name="objName">对象名</param>
        /// <param name="objType">对象类型(P,U,TR)</param>
        /// <returns></returns>
        public static bool DbObjectExists(string objName, string objType)
        {
            string sql = "select count(1) from sysobjects where [id]=object_id(@objName) and type =@objType";

            // objType is compared with sysobjects.type, whose values are padded to two characters;
            // SQL Server ignores trailing spaces in equality, so "P" matches "P " and "U" matches
            // "U ".
            Object obj = HqDBHelper.GetSingle(sql, new SqlParameter("@objName", (object)objName ?? DBNull.Value), new SqlParameter("@objType", (object)objType ?? DBNull.Value));
            if (obj == null)
            {
                return false;
            }
            else
            {
                return Convert.ToInt32(obj) > 0;
            }
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // FieldName and TableName are placed into the SQL text as given, so each must be a
            // valid identifier, bracketed where needed. The result is the column's maximum plus
            // one: a maximum of 41 returns 42.
            string strsql = "select max(" + FieldName + ") + 1 from " + TableName;

            Object obj = HqDBHelper.GetSingle(strsql);
            // An empty table makes max() NULL, which GetSingle turns into null, so the first ID is
            // 1.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // int.Parse needs integer text: a decimal column whose maximum is 41.00 yields
                // "42.00" and throws FormatException, as does a value beyond the Int32 range.
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public static bool TabExists(string TableName)
        {
            // The name is wrapped in brackets inside the SQL, so it must be a bare table name:
            // "orders" checks [orders], while "dbo.orders" looks for one table literally named
            // dbo.orders. Views and other objects do not count, only user tables.
            string strsql = "select count(1) from sysobjects where id = object_id(N'[' + @tableName + N']') and OBJECTPROPERTY(id, N'IsUserTable') = 1";

            // A null name is sent as an empty string rather than as NULL.
            Object obj = HqDBHelper.GetSingle(strsql, new SqlParameter("@tableName", TableName ?? string.Empty));
            int cmdresult;

            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 是否存在某条记录
        /// </summary>
        public static bool Exists(string strSql)
        {
            // The query's first column must be NULL or text int.Parse accepts: NULL, no row or 0
            // give false, any other integer gives true (a count of 3 gives true), and non-integer
            // text throws FormatException.
            Object obj = GetSingle(strSql);
            int cmdresult;
            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 是否存在某条记录
        /// </summary>
        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            // Same rule as above; the parameters reach GetSingle unfiltered, null-valued ones
            // included.
            Object obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 返回单个值
        /// </summary>
        public static Object GetSingle(string SQLString)
        {
            try
            {
                // The null array is cast so that the params overload is chosen; it runs the text
                // with no parameters.
                return GetSingle(SQLString, (SqlParameter[])null);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 返回单个值
        /// </summary>
        public static Object GetSingle(string SQLString, params SqlParameter[] parms)
        {
            object obj = null;
            try
            {
                // The command runs on the shared connection, opened if needed and left open
                // afterwards. Every parameter is attached as given, null-valued ones included, and
                // the collection is never cleared, so each SqlParameter stays owned by this
                // command and passing the same instance to a later call throws ArgumentException.
                SqlCommand cmd = new SqlCommand(SQLString, _conn);
                if (parms != null) cmd.Parameters.AddRange(parms);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                obj = cmd.ExecuteScalar();
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (System.Exception e)
            {
                throw e;
            }
            // DBNull is mapped to null, so callers cannot tell an empty result from a NULL value.
            if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
                return null;
            else
                return obj;
        }

        /// <summary>
        /// 返回DataSet,本方法只供生成报表时使用,已弃用
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        [Obsolete]
        public static DataSet GetDataSet(string SQLString, string tableName)
        {
            try
            {
                // The two overloads take the table name in opposite positions; this one forwards
                // its arguments swapped into the (tableName, SQLString) order.
                return GetDataSet(tableName, SQLString, (SqlParameter[])null);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 返回DataSet,本方法只供生成报表时使用,已弃用
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        [Obsolete]
        public static DataSet GetDataSet(string tableName, string SQLString, params SqlParameter[] cmdParms)
        {
            try
            {
                DataSet dataSet = new DataSet();
                SqlCommand cmd = new SqlCommand();
                // PrepareCommand drops parameters whose Value is null; the connection is opened if
                // needed and left open.
                PrepareCommand(cmd, _conn, null, SQLString, cmdParms);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                // The first result set fills a table named tableName and later ones tableName1,
                // tableName2 and so on, which ExcutePagingTable relies on when it reads Tables[0]
                // and Tables[1].
                da.Fill(dataSet, tableName);

                return dataSet;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        public static DataTable GetData(string SQLString)
        {
            try
            {
                // PageNum -1 turns paging off, so the whole result is returned; the paging
                // overload closes the connection afterwards.
                return GetData(0, -1, SQLString, (SqlParameter[])null);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        /// <param name="cmdParms">参数组</param>
        /// <returns></returns>
        public static DataTable GetData(string SQLString, params SqlParameter[] cmdParms)
        {
            try
            {
                return GetData(0, -1, SQLString, cmdParms);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageNum">每页记录数量</param>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="cmdParms">参数组</param>
        /// <returns></returns>
        public static DataTable GetData(int PageIndex, int PageNum, string SQLString, params SqlParameter[] cmdParms)
        {
            try
            {
                DataTable dataTable = new DataTable();
                SqlCommand cmd = new SqlCommand(SQLString, _conn);
                // PrepareCommand sets the same text again and adds only parameters with a non-null
                // Value.
                PrepareCommand(cmd, _conn, null, SQLString, cmdParms);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                //PageNum大于0时分页
                if (PageNum > 0)
                {
                    // PageIndex is zero-based: PageIndex 2 with PageNum 20 skips 40 rows and keeps
                    // the next 20. The adapter skips rows on the client, so the earlier rows are
                    // still read from the server.
                    da.Fill(PageIndex * PageNum, PageNum, new DataTable[] { dataTable });
                }
                else
                {
                    da.Fill(dataTable);
                }
                da.Dispose();
                cmd.Dispose();
                return dataTable;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The shared connection is closed whether the query succeeds or fails, which also
                // ends any reader or uncommitted transaction another caller still has open on it.
                if (_conn != null)
                {
                    _conn.Close();
                }
            }
        }

        /// <summary>
        /// 返回SqlDataReader
        /// </summary>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        public static SqlDataReader GetReader(string SQLString)
        {
            try
            {
                return GetReader(SQLString, (SqlParameter[])null);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 返回SqlDataReader
        /// 请注意对DataReader用完后一定要关掉，不然该Connection会一直处于open的状态，
        /// 直 到通讯异常为止
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms">参数组</param>
        /// <returns></returns>
        public static SqlDataReader GetReader(string SQLString, params SqlParameter[] cmdParms)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, _conn, null, SQLString, cmdParms);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                // SingleResult returns only the first result set of a batch. No CloseConnection
                // behavior is requested, so closing the reader leaves _conn open; the parameters
                // are cleared once the reader exists, so the same objects can be attached
                // elsewhere.
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.SingleResult);
                cmd.Parameters.Clear();
                return myReader;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 返回带Blob字段的SqlDataReader
        /// </summary>
        /// <param name="SQLString"></param>
        /// <returns></returns>
        public static SqlDataReader GetBlobReader(string SQLString)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = SQLString;
                cmd.Connection = _conn;
                cmd.CommandType = CommandType.Text;

                if (_conn.State != ConnectionState.Open) _conn.Open();
                // SequentialAccess streams each row: columns must be read in ordinal order and an
                // earlier column cannot be read again, which suits large binary or text values
                // read in chunks with GetBytes or GetChars.
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess);
                return myReader;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 执行带Blob参数的查询，返回单个值
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static Object GetDataSqlGet(string SQLString, string content)
        {
            try
            {
                // The SQL text must refer to @content, bound as NText; the query runs on the
                // shared connection, which is left open, and a NULL or empty result comes back as
                // null.
                SqlCommand cmd = new SqlCommand(SQLString, _conn);
                SqlParameter myParameter = new SqlParameter("@content", SqlDbType.NText);
                myParameter.Value = content; // value欲保存的数据（类型为参数指定类型） 
                cmd.Parameters.Add(myParameter);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                Object obj = cmd.ExecuteScalar();
                if (Object.Equals(obj, null) || Object.Equals(obj, System.DBNull.Value))
                {
                    return null;
                }
                return obj;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 执行SQL脚本
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSql(string SQLString)
        {
            try
            {
                // No timeout is set, so the SqlCommand default of 30 seconds applies, while the
                // parameterized overload allows 300. The return is the affected row count, or -1
                // when the batch runs under SET NOCOUNT ON.
                SqlCommand cmd = new SqlCommand(SQLString, _conn);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                int rows = cmd.ExecuteNonQuery();
                return rows;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="cmdParms"></param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                // PrepareCommand drops null-valued parameters, so DBNull.Value is the way to send
                // SQL NULL. Failures are logged before being rethrown.
                PrepareCommand(cmd, _conn, null, SQLString, cmdParms);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                cmd.CommandTimeout = 300;
                int rows = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return rows;
            }
            catch (Exception e)
            {
                LogWriter.WriteErrLog(e);
                throw e;
            }
        }

        /// <summary>
        /// 执行带Blob字段的SQl语句
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static int ExecuteSql(string SQLString, string content)
        {
            try
            {
                // As with GetDataSqlGet, the text must refer to @content, bound as NText; failures
                // are logged, then rethrown.
                SqlCommand cmd = new SqlCommand(SQLString, _conn);
                SqlParameter myParameter = new SqlParameter("@content", SqlDbType.NText);
                myParameter.Value = content;
                cmd.Parameters.Add(myParameter);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                int rows = cmd.ExecuteNonQuery();
                return rows;
            }
            catch (Exception e)
            {
                LogWriter.WriteErrLog(e);
                throw e;
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="SQLStringList"></param>
        /// <returns></returns>
        public static int ExecuteSqlTran(List<string> SQLStringList)
        {
            SqlTransaction trans = null;
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = _conn;
                if (_conn.State != ConnectionState.Open) _conn.Open();
                // All statements share one ReadUncommitted transaction on the shared connection,
                // which is left open after the commit.
                trans = _conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                cmd.Transaction = trans;
                int count = 0;
                for (int n = 0; n < SQLStringList.Count; n++)
                {
                    string strsql = SQLStringList[n];
                    // Entries whose trimmed length is 0 or 1 are skipped: for ["update t set a=1",
                    // "", " ; "] only the first runs, since " ; " trims to ";". The return is the
                    // sum of the affected counts.
                    if (strsql.Trim().Length > 1)
                    {
                        cmd.CommandText = strsql;
                        count += cmd.ExecuteNonQuery();
                    }
                }
                trans.Commit();
                return count;
            }
            catch (System.InvalidOperationException e)
            {
                // A transaction's Connection becomes null once it has been committed or rolled
                // back, so this check keeps Rollback from running on a finished transaction; the
                // exception is then rethrown.
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
            catch (Exception e)
            {
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
        }

        /// <summary>
        /// 执行多条参数SQL语句
        /// </summary>
        /// <param name="SQLStringList">SQL语句的哈希表（KEY为sql语句，value是该语句的SqlParameter[]）</param>
        public static int ExecuteSqlTran(Hashtable SQLStringList)
        {
            int ReCount = 0;
            SqlTransaction trans = null;
            try
            {
                if (_conn.State != ConnectionState.Open) _conn.Open();
                trans = _conn.BeginTransaction(IsolationLevel.ReadUncommitted);
                SqlCommand cmd = new SqlCommand();

                // Keys are the SQL texts and values their SqlParameter[] arrays, so one statement
                // cannot appear twice, and a Hashtable has no guaranteed order, so the statements
                // must not depend on running in a set sequence. Parameters are cleared after each
                // statement so the shared command starts empty for the next.
                foreach (DictionaryEntry myDE in SQLStringList)
                {
                    string strsql = myDE.Key.ToString();
                    SqlParameter[] cmdParms = (SqlParameter[])myDE.Value;

                    PrepareCommand(cmd, _conn, trans, strsql, cmdParms);
                    ReCount += cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                trans.Commit();
                return ReCount;
            }
            catch (System.InvalidOperationException e)
            {
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
            catch (Exception e)
            {
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
        }

        /// <summary>
        /// 执行多条参数SQL语句
        /// </summary>
        /// <param name="SQLStringList">SQL语句的泛型</param>
        public static int ExecuteSqlTran(List<SqlTranParm> SQLStringList)
        {
            int ReCount = 0;
            SqlTransaction trans = null;
            try
            {
                if (_conn.State != ConnectionState.Open)
                    _conn.Open();
                // This overload keeps the list order, allows repeated statements and uses the
                // connection's default isolation level rather than ReadUncommitted.
                trans = _conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand();

                foreach (var myParm in SQLStringList)
                {
                    string strsql = myParm.CommandText;
                    SqlParameter[] cmdParms = myParm.Parameters;
                    // One command is reused, with PrepareCommand attaching each entry's non-null
                    // parameters; the sum of affected rows is returned after the commit.
                    PrepareCommand(cmd, _conn, trans, strsql, cmdParms);
                    var count = cmd.ExecuteNonQuery();
                    ReCount += count;
                    cmd.Parameters.Clear();
                }

                trans.Commit();
                return ReCount;
            }
            catch (System.InvalidOperationException e)
            {
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
            catch (Exception e)
            {
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw e;
            }
        }

        /// <summary>
        /// 执行查询语句，返回SqlDataReader
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader ExecuteReader(string SQLString, params SqlParameter[] cmdParms)
        {
            try
            {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, _conn, null, SQLString, cmdParms);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                // Unlike GetReader, every result set of the batch is reachable through NextResult;
                // the connection stays open, and failures are logged, then rethrown.
                SqlDataReader myReader = cmd.ExecuteReader();
                cmd.Parameters.Clear();
                return myReader;
            }
            catch (Exception e)
            {
                LogWriter.WriteErrLog(e);
                throw e;
            }
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        /// <returns></returns>
        public static SqlTransaction BeginSQLTrans()
        {
            try
            {
                if (_conn.State != ConnectionState.Open) _conn.Open();
                // The transaction belongs to the shared connection, so until the caller commits or
                // rolls it back, any method here that runs a command on _conn without it fails,
                // because SqlClient requires such commands to carry the pending transaction;
                // methods that close _conn in finally end it with a rollback.
                return _conn.BeginTransaction();
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        /// <returns></returns>
        public static SqlTransaction BeginSQLTrans(IsolationLevel isoLevel)
        {
            try
            {
                if (_conn.State != ConnectionState.Open) _conn.Open();
                // Same as above with the given isolation level.
                return _conn.BeginTransaction(isoLevel);
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSql(string SQLString, IDbTransaction iTrans)
        {
            // Runs on the transaction's own connection rather than _conn; iTrans must be a
            // SqlTransaction on a SqlConnection or the casts throw InvalidCastException. No
            // timeout is set, so the 30-second default applies.
            using (SqlCommand cmd = new SqlCommand(SQLString, (SqlConnection)iTrans.Connection, (SqlTransaction)iTrans))
            {
                try
                {
                    int rows = cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (System.InvalidOperationException e)
                {
                    throw e;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="cmdParms"></param>
        /// <returns>影响的记录数</returns>
        public static int ExecuteSql(string SQLString, SqlParameter[] cmdParms, IDbTransaction iTrans)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                try
                {
                    // PrepareCommand binds the transaction and the 300-second timeout and drops
                    // null-valued parameters.
                    PrepareCommand(cmd, (SqlConnection)iTrans.Connection, (SqlTransaction)iTrans, SQLString, cmdParms);
                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
                catch (System.InvalidOperationException e)
                {
                    throw e;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// 执行带参数SQL
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public static int ExecuteSqlEx(string SQLString, List<SqlParameter> cmdParms, IDbTransaction iTrans)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                try
                {
                    cmd.Connection = (SqlConnection)iTrans.Connection;
                    cmd.CommandText = SQLString;
                    cmd.Transaction = iTrans as SqlTransaction;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 300;
                    if (cmdParms != null)
                    {
                        foreach (SqlParameter myParm in cmdParms)
                        {
                            // Parameters whose Value is C# null are left out, so a parameter the
                            // SQL refers to must carry DBNull.Value to be sent as NULL.
                            if (myParm.Value != null)
                                cmd.Parameters.Add(myParm);
                        }
                    }

                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
                catch (System.InvalidOperationException e)
                {
                    throw e;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// 执行带参数SQL
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <param name="iTrans"></param>
        /// <returns></returns>
        public static int ExecuteSqlEx(string SQLString, List<SqlParameter> cmdParms, IDbTransaction iTrans, bool isStore)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                try
                {
                    cmd.Connection = (SqlConnection)iTrans.Connection;
                    cmd.CommandText = SQLString;
                    cmd.Transaction = iTrans as SqlTransaction;
                    // With isStore true, SQLString is the procedure name, and the null-value
                    // filter below omits such a parameter entirely, so the procedure falls back to
                    // its declared default or fails if it has none.
                    if (isStore)
                        cmd.CommandType = CommandType.StoredProcedure;
                    else
                        cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 300;
                    if (cmdParms != null)
                    {
                        foreach (SqlParameter myParm in cmdParms)
                        {
                            if (myParm.Value != null)
                                cmd.Parameters.Add(myParm);
                        }
                    }

                    int rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return rows;
                }
                catch (System.InvalidOperationException e)
                {
                    throw e;
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>影响的行数</returns>
        public static int RunProcedure(string storedProcName, IDataParameter[] parameters, IDbTransaction objTrans)
        {
            try
            {
                // BuildQueryCommand turns null input values into DBNull.Value, so unlike
                // ExecuteSqlEx every non-null parameter object is sent; the call runs on the
                // transaction's connection and returns the affected rows.
                SqlCommand command = BuildQueryCommand(objTrans.Connection as SqlConnection, storedProcName, parameters);
                command.Transaction = objTrans as SqlTransaction;
                command.CommandType = CommandType.StoredProcedure;
                int rows = command.ExecuteNonQuery();
                return rows;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <param name="rowsAffected">影响的行数</param>
        /// <returns>存储过程已存在返回值</returns>
        public static int RunProcedure(string storedProcName, IDataParameter[] parameters, out int rowsAffected)
        {
            try
            {
                // Runs on the shared connection with no transaction; BuildIntCommand adds the
                // ReturnValue parameter read below.
                SqlCommand command = BuildIntCommand(_conn, storedProcName, parameters);
                if (_conn.State != ConnectionState.Open) _conn.Open();
                rowsAffected = command.ExecuteNonQuery();
                // The procedure's RETURN value is the result and the row count goes out
                // separately: one UPDATE of 3 rows followed by RETURN 7 gives result 7 and
                // rowsAffected 3, or -1 under SET NOCOUNT ON. The parameters stay attached to this
                // command.
                int result = (int)command.Parameters["ReturnValue"].Value;

                return result;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 创建 SqlCommand 对象实例
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>SqlCommand 对象实例</returns>
        private static SqlCommand BuildQueryCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;
            command.CommandTimeout = 300;
            if (parameters != null)
            {
                // Null entries in the array are skipped. Input and InputOutput parameters with a
                // null Value are set to DBNull.Value on the caller's own objects, so they are sent
                // as NULL instead of being reported missing; output and return-value parameters
                // are added unchanged.
                foreach (SqlParameter parameter in parameters)
                {
                    if (parameter != null)
                    {
                        // 检查未分配值的输入参数,将其分配以DBNull.Value.
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                            parameter.Value == null)
                        {
                            parameter.Value = DBNull.Value;
                        }
                        command.Parameters.Add(parameter);
                    }
                }
            }
            return command;
        }

        /// <summary>
        /// 创建 SqlCommand 对象实例(用来返回一个整数值)	
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">存储过程参数</param>
        /// <returns>SqlCommand 对象实例</returns>
        private static SqlCommand BuildIntCommand(SqlConnection connection, string storedProcName, IDataParameter[] parameters)
        {
            SqlCommand command = BuildQueryCommand(connection, storedProcName, parameters);
            // The name has no @ and the direction is ReturnValue, so it receives the procedure's
            // RETURN status instead of binding to a declared parameter; RunProcedure reads it back
            // by the same name.
            command.Parameters.Add(new SqlParameter("ReturnValue",
                SqlDbType.Int, 4, ParameterDirection.ReturnValue,
                false, 0, 0, string.Empty, DataRowVersion.Default, null));
            return command;
        }

        private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
        {
            // Shared by most text-command methods: the command type is always Text, the timeout
            // 300 seconds, and a transaction is set only when one is given.
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 300;
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    // A parameter is added only when its Value is not C# null; DBNull.Value
                    // passes, so SQL NULL must be sent that way.
                    if (parameter.Value != null)
                        cmd.Parameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// 获得分页动态Datatable
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="arrUserFunctions">自定义查询字段列表</param>
        /// <param name="cmdParms"></param>
        /// <param name="orderStr"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="dicSum">计算总和字段</param>
        /// <param name="total"></param>
        /// <returns></returns>
        public static DataTable GetPagingDataTable(string sqlStr, ArrayList arrUserFunctions, SqlParameter[] cmdParms, string orderStr, int start, int limit, Dictionary<string, decimal> dicSum, out int total)
        {
            // Forwards to the temp-table pager; arrUserFunctions are extra select expressions
            // appended after * in its page query.
            return ExcutePagingDataTable(sqlStr, arrUserFunctions, cmdParms, orderStr, start, limit, dicSum, out total);
        }

        /// <summary>
        /// 获得分页动态Datatable
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="cmdParms"></param>
        /// <param name="orderStr"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="dicSum">计算总和字段</param>
        /// <param name="total"></param>
        /// <returns></returns>
        public static DataTable GetPagingDataTable(string sqlStr, SqlParameter[] cmdParms, string orderStr, int start, int limit, Dictionary<string, decimal> dicSum, out int total)
        {
            // Same pager without extra select expressions.
            return ExcutePagingDataTable(sqlStr, null, cmdParms, orderStr, start, limit, dicSum, out total);
        }

        /// <summary>
        /// 获得动态Datatable
        /// </summary>
        /// <param name="sqlStr"></param>
        /// <param name="cmdParms"></param>
        /// <param name="orderStr"></param>
        /// <param name="dicSum">计算总和字段</param>
        /// <returns></returns>
        public static DataTable GetAllDataTable(string sqlStr, ArrayList arrUserFunctions, SqlParameter[] cmdParms, string orderStr, Dictionary<string, decimal> dicSum, out int total)
        {
            // Builds one batch with two or three result sets over sqlStr: the total count, every
            // row with a constant rownum of 1 plus any arrUserFunctions expressions, and, when
            // dicSum is given, one row of sums. Only dicSum's keys matter, since their values are
            // overwritten. Sorting happens afterwards on the client through DataView, so orderStr
            // uses DataView syntax such as "amt DESC, billno".
            DataTable dataTable = new DataTable();

            //全部记录总数量
            total = 0;
            // A null or empty query returns an empty table with total 0.
            if (string.IsNullOrEmpty(sqlStr))
                return dataTable;

            StringBuilder pagingSql = new StringBuilder();
            pagingSql.Append(@"select count(*) from(");
            pagingSql.Append(sqlStr);
            pagingSql.Append(@") a ");

            pagingSql.Append(@"select * from (");
            pagingSql.Append(@"select 1 rownum,t.* ");

            if (arrUserFunctions != null && arrUserFunctions.Count > 0)
            {
                //除*外的其他functions
                for (int i = 0; i < arrUserFunctions.Count; i++)
                {
                    pagingSql.Append("," + arrUserFunctions[i]);
                }
            }
            pagingSql.Append(" from(");
            pagingSql.Append(sqlStr);
            pagingSql.Append(") t) tb ");
            if (dicSum != null)
            {
                pagingSql.Append(@"select ");
                foreach (string key in dicSum.Keys)
                {
                    // Each key becomes "sum(key) as key," and the last comma is then removed; keys
                    // amt and num give "select  sum(amt) as amt, sum(num) as num from (sqlStr) s".
                    pagingSql.Append(" sum(" + key + ") as " + key + ",");
                }
                pagingSql.Remove(pagingSql.Length - 1, 1);
                pagingSql.Append(@" from (");
                pagingSql.Append(sqlStr);
                pagingSql.Append(") s ");
            }

            // sqlStr is inlined up to three times as a derived table, so it cannot end in ORDER BY
            // without TOP, which SQL Server rejects there, and cmdParms must fit every copy. No
            // connection is opened here: SqlDataAdapter.Fill opens a closed connection and closes
            // it again, while an open one stays open.
            SqlCommand cmd = new SqlCommand(pagingSql.ToString(), _conn);

            //Add params to command
            PrepareCommand(cmd, _conn, null, pagingSql.ToString(), cmdParms);

            DataSet ds = new DataSet();

            try
            {
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);

                // Tables[0] holds the count, Tables[1] the rows and Tables[2] the sums.
                if (ds != null && ds.Tables.Count > 1)
                {
                    dataTable = ds.Tables[1];
                    DataTable dtTotal = ds.Tables[0];
                    if (!string.IsNullOrEmpty(dtTotal.Rows[0][0].ToString()))
                    {
                        total = Convert.ToInt32(dtTotal.Rows[0][0].ToString());
                    }

                    //计算总和
                    if (dicSum != null)
                    {
                        // A NULL sum, as over no rows, is stored as 0.
                        DataRow dr = ds.Tables[2].Rows[0];
                        foreach (DataColumn dc in ds.Tables[2].Columns)
                        {
                            if (dr[dc.ColumnName] == null || dr[dc.ColumnName] == System.DBNull.Value)
                                dicSum[dc.ColumnName] = 0;
                            else
                                dicSum[dc.ColumnName] = Convert.ToDecimal(dr[dc.ColumnName]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            //排序
            if (!string.IsNullOrEmpty(orderStr))
            {
                // Sorting builds a new table from the default view, so the returned table is a
                // sorted copy.
                dataTable.DefaultView.Sort = orderStr;
                return dataTable.DefaultView.ToTable();
            }
            return dataTable;
        }

        /// <summary>
        /// 获取分页动态Datatable
        /// </summary>
        /// <param name="sqlStr">SQL语句</param>
        /// <param name="arrUserFunctions">自定义查询字段列表</param>
        /// <param name="cmdParms">参数信息</param>
        /// <param name="orderStr">排序语句</param>
        /// <param name="start">起始记录位置</param>
        /// <param name="limit">每页记录数量</param>
        /// <param name="total">总记录数</param>
        /// <returns></returns>
        private static DataTable ExcutePagingDataTable(string sqlStr, ArrayList arrUserFunctions, SqlParameter[] cmdParms, string orderStr, int start, int limit, Dictionary<string, decimal> dicSum, out int total)
        {
            // Pages through a session temp table: the batch drops any leftover table of that name,
            // copies sqlStr into it with an identity rownum, returns the row count, the requested
            // page and optionally sums over all rows, then drops the table, all inside one
            // ReadUncommitted transaction on the shared connection, which is closed at the end.
            DataTable dataTable = new DataTable();

            //全部记录总数量
            total = 0;
            if (string.IsNullOrEmpty(sqlStr))
                return dataTable;

            StringBuilder pagingSql = new StringBuilder();
            // The table name gets a 32-hex-digit GUID suffix, so each call on the shared session
            // creates and drops its own table.
            string tmpTable = Guid.NewGuid().ToString().Replace("-", "");
            pagingSql.Append(" if object_id(N'tempdb.dbo.#tmpPagingDataTable" + tmpTable + "',N'U') is not null ");
            pagingSql.Append(@" drop table #tmpPagingDataTable" + tmpTable);

            // SELECT ... INTO with IDENTITY(int,1,1) numbers the copied rows from 1; orderStr,
            // unless it contains "residual_num", is appended as this statement's ORDER BY, so it
            // must be SQL syntax over the columns of sqlStr.
            pagingSql.Append(@" select identity(int ,1,1) as rownum,t.* into #tmpPagingDataTable" + tmpTable);
            pagingSql.Append(@" from(");
            pagingSql.Append(sqlStr);
            pagingSql.Append(@" ) t ");

            //获得排序语句
            if (!string.IsNullOrEmpty(orderStr))
                if (!orderStr.Contains("residual_num"))
                    pagingSql.Append(" order by " + orderStr);

            //获得记录总数
            pagingSql.Append(@" select count(1) from #tmpPagingDataTable" + tmpTable);

            // The page query returns * (rownum included) plus any arrUserFunctions expressions,
            // evaluated against the temp table's columns.
            pagingSql.Append(@" select * ");
            if (arrUserFunctions != null && arrUserFunctions.Count > 0)
            {
                //除*外的其他functions
                for (int i = 0; i < arrUserFunctions.Count; i++)
                {
                    pagingSql.Append("," + arrUserFunctions[i]);
                }
            }
            pagingSql.Append(@" from #tmpPagingDataTable" + tmpTable + " where rownum between @start and @end ");

            // The sums cover the whole temp table, not only the page.
            if (dicSum != null)
            {
                pagingSql.Append(@" select ");
                foreach (string key in dicSum.Keys)
                {
                    pagingSql.Append(" sum(" + key + ") as " + key + ",");
                }
                pagingSql.Remove(pagingSql.Length - 1, 1);
                pagingSql.Append(@" from #tmpPagingDataTable" + tmpTable);
            }

            pagingSql.Append(" if object_id(N'tempdb.dbo.#tmpPagingDataTable" + tmpTable + "',N'U') is not null ");
            pagingSql.Append("  drop table #tmpPagingDataTable" + tmpTable);

            SqlCommand cmd = new SqlCommand(pagingSql.ToString(), _conn);

            if (_conn.State != ConnectionState.Open)
            {
                _conn.Open();
            }
            // The transaction is bound to the command by PrepareCommand, which also sets the text
            // and the non-null parameters before the paging bounds are added.
            SqlTransaction trans = _conn.BeginTransaction(IsolationLevel.ReadUncommitted);

            //Add params to command
            PrepareCommand(cmd, _conn, trans, pagingSql.ToString(), cmdParms);

            //分页参数
            cmd.Parameters.Add(new SqlParameter("@start", start + 1));
            // start is a zero-based offset while rownum is 1-based: start 20 with limit 10 gives
            // @start 21 and @end 30, the 21st to 30th rows.
            cmd.Parameters.Add(new SqlParameter("@end", start + limit));

            DataSet ds = new DataSet();
            SqlDataAdapter da = null;
            try
            {
                da = new SqlDataAdapter(cmd);
                da.Fill(ds);
                trans.Commit();

                // Result sets are Tables[0] the count, Tables[1] the page and Tables[2] the sums
                // when requested.
                if (ds != null && ds.Tables.Count > 1)
                {
                    dataTable = ds.Tables[1];
                    DataTable dtTotal = ds.Tables[0];
                    if (!string.IsNullOrEmpty(dtTotal.Rows[0][0].ToString()))
                    {
                        total = Convert.ToInt32(dtTotal.Rows[0][0].ToString());
                    }

                    //计算总和
                    if (dicSum != null)
                    {
                        DataRow dr = ds.Tables[2].Rows[0];
                        foreach (DataColumn dc in ds.Tables[2].Columns)
                        {
                            if (dr[dc.ColumnName] == null || dr[dc.ColumnName] == System.DBNull.Value)
                                dicSum[dc.ColumnName] = 0;
                            else
                                dicSum[dc.ColumnName] = Convert.ToDecimal(dr[dc.ColumnName]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failed fill is rolled back, logged and rethrown; in every case the transaction
                // is disposed and the shared connection closed, ending anything else still open on
                // it.
                trans.Rollback();
                LogWriter.WriteErrLog(e);
                throw e;
            }
            finally
            {
                trans.Dispose();
                if (_conn != null)
                {
                    _conn.Close();
                }
            }
            return dataTable;
        }

        /// <summary>
        /// 获取分页动态Datatable
        /// </summary>
        /// <param name="sqlStr">SQL语句</param>
        /// <param name="cmdParms">参数信息</param>
        /// <param name="OrderStr">排序语句</param>
        /// <param name="IndexPage">页索引</param>
        /// <param name="PageSize">页码</param>
        /// <param name="total">总记录数</param>
        /// <returns></returns>
        public static DataTable ExcutePagingTable(string sqlStr, SqlParameter[] cmdParms, string OrderStr, int IndexPage, int PageSize, Dictionary<string, decimal> dicSum, out int total)
        {
            // Pages with ROW_NUMBER in one text batch run through GetDataSet, which leaves the
            // shared connection open. OrderStr is prefixed with "a.", so it must be one column of
            // sqlStr, optionally with a direction: "billno DESC" gives ORDER BY a.billno DESC.
            string totalName = "_TOTAL";
            StringBuilder pagingSql = new StringBuilder();
            pagingSql.Append(@"SELECT * FROM (");
            pagingSql.AppendFormat(@" SELECT ROW_NUMBER() OVER (ORDER BY a.{0} )-1 AS [ROW_NUMBER],* FROM ({1}) AS a ", OrderStr, sqlStr);
            pagingSql.Append(@") AS t");
            // IndexPage is 1-based and the row number is shifted to start at 0: IndexPage 3 with
            // PageSize 20 keeps numbers 40 to 59, the 41st to 60th rows, and IndexPage 0 selects a
            // negative range with no rows. The ROW_NUMBER column comes back with the page.
            pagingSql.AppendFormat(@" WHERE t.[ROW_NUMBER]  between {0} and {1}", (IndexPage - 1) * PageSize, IndexPage * PageSize - 1);

            ////计算总行数
            pagingSql.AppendFormat(@"SELECT COUNT(1) as {0}", totalName); //直接返回总条数
            if (dicSum != null)//计算总和
            {
                foreach (string key in dicSum.Keys)
                {
                    pagingSql.AppendFormat(@",SUM({0}) as {1}", key, key);
                }
            }
            // The second result set is one row holding the total in column _TOTAL and a SUM column
            // per dicSum key, computed over the whole query rather than the page.
            pagingSql.AppendFormat(@" FROM ({0}) as t ", sqlStr);

            DataSet sqlDs = DBHelper.GetDataSet("TemTable", pagingSql.ToString(), cmdParms);
            DataTable dataTable = sqlDs.Tables[0];
            // GetDataSet names the result sets TemTable and TemTable1, read here as Tables[0] and
            // Tables[1].
            total = Convert.ToInt32(sqlDs.Tables[1].Rows[0][totalName]);
            if (dicSum != null)//计算总和
            {
                DataRow dr = sqlDs.Tables[1].Rows[0];
                // The loop covers every column of that row, so besides the sum keys dicSum also
                // receives an _TOTAL entry equal to the total row count.
                foreach (DataColumn dc in sqlDs.Tables[1].Columns)
                {
                    if (dr[dc.ColumnName] == null || dr[dc.ColumnName] == System.DBNull.Value)
                        dicSum[dc.ColumnName] = 0;
                    else
                        dicSum[dc.ColumnName] = Convert.ToDecimal(dr[dc.ColumnName]);
                }
            }
            return dataTable;
        }

        public static void Dispose()
        {
            try
            {
                // Closes the shared connection and ignores any error; the SqlConnection object is
                // kept, so later calls reopen it on demand.
                CloseSqlConn();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataTable
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>DataTable</returns>
        public static DataTable GetData(string SQLString, SqlParameter[] cmdParms, bool isStore)
        {
            try
            {
                // Unlike PrepareCommand, every parameter is added, null-valued ones included, and
                // no timeout is set, so the 30-second default applies. With isStore true,
                // SQLString is a procedure name.
                DataTable dataTable = new DataTable();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = _conn;
                cmd.CommandText = SQLString;
                if (isStore)
                    cmd.CommandType = CommandType.StoredProcedure;
                else
                    cmd.CommandType = CommandType.Text;

                //添加参数
                if (cmdParms != null)
                {
                    foreach (SqlParameter myParm in cmdParms)
                    {
                        cmd.Parameters.Add(myParm);
                    }
                }

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                if (_conn.State != ConnectionState.Open) _conn.Open();
                da.Fill(dataTable);
                return dataTable;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (_conn.State != ConnectionState.Closed)
                    _conn.Close();
            }
        }

        public static DataTable GetData(string SQLString, SqlParameter[] cmdParms, bool isStore, ref object retValue)
        {
            try
            {
                retValue = null;
                // Tracks the last parameter whose direction is not Input (Output, InputOutput or
                // ReturnValue), and only that one is read back: with [@id Input, @msg Output, @ret
                // ReturnValue], retValue gets @ret's value.
                bool isHasRetVal = false;
                string paramRetValName = string.Empty;//retValName 存储过程返回参数名 

                DataTable dataTable = new DataTable();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = _conn;
                cmd.CommandText = SQLString;
                if (isStore)
                    cmd.CommandType = CommandType.StoredProcedure;
                else
                    cmd.CommandType = CommandType.Text;

                //添加参数
                if (cmdParms != null)
                {
                    foreach (SqlParameter myParm in cmdParms)
                    {
                        if (myParm.Direction != ParameterDirection.Input)
                        {
                            isHasRetVal = true;
                            paramRetValName = myParm.ParameterName;
                        }
                        cmd.Parameters.Add(myParm);
                    }
                }

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                if (_conn.State != ConnectionState.Open) _conn.Open();
                da.Fill(dataTable);
                if (isHasRetVal)
                {
                    // Output values are read after Fill, once the procedure's results have been
                    // consumed.
                    retValue = cmd.Parameters[paramRetValName].Value;
                }
                return dataTable;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (_conn.State != ConnectionState.Closed)
                    _conn.Close();
            }
        }

        public static int ExecuteSql(List<SqlServerParam> lstSqlServerParam, ref object retValue)
        {
            // A null or empty list does nothing and reports success as 1.
            if (lstSqlServerParam == null || lstSqlServerParam.Count <= 0)
            {
                return 1;
            }

            bool isHasRetVal = false;
            string paramRetValName = string.Empty;//retValName 存储过程返回参数名
            SqlTransaction trans = null;
            int rowCount = 0;
            try
            {
                if (_conn.State != ConnectionState.Open) _conn.Open();
                // All statements run in list order inside one transaction on the shared
                // connection, each with its own command type.
                trans = _conn.BeginTransaction();
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = _conn;
                    cmd.Transaction = trans;
                    foreach (SqlServerParam sqlParam in lstSqlServerParam)
                    {
                        isHasRetVal = false;
                        rowCount = -1;

                        cmd.CommandText = sqlParam.CommandText;
                        if (sqlParam.IsStore)
                            cmd.CommandType = CommandType.StoredProcedure;
                        else
                            cmd.CommandType = CommandType.Text;

                        //添加参数
                        if (sqlParam.SqlParam != null)
                        {
                            foreach (SqlParameter myParm in sqlParam.SqlParam)
                            {
                                if (myParm.Direction != ParameterDirection.Input)
                                {
                                    isHasRetVal = true;
                                    paramRetValName = myParm.ParameterName;
                                }
                                cmd.Parameters.Add(myParm);
                            }
                        }
                        rowCount = cmd.ExecuteNonQuery();

                        // A statement affecting no rows aborts and rolls back the whole list: an
                        // UPDATE matching nothing fails the batch, while a procedure under SET
                        // NOCOUNT ON returns -1 and passes.
                        if (rowCount == 0)
                        {
                            throw new Exception("影响行数为0，执行失败!");
                        }

                        if (isHasRetVal)
                        {
                            // retValue is overwritten by each statement that has a non-Input
                            // parameter, so the caller sees the last such statement's value.
                            retValue = cmd.Parameters[paramRetValName].Value;
                        }
                        cmd.Parameters.Clear();
                    }
                }
                trans.Commit();
                return 1;
            }
            catch (System.InvalidOperationException e)
            {
                if (_conn != null && trans != null) trans.Rollback();
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                if (_conn != null && trans != null) trans.Rollback();
                throw e;
            }
            catch (Exception e)
            {
                if (_conn != null && trans != null) trans.Rollback();
                throw e;
            }
            finally
            {
                // The shared connection is closed after commit and rollback alike.
                if (_conn.State != ConnectionState.Closed)
                    _conn.Close();
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        /// <param name="sqlParam">SQL语句及参数</param>
        /// <param name="trans"></param>
        /// <returns>成功返回1</returns>
        public static int ExecuteSql(SqlServerParam sqlParam, SqlTransaction trans, ref object retValue)
        {
            // A null parameter set does nothing and returns 1.
            if (sqlParam == null)
            {
                return 1;
            }

            bool isHasRetVal = false;
            string paramRetValName = string.Empty;//retValName 存储过程返回参数名
            int rowCount = -1;
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    // Runs on the caller's transaction and its connection, neither opened nor
                    // closed here; unlike the other SqlServerParam overloads it accepts a zero row
                    // count and returns 1 on success. retValue stays unchanged when no parameter
                    // is non-Input.
                    cmd.Connection = trans.Connection;
                    cmd.Transaction = trans;
                    cmd.CommandText = sqlParam.CommandText;
                    if (sqlParam.IsStore)
                        cmd.CommandType = CommandType.StoredProcedure;
                    else
                        cmd.CommandType = CommandType.Text;

                    //添加参数
                    if (sqlParam.SqlParam != null)
                    {
                        foreach (SqlParameter myParm in sqlParam.SqlParam)
                        {
                            if (myParm.Direction != ParameterDirection.Input)
                            {
                                isHasRetVal = true;
                                paramRetValName = myParm.ParameterName;
                            }
                            cmd.Parameters.Add(myParm);
                        }
                    }

                    rowCount = cmd.ExecuteNonQuery();
                    if (isHasRetVal)
                    {
                        retValue = cmd.Parameters[paramRetValName].Value;
                    }
                    cmd.Parameters.Clear();
                }
                return 1;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        /// <param name="sqlParam">SQL语句及参数</param>
        /// <returns>成功返回1</returns>
        public static int ExecuteSql(SqlServerParam sqlParam, ref object retValue)
        {
            if (sqlParam == null)
            {
                return 1;
            }

            bool isHasRetVal = false;
            string paramRetValName = string.Empty;//retValName 存储过程返回参数名
            int rowCount = -1;
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    // Runs on the shared connection with no transaction, so it throws while a
                    // BeginSQLTrans transaction is still pending there; the connection is opened
                    // if needed and closed in finally.
                    cmd.Connection = _conn;
                    cmd.CommandText = sqlParam.CommandText;
                    if (sqlParam.IsStore)
                        cmd.CommandType = CommandType.StoredProcedure;
                    else
                        cmd.CommandType = CommandType.Text;

                    //添加参数
                    if (sqlParam.SqlParam != null)
                    {
                        foreach (SqlParameter myParm in sqlParam.SqlParam)
                        {
                            if (myParm.Direction != ParameterDirection.Input)
                            {
                                isHasRetVal = true;
                                paramRetValName = myParm.ParameterName;
                            }
                            cmd.Parameters.Add(myParm);
                        }
                    }

                    if (_conn.State != ConnectionState.Open) _conn.Open();
                    rowCount = cmd.ExecuteNonQuery();
                    // As in the list overload, zero affected rows counts as failure and throws,
                    // while -1 under SET NOCOUNT ON passes.
                    if (rowCount == 0)
                    {
                        throw new Exception("影响行数为0，执行失败!");
                    }

                    if (isHasRetVal)
                    {
                        retValue = cmd.Parameters[paramRetValName].Value;
                    }
                    cmd.Parameters.Clear();
                }
                return 1;
            }
            catch (System.InvalidOperationException e)
            {
                throw e;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (_conn.State != ConnectionState.Closed)
                    _conn.Close();
            }
        }
        #endregion

    }
}
