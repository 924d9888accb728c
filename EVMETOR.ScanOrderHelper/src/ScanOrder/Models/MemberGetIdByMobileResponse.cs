/*
 * Lookup response returning a list of base_wxsf_vip_info records in lstData, which can hold any
 * number of entries.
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
    public class MemberGetIdByMobileResponse
    {
        [DataMember]
        public List<base_wxsf_vip_info> lstData { get; set; }
    }
}
