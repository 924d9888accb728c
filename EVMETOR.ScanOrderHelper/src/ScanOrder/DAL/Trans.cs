/*
 * Wraps one database transaction: the constructor opens the given connection and begins a
 * transaction on it, Commit or RollBack finishes that transaction and then closes the connection,
 * and Dispose only closes. Commands must be given DbTrans to take part in it. Colse checks the
 * connection state first, so calling it more than once is harmless.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Assistant.ScanOrder.DAL
{
    /// <summary>
    /// 数据库事务类
    /// </summary>
    public class Trans: IDisposable
    {

        /// <summary>
        /// 依连接对象
        /// </summary>
        private DbConnection conn;

        private DbTransaction dbTrans;

        /// <summary>
        /// 获取连接对象
        /// </summary>
        public DbConnection DbConnection
        {
            get { return conn; }
        }

        /// <summary>
        /// 获取事务对象
        /// </summary>
        public DbTransaction DbTrans
        {
            get { return dbTrans; }
        }
       


        //构造函数
        public Trans(DbConnection inCon)
        {

            this.conn = inCon;
            // Open throws if the connection is already open, so a closed connection has to be
            // passed in.
            conn.Open();
            dbTrans = conn.BeginTransaction();
        }

        //提交事务
        public void Commit()
        {
            dbTrans.Commit();
            Colse();
        }

        //事务回滚
        public void RollBack()
        {
            dbTrans.Rollback();
            Colse();
        }

        /// <summary>
        /// 实现IDispose接口
        /// </summary>
        public void Dispose()
        {
            Colse();
        }

        //关闭
        public void Colse()
        {
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }
    }
}
