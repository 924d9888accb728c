using System.Data;
using System.Data.Common;

namespace Assistant.Service
{
    /// <summary>
    /// The database a takeout call works on (CommonSerivce.ZiDongReciveOrder, SaveTakeAwayInvoice).
    /// </summary>
    public interface IDatabaseHelper
    {
        string ConnectionString { get; }
        object ExecuteQueryAsSingle(string cmdText, CommandType cmdType, params DbParameter[] paras);
        int ExecuteNonQuery(string cmdText, CommandType cmdType, params DbParameter[] paras);
    }
}
