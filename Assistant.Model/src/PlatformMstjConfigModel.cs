using System;

namespace Assistant.Model
{
    /// <summary>
    /// 门店小助手主配置模型
    /// </summary>
    public  class PlatformMstjConfigModel
    {
        /// <summary>
        /// 小助手应用程序代号
        /// </summary>
        public string AppCode { get; set; }

        /// <summary>
        /// 设备唯一Id
        /// </summary>
        public string Sid { get; set; }

        /// <summary>
        /// 绑定的商户编码
        /// </summary>
        public string MearchantCode { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// 状态最后更新时间
        /// </summary>
        public DateTime? LastDate { get; set; }

        /// <summary>
        /// 门店Vip服务端口
        /// </summary>
        public string Vip { get; set; }

        /// <summary>
        /// 门店外卖服务端口
        /// </summary>
        public string Waimai { get; set; }

        /// <summary>
        /// 门店版本代号
        /// </summary>
        public string VersionCode { get; set; }

        /// <summary>
        /// 产品服务端口
        /// </summary>
        public string ProductPort { get; set; }

        /// <summary>
        /// 产品服务根路径.示例：http://192.168.1.3:8080 
        /// </summary>
        public string ProductRootURL { get; set; }

        /// <summary>
        /// 平台状态。
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 业务数据库名称
        /// </summary>
        public string InitialCatalog { get; set; }

        /// <summary>
        /// 心跳联机。
        /// </summary>
        public bool TimeHeartBeat { get; set; }
    }
}
