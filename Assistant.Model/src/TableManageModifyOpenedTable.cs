using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 修改已开台餐台的实体
    /// </summary>
    [Serializable()]
    [DataContract]
    public class TableManageModifyOpenedTable
    {
        /// <summary>
        /// 餐台编码
        /// </summary>
        [DataMember]
        public string TableNo { get; set; }

        /// <summary>
        /// 开房人数
        /// </summary>
        [DataMember]
        public int PersonCount { get; set; }

        /// <summary>
        /// 服务员(ID)
        /// </summary>
        [DataMember]
        public string WaiterOrWorkNo { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string Memo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        [DataMember]
        public string OperId { get; set; }

        /// <summary>
        /// 是否是多账单
        /// </summary>
        [DataMember]
        public string IsDcb { get; set; }
    }
}
