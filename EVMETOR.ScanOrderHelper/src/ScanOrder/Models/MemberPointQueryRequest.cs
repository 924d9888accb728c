/*
 * Points query request whose only serialized member is the card_id string.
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
    public class MemberPointQueryRequest
    {
        [DataMember]
        public string card_id { get; set; }
    }
}
