/*
 * Card-type response returning base_wxsf_vip_info records in lstData, the same record type that
 * registration uses.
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
    public class MemberGetCardTypeResponse
    {
        [DataMember]
        public List<base_wxsf_vip_info> lstData { get; set; }
    }
}
