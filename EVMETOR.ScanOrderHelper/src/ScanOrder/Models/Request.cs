/*
 * Generic envelope that request JSON is read into: header strings such as ShopID, AuthCode and
 * Session sit beside a Data member of the per-action model type T. WebWorkCall closes it with the
 * model type found by name, so T decides how Data is parsed.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    #region 请求对象
    [DataContract]
    [Serializable]
    public class Request<T>
    {
        #region Default
        /// <summary>
        /// ShopID
        /// </summary>
        [DataMember]
        public string ShopID { get; set; }

        /// <summary>
        /// Request_data
        /// </summary>
        [DataMember]
        public string request_data { get; set; }

        /// <summary>
        /// AuthCode
        /// </summary>
        [DataMember]
        public string AuthCode { get; set; }

        /// <summary>
        /// TimeOut
        /// </summary>
        [DataMember]
        public string TimeOut { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Session
        /// </summary>
        [DataMember]
        public string Session { get; set; }

        #endregion
        #region Data区对象
        /// <summary>
        /// Data区对象
        /// </summary>
        [DataMember]
        public T Data { get; set; }


        #endregion
    }
    #endregion
}
