using Assistant.Model.Common;
using Assistant.Service;
using Assistant.Garlario.Branch.Context;
using Castle.MicroKernel.Registration;
using PetaPoco;
using JalviNo.ProxyMiddleWare.Model;

namespace Assistant.Garlario.Branch
{
    /// <summary>
    /// 总部插件环境相关
    /// </summary>
    public static class AddonEnvironment
    {
        /// <summary>
        /// 服务端地址
        /// </summary>
        internal static string Connection { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        internal static string Port { get; set; }

        /// <summary>
        /// 机构号
        /// </summary>
        internal static string MachId { get; set; }

        /// <summary>
        /// 机构密钥
        /// </summary>
        internal static string MachKey { get; set; }
    }
}
