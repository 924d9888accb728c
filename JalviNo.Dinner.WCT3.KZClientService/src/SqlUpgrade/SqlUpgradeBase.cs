using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;

namespace JalviNo.Dinner.WCT3.KZClientService.SqlUpgrade
{
    /// <summary>
    /// Base for one versioned upgrade. Subclasses supply Version and the scripts, and Update runs
    /// them in order.
    /// </summary>
    public abstract partial class SqlUpgradeBase
    {
        public abstract string Version { get; }
        public abstract void LoadScripts(List<string> sqlStrings);

        /// <summary>
        /// Each access builds a new connection, so every Execute below runs on its own connection.
        /// </summary>
        public SqlConnection Conn =>
            new SqlConnection(ClientContext.instance.ConnectionString);

        /// <summary>
        /// Set once an upgrade fails, so that later upgrades in this run do not record a higher version.
        /// </summary>
        internal static bool upgradeFailed;

        /// <summary>
        /// 更新数据库
        /// </summary>
        public virtual void Update()
        {
            if (upgradeFailed)
            {
                return;
            }
            var sqlStrings = new List<string>();
            LoadScripts(sqlStrings);
            // The version write is appended after the loaded scripts, so the stored version is
            // recorded only after all of them have run.
            UpdateVesion(sqlStrings);
            if (sqlStrings.Count == 0)
            {
                return;
            }
            foreach (var sql in sqlStrings)
            {
                try
                {
                    Conn.Execute(sql);
                }
                catch (Exception ex)
                {
                    ClientLogger.Error("数据库升级失败version：" + Version, ex);
                    // The first failing script stops the rest, including the version write, and
                    // later upgrades in this run are skipped. The
                    // stored version then stays older, and this upgrade is picked up again on the
                    // next start.
                    upgradeFailed = true;
                    break;
                }
            }
        }


        public virtual void UpdateVesion(List<string> sqlStrings)
        {
            // Inserts or updates the kzdatabase_version row to this upgrade's Version.
            var updateSql = $@"IF NOT EXISTS(SELECT 1 FROM selrofen_wx_parameter WHERE vch_parameter='kzdatabase_version') 
                    BEGIN                                
                        INSERT INTO dbo.selrofen_wx_parameter ( vch_parameter , vch_value ,vch_explain ) VALUES  ( 'kzdatabase_version' , '{Version.ToString()}' ,'客至数据库当前版本')
                    END 
                    ELSE 
                    BEGIN  
                        UPDATE selrofen_wx_parameter SET vch_value = '{Version.ToString()}' WHERE vch_parameter = 'kzdatabase_version'
                    END";

            sqlStrings.Add(updateSql);
        }



    }
}
