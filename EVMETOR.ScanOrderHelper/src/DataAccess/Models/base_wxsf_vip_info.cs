using System;
using System.Runtime.Serialization;

namespace DataAccess.Models
{
    /// <summary>The member base that the member requests and answers derive from: a store member's card, type, name, mobile, bound open id, sex and birthday.</summary>
    [Serializable]
    [DataContract]
    public class base_wxsf_vip_info
    {
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public string card_type { get; set; }
        [DataMember]
        public string type_name { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string mobile { get; set; }
        [DataMember]
        public string openid { get; set; }
        [DataMember]
        public string sex { get; set; }
        [DataMember]
        public string birthday { get; set; }
    }
}
