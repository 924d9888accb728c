using System.Data;
using System.Data.Common;

namespace Assistant.ScanOrder.DAL
{
    /// <summary>
    /// The Kernel's DbUtility over one POS connection, with the forms that run a command inside a Trans.
    /// </summary>
    public class DbUtility : Kernel.Data.DbUtility
    {
        public DbUtility(string connectionString) : base(connectionString)
        {
        }

        public int ExecuteNonQuery(DbCommand cmd, Trans t)
        {
            return ExecuteNonQuery(cmd, t.DbTrans);
        }

        public DataTable ExecuteDataTable(DbCommand cmd, Trans t)
        {
            return ExecuteDataTable(cmd, t.DbTrans);
        }
    }
}
