/*
 * Points query response holding one decimal, now_acc_num, which is 0 when not set.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    /// <summary>
    /// 会员积分查询
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberPointQueryResponse
    {
        [DataMember]
        public decimal now_acc_num { get; set; }
    }
}
