using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 餐台并台
    /// </summary>
    [Serializable()]
    [DataContract]
    public class TableManageMergeTable
    {
        /// <summary>
        /// 主台餐台编码
        /// </summary>
        [DataMember]
        public string MainTableNo { get; set; }

        /// <summary>
        /// 被并台餐台编码
        /// </summary>
        [DataMember]
        public string SubTableNo { get; set; }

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
