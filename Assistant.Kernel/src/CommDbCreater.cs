/*
 * Builds a connection string to the head-office database from the server, database, login and
 * password that selrofen_sys_company holds in the shop database. Only the first row is read. The
 * server's host part is resolved by DNS, and any instance or port suffix is appended after the
 * address.
 */
using System.Data;
using System.Data.SqlClient;
using System.Net;

namespace Assistant.Kernel
{
    public static class CommDbCreater
    {
        /// <summary>
        /// Connection string of the head-office (总部) database that selrofen_sys_company names on the POS database;
        /// null when it names no server.
        /// </summary>
        public static string GetHqConnection()
        {
            DataTable table = new MsSqlHelper(SqlEnvironment.ConnectionString).ExecuteQueryAsDataTable("select vch_servername,vch_database,vch_logId,vch_logpass from selrofen_sys_company");
            // No row at all is an error, while a row with an empty server gives null.
            if (table.Rows.Count == 0)
            {
                throw new System.ApplicationException("读取总部数据库连接信息失败！");
            }
            string serverName = table.Rows[0]["vch_servername"].ToString().Trim();
            string dbName = table.Rows[0]["vch_database"].ToString().Trim();
            string userName = table.Rows[0]["vch_logId"].ToString().Trim();
            string pwd = table.Rows[0]["vch_logpass"].ToString().Trim();
            if (string.IsNullOrEmpty(serverName))
            {
                return null;
            }
            // "host\instance" or "host,port": the host is resolved, the rest kept.
            string hostName = serverName;
            // For example, "hq\SQL2" splits at index 2 into host "hq" and instance "\SQL2"; a
            // separator at index 0 leaves the whole name as the host.
            int index = hostName.IndexOfAny(new[] { ',', '\\' });
            if (index > 0)
            {
                hostName = hostName.Substring(0, index);
            }
            string instance = index > 0 ? serverName.Substring(index) : string.Empty;
            IPAddress[] addressList = Dns.GetHostAddresses(hostName);
            if (addressList.Length <= 0)
            {
                throw new System.Exception("解析总部数据库服务器地址失败!");
            }
            // Only the first resolved address is used.
            return string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};Connect Timeout=20;",
                addressList[0] + instance, dbName, userName, pwd);
        }
    }
}
