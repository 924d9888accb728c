using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 取消已开台
    /// </summary>
    [Serializable()]
    [DataContract]
    public class TableManageCancelOpenedTable
    {
        /// <summary>
        /// 餐台编码
        /// </summary>
        [DataMember]
        public string TableNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        [DataMember]
        public string OperId { get; set; }
    }
}
