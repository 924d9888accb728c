/*
 * Runs pending database upgrade steps. It reads the stored database version, builds every type in
 * this assembly that implements IDatabaseUpgrade through its parameterless constructor, keeps
 * those whose Version is newer, and calls Update on each in ascending version order.
 */
using Dapper;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace JalviNo.Dinner.WCT3.KZClientService.SqlUpgrade
{
    public class SqlUpgradeStart
    {
        /// <summary>
        /// A new connection per access, as in SqlUpgradeBase.
        /// </summary>
        public static SqlConnection Conn =>
          new SqlConnection(ClientContext.instance.ConnectionString);

        public static void Upgrage()
        {
            // Reset before any step runs, so a value left in this shared static by an earlier call
            // does not carry over.
            SqlUpgradeBase.upgradeFailed = false;
            var lastUpdateVersion = GetLastWebVersion();
            var upgrades = Assembly.GetExecutingAssembly().GetTypes()
                .Where(item => item.GetInterfaces().Contains(typeof(IDatabaseUpgrade)))
                .Select(type => (IDatabaseUpgrade)Activator.CreateInstance(type))
                .Where(p => new Version(p.Version) > lastUpdateVersion)
                .OrderBy(p => new Version(p.Version)).ToList();
            upgrades.ForEach(p =>
            {
                p.Update();
            });
        }

        public static Version GetLastWebVersion()
        {
            try
            {
                var sql =
                    @"SELECT vch_value FROM selrofen_wx_parameter WHERE vch_parameter = 'kzdatabase_version' ";
                var ver = Conn.ExecuteScalar<string>(sql);
                if (string.IsNullOrWhiteSpace(ver))
                    return new Version("1.0.0.0");
                // A stored value that is not a valid version throws, and the catch below also
                // falls back to 1.0.0.0.
                return new Version(ver);
            }
            catch (Exception ex)
            {
                ClientLogger.Error("获取版本号出错", ex);
                return new Version("1.0.0.0");
            }
        }

    }
}
