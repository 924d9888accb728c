/*
 * Points-detail response that pairs an integer total_count with a list of base_t_rm_vip_acclist
 * rows, matching the shape of the paged request.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    /// <summary>
    /// 会员积分明细（原 会员积分）
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberPointDetailResponse
    {
        [DataMember]
        public int total_count { get; set; }
        [DataMember]
        public List<base_t_rm_vip_acclist> lstData { get; set; }
    }
}
