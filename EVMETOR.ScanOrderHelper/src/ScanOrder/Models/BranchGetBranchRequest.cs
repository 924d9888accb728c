using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    /// <summary>
    /// oper_type travels as text, so compare it with "0" or "1" as strings, not numbers.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BranchGetBranchRequest
    {
        /// <summary>
        /// 查询类型 0：查询所有门店信息 1：查询指定门店信息
        /// </summary>
        [DataMember]
        public string oper_type { get; set; }
        /// <summary>
        /// 指定门店编号，仅 oper_type 为 1 时有效
        /// </summary>
        [DataMember]
        public string branch_no { get; set; }
    }
}
