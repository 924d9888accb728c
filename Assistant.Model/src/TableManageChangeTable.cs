using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 换台操作
    /// </summary>
    [Serializable()]
    [DataContract]
    public class TableManageChangeTable
    {
        /// <summary>
        /// 原始餐台编码
        /// </summary>
        [DataMember]
        public string OriginalTableNo { get; set; }

        /// <summary>
        /// 新餐台编码
        /// </summary>
        [DataMember]
        public string NewTableNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        [DataMember]
        public string OperId { get; set; }

        /// <summary>
        /// 参数分割标识Y/N
        /// </summary>
        [DataMember]
        public string IsDcb { get; set; }
    }
}
