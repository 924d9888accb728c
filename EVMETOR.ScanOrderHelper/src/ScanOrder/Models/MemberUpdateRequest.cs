/*
 * Update request that inherits the base_wxsf_vip_info fields and, like the bind request, adds a
 * serialized Product string.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberUpdateRequest : base_wxsf_vip_info
    {
        [DataMember]
        public string Product { set; get; }
    }
}
