/*
 * Wraps a connection with one transaction opened at construction; committing or rolling back also
 * closes the connection.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

namespace Assistant.Service.DataHelper
{
    public class Trans : IDisposable
    {
        DbConnection conn;
        DbTransaction dbTrans;
        public DbConnection DbConnection
        {
            get { return conn; }
        }
        public DbTransaction DbTrans
        {
            get { return dbTrans; }
        }
        public Trans(DbConnection inCon)
        {
            conn = inCon;
            conn.Open();
            dbTrans = conn.BeginTransaction();
        }

        public void Commit()
        {
            this.dbTrans.Commit();
            Colse();
        }
        public void RollBack()
        {
            this.dbTrans.Rollback();
            Colse();
        }

        /// <summary>
        /// Only closes the connection, with no explicit commit or rollback; Colse skips a
        /// connection that is no longer open, so calling this after Commit does nothing.
        /// </summary>
        public void Dispose()
        {
            Colse();
        }

        public void Colse()
        {
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }
    }
}
