using System;

namespace Assistant.Garlario.RequestService
{
    /// <summary>
    /// 请求接口
    /// </summary>
    public interface IRMQRequest
    {
        /// <summary>
        /// 操作类名称
        /// </summary>
        string ClassName { get; }

        /// <summary>
        /// 方法名称
        /// </summary>
        string ActionName { get; }
        /// <summary>
        /// 请求业务参数
        /// </summary>
        string JStr { get; }
        /// <summary>
        /// 时间戳
        /// </summary>
        DateTime Timestamp { get; }
    }

    /// <summary>
    /// 响应接口
    /// </summary>
    public interface IRMQResponse
    {
        /// <summary>
        /// 响应内容
        /// </summary>
        string JStr { get; }

    }
}
