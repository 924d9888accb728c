/*
 * Lookup request that inherits the base_wxsf_vip_info fields and adds request_data as its own
 * serialized string member.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberGetIdByMobileRequest: base_wxsf_vip_info
    {
        [DataMember]
        public string request_data
        {
            set;
            get;
        }
    }
}
