/*
 * Save-detail response that pairs an integer total_count with a list of base_t_rm_vip_savelist
 * rows in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberSaveDetailResponse
    {
        [DataMember]
        public int total_count { get; set; }
        [DataMember]
        public List<base_t_rm_vip_savelist> lstData { get; set; }
    }
}
