using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    /// <summary>
    /// Response 对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [DataContract]
    [Serializable]
    public class Response<T> where T:class
    {
        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// 数据区
        /// </summary>
        [DataMember]
        public T Data { get; set; }
    }
}
