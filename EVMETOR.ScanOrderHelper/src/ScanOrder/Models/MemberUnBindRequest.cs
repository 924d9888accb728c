/*
 * Unbind request carrying request_data plus card id, openid and mobile strings; unlike the bind
 * request, it does not inherit base_wxsf_vip_info.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberUnBindRequest
    {
        [DataMember]
        public string request_data { get; set; }
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public string openid { get; set; }
        [DataMember]
        public string mobile { get; set; }
    }
}
