/*
 * Bundles one SQL command's text, an IsStore flag and the SqlParameter array sent with it.
 */
using System.Data.SqlClient;

namespace PubConsole
{
    /// <summary>
    /// 一条SQL语句(或存储过程)及其参数
    /// </summary>
    public class SqlServerParam
    {
        public string CommandText { get; set; }
        public bool IsStore { get; set; }
        public SqlParameter[] SqlParam { get; set; }
    }
}
