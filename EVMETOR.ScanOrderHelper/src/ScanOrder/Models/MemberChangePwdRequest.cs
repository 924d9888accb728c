/*
 * Password-change request whose only serialized member is the request_data string.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberChangePwdRequest
    {
        [DataMember]
        public string request_data { get; set; }
    }
}
