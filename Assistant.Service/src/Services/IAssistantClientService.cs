using System.ServiceModel;
using Assistant.Kernel.ProxyConfig;
namespace Assistant.Service.Services
{
    /// <summary>
    /// 客户端服务接口
    /// </summary>
    [ServiceContract]
    public interface IAssistantClientService
    {
        /// <summary>
        /// 调用中间件接口
        /// </summary>
        [OperationContract]
        string InvokeService(AssistantInvokeParameter arg);
    }
}
