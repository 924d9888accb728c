using System;
using Newtonsoft.Json;

namespace Assistant.Model
{
    /// <summary>
    /// 远程数据显示
    /// </summary>
    public   class RemoteData
    {
        /// <summary>
        /// 本机IP
        /// </summary>
        public string RemoteIp { get; set; }

        /// <summary>
        /// 本地端口号
        /// </summary>
        public string RemotePort { get; set; }

        /// <summary>
        /// 本机IP
        /// </summary>
        public string LocalRemoteIp { get; set; }

        /// <summary>
        /// 服务版本
        /// </summary>
        public string ServerVersion { get; set; }

        /// <summary>
        /// 本机启动时间
        /// </summary>
        public DateTime MonitorSerStartTime { get; set; }

        /// <summary>
        /// 秘钥
        /// </summary>
        public string SecrectKey { get; set; }

        /// <summary>
        /// 是否调试模式
        /// </summary>
        public bool IsDebug { get; set; }

        /// <summary>
        /// 扫码成功后，读取的地址。
        /// </summary>
        public string SaoMaPort { get; set; }
        
        /// <summary>
        /// 当前小助手版本是否是测试版。
        /// </summary>
        public bool IsNormal { get; set; }

        /// <summary>
        /// 允许猎手进行升级服务。
        /// </summary>
        public bool AllowUpgrade { get; set; }
    }
}
