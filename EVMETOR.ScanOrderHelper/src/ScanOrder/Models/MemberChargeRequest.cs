/*
 * Charge request that inherits the base_wxsf_member_save_list fields and adds a serialized
 * request_data string.
 */
using System;
using System.Runtime.Serialization;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberChargeRequest : base_wxsf_member_save_list
    {
        [DataMember]
        public string request_data { get; set; }
    }
}
