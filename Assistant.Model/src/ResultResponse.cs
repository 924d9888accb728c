/*
 * A result envelope whose Code is a ResultCodes value that defaults to success. A Boolean
 * constructor chooses between success and failure, and ToString returns whatever
 * JsonUtility2.SerializeJson produces for the whole object, including Data and Message.
 */
using System;
using Newtonsoft.Json;

namespace Assistant.Model
{
    #region 定义返回的结果集

    /// <summary>
    /// 返回结果
    /// </summary>
    public class ResultResponse
    {
        /// <summary>
        /// Unlike Response&lt;T&gt;, which starts at FAILED, this parameterless constructor starts
        /// at ResultCodes.Successd.
        /// </summary>
        public ResultResponse()
        {
            Code = ResultCodes.Successd;
        }

        /// <summary>
        /// 简易实例化
        /// </summary>
        /// <param name="state">状态</param>
        public ResultResponse(Boolean state)
        {
            // For example, new ResultResponse(false) sets Code to ResultCodes.Failed, while true
            // gives Successd.
            Code = state ? ResultCodes.Successd : ResultCodes.Failed;
        }
        /// <summary>
        /// 返回编码，一般请求成功返回顶一般都是200
        /// </summary>
        public ResultCodes Code { set; get; }

        /// <summary>
        /// 原始json内容
        /// </summary>
        public virtual Object Data { set; get; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string Message { set; get; }

        /// <summary>
        /// Because ToString is overridden, string interpolation or logging of this object yields
        /// its serialized form rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return JsonUtility2.SerializeJson(this);
        }
    }
    #endregion
}
