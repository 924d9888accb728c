/*
 * Keeps a record of completed upgrades per data source in a local SQLite file named profile.bin
 * beside the executable, with an in-memory list mirroring the t_upgrade_info table. The static
 * constructor runs before any member is used: it opens the file, asking for a new database when
 * the file is absent, creates the table if needed and loads every row into the cache.
 * AddUpgradeData replaces the record that shares the table's three-column key in both the cache
 * and the table, and ClearUpgradeData empties both. Database errors are swallowed throughout, so
 * callers get no signal when a read or write fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Dapper;
using System.Data.SQLite;

namespace Assistant.Resource
{
    /// <summary>
    /// 公共数据管理
    /// </summary>
    internal static class CommonManager
    {
        /// <summary>
        /// 模板字符串
        /// </summary>
        private const string _sqlTemplateStr = "Data Source={0};{1}{2}Emulator=True;Encoding=UTF8;BinaryGUID=0;Synchronous=Off;Journal Mode=WAL;Cache Size=5000;";
        /// <summary>
        /// 升级数据信息文件
        /// </summary>
        static string upgradePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profile.bin");
        //升级信息表
        const string _createTableSql = @"CREATE TABLE IF NOT EXISTS t_upgrade_info(
                                        EvmeTorType varchar(16) NOT NULL,
                                        EvmeTorProductType varchar(16) NOT NULL,
                                        ProductVer varchar(16) NOT NULL,
                                        ExcuteTime datetime NOT NULL,
                                        EvmeTorVer varchar(16) NULL,
                                        ConnectionStrings varchar(1024) NOT NULL,
                                        DataSource varchar(64) NOT NULL,
                                        CONSTRAINT PK_T_Upgrade_Info PRIMARY KEY(
                                            EvmeTorType,EvmeTorProductType,DataSource
                                        ))";

        static SQLiteConnection _sqliteConn = null;
        /// <summary>
        /// 升级数据缓存
        /// </summary>
        static IList<UpgradeInfo> _upgradeInfoList = null;


        /// <summary>
        /// 升级数据库链接
        /// </summary>
        public static SQLiteConnection Conn
        {
            get { return _sqliteConn; }
        }
        /// <summary>
        /// 升级信息数据列表
        /// </summary>
        public static IList<UpgradeInfo> UpgradeInfoList
        {
            // When the initial load failed, the cache is null and each read returns a new empty
            // list, so items added to that list are not kept.
            get { if (_upgradeInfoList != null)
            {
                return _upgradeInfoList;
            }
                return new List<UpgradeInfo>();
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        static CommonManager()
        {
            String connectStr = string.Empty;
            // The template's first slot takes the file path and the second is empty for an
            // existing file. The third slot is left empty in both branches.
            if (File.Exists(upgradePath))
            {
                connectStr = string.Format(_sqlTemplateStr, upgradePath, "", "");
            }
            else
            {
                // A missing file gets NewDatabase=True; inserted into the connection string.
                connectStr = string.Format(_sqlTemplateStr, upgradePath, "NewDatabase=True;", "");
            }
            _sqliteConn = new SQLiteConnection(connectStr);
            if (_sqliteConn != null)
            {
                try
                {
                    // The table is created before reading, so the first load on a new file finds
                    // no rows instead of failing. If either step throws, the cache stays null.
                    _sqliteConn.Execute(_createTableSql);
                    _upgradeInfoList = GetUpgradeData();
                }
                catch
                {
                }

            }
        }
        /// <summary>
        /// 获取数据升级信息
        /// </summary>
        /// <returns></returns>
        public static IList<UpgradeInfo> GetUpgradeData()
        {
            try
            {
                // Dapper maps columns to UpgradeInfo properties by name. Any failure yields null
                // rather than an empty list.
                return _sqliteConn.Query<UpgradeInfo>(@"select * from t_upgrade_info").ToList();
            }
            catch
            {
                return null;
            }
          
        }
        /// <summary>
        /// 添加升级信息
        /// </summary>
        /// <param name="info"></param>
        public static void AddUpgradeData(UpgradeInfo info)
        {
            // The match uses the same three fields as the table's primary key, so the insert below
            // does not hit the key of a record already in the cache.
            var cur = UpgradeInfoList.FirstOrDefault(i => i.EvmeTorType == info.EvmeTorType && i.EvmeTorProductType == info.EvmeTorProductType && i.DataSource == info.DataSource);
            if (cur != null)
            {
                _sqliteConn.Execute("DELETE FROM t_upgrade_info WHERE DataSource=@DataSource AND EvmeTorProductType=@EvmeTorProductType AND EvmeTorType=@EvmeTorType", cur);
                UpgradeInfoList.Remove(cur);
            }
            // The cache can still be null here when the constructor's load failed. In that case no
            // match was found above either.
            if (_upgradeInfoList == null)
            {
                _upgradeInfoList = new List<UpgradeInfo>();
            }
            // The cache is updated before the insert and a failed insert is ignored, so the cache
            // can then hold a record the table lacks.
            _upgradeInfoList.Add(info);
            try
            {
                _sqliteConn.Execute(@"insert into t_upgrade_info(DataSource,ConnectionStrings,EvmeTorType,EvmeTorProductType,ProductVer,ExcuteTime,EvmeTorVer) values (@DataSource,@ConnectionStrings,@EvmeTorType,@EvmeTorProductType,@ProductVer,@ExcuteTime,@EvmeTorVer)", info);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 清除升级数据
        /// </summary>
        public static void ClearUpgradeData()
        {
            try { 
            // The table rows are removed and the cached list is emptied with them.
            _sqliteConn.Execute("DELETE FROM t_upgrade_info ");
            // This step is skipped when the initial load failed. If the DELETE throws, the cache
            // is left unchanged.
            if (_upgradeInfoList != null)
            {
                _upgradeInfoList.Clear();
            }
            }
            catch (Exception) { 
            
            }

                }
    }
}
