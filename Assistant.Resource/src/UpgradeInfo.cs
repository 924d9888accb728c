using System;
using System.Collections.Generic;

namespace Assistant.Resource
{
    /// <summary>
    /// 升级信息
    /// </summary>
    public class UpgradeModel
    {
        public UpgradeModel()
        {

            // Files starts as an empty list so code that walks it does not meet null when the
            // field is absent.
            Files = new List<UpgradeItem>();
        }
        /// <summary>
        /// 计划时间
        /// </summary>
        public DateTime ExcuteTime { get; set; }
        /// <summary>
        /// 升级脚步
        /// </summary>
        public IList<UpgradeItem> Files { get; set; }
    }
    /// <summary>
    /// One script entry from the json index; Path names the embedded XML file inside its type
    /// folder.
    /// </summary>
    public class UpgradeItem
    {
        /// <summary>
        /// 升级类型1-调度，2-管理
        /// </summary>
        public string UpType { get; set; }
        /// <summary>
        /// 升级脚本文件
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// 执行时间
        /// </summary>
        public DateTime ExcuteTime { get; set; }
        /// <summary>
        /// 升级目标
        /// </summary>
        public string Target { get; set; }
        /// <summary>
        /// gid
        /// </summary>
        public Guid Gid { get; set; }

    }
    /// <summary>
    /// The SQL loaded from one script file, tagged with the type and target it belongs to.
    /// </summary>
    public class SqlModel
    {
        public SqlModel()
        {

            // Sqls starts empty so statements can be added without a null check.
            Sqls = new List<string>();
        }
        public Guid Gid { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Parsed from Version when the scripts are chosen; used to sort them in the right order.
        /// </summary>
        public Version VersionNew { get; set; }
        public string EvmeTorType { get; set; }
        public DateTime ExcuteTime { get; set; }
        public string Target { get; set; }
        /// <summary>
        /// 脚步集
        /// </summary>
        public IList<string> Sqls { get; set; }
    }

    /// <summary>
    /// One row of t_upgrade_info, which records the last upgrade applied to a data source.
    /// </summary>
    public class UpgradeInfo
    {
        /// <summary>
        /// jdbc连接
        /// </summary>
        public string ConnectionStrings { get; set; }
        /// <summary>
        /// 数据库实例名不是服务器实例名除非为一个
        /// </summary>
        public string DataSource { get; set; }
        /// <summary>
        /// 升级类型1-调度，2-管理
        /// </summary>
        public string EvmeTorType { get; set; }
        /// <summary>
        /// 升级类型
        /// </summary>
        public string EvmeTorProductType { get; set; }
        /// <summary>
        /// 升级版本
        /// </summary>
        public string ProductVer { get; set; }
        /// <summary>
        /// Stored and read with the row, but the version check uses ProductVer.
        /// </summary>
        public string EvmeTorVer { get; set; }
        public DateTime ExcuteTime { get; set; }
    }
    
    /// <summary>
    /// 升级任务信息
    /// </summary>
   internal class UpgradTask
    {
       /// <summary>
       /// jdbc连接
       /// </summary>
        public string ConnectionStr { get; set; }
       /// <summary>
       /// 产品
       /// </summary>
        public string Product { get; set; }
       /// <summary>
       /// 升级类型1-调度，2-管理
       /// </summary>
        public string Type { get; set; }
       /// <summary>
       /// 当前版本
       /// </summary>
        public string ExeVersion { get; set; }
    }
   

}
