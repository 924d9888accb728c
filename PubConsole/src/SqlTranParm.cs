/*
 * Pairs one SQL command text with the SqlParameter array bound to it.
 */
using System.Data.SqlClient;

namespace PubConsole
{
    /// <summary>
    /// 事务中的一条SQL语句及其参数
    /// </summary>
    public class SqlTranParm
    {
        public string CommandText { get; set; }
        public SqlParameter[] Parameters { get; set; }
    }
}
