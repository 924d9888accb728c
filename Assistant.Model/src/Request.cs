using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Assistant.Model
{
    /// <summary>
    /// 请求体类型
    /// </summary>
    public class Request<T> where T : class
    {
        /// <summary>
        /// 版本（便于以后升级和扩展）
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// 设备或程序ID
        /// </summary>
        [DataMember]
        public string DeviceId { get; set; }

        /// <summary>
        /// 设备或程序类型
        /// 1：POS端
        /// 2：点菜宝端
        /// 3：中台
        /// 4：核心中间层
        /// </summary>
        [DataMember]
        public string DeviceType { get; set; }

        /// <summary>
        /// 设备或程序名称
        /// </summary>
        [DataMember]
        public string DeviceName { get; set; }

        /// <summary>
        /// 分店编号
        /// </summary>
        [DataMember]
        public string BranchNo { get; set; }

        /// <summary>
        /// 是否分发
        /// </summary>
        [DataMember]
        public string Is_Distributed { get; set; }
        /// <summary>
        /// 商户ID
        /// </summary>
        [DataMember]
        public string ShopID { get; set; }
        /// <summary>
        /// 请求体内容
        /// </summary>
        [DataMember]
        public string request_data { get; set; }
        /// <summary>
        /// 付款码
        /// </summary>
        [DataMember]
        public string AuthCode { get; set; }
        /// <summary>
        /// 完成支付超时时间，单位秒，取值范围0-90。
        /// 必传，传0时交易立刻超时未付款则交易关闭，可调用关闭订单API接口
        /// </summary>
        [DataMember]
        public string TimeOut { get; set; }
        /// <summary>
        /// 会话标识
        /// </summary>
        [DataMember]
        public string Session { get; set; }
        /// <summary>
        /// 传入数据对象，是客户端请求接口时附带的参数。
        /// JSON格式。
        /// </summary>
        [DataMember]
        public T Data { get; set; }
    }

    /// <summary>
    /// default request
    /// </summary>
    public class DefaultRequest
    {
        /// <summary>
        /// request content
        /// </summary>
        [DataMember]
        public string Content { get; set; }
    }
}
