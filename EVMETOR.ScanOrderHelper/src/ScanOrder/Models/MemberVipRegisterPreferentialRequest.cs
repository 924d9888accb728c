/*
 * Request contract whose only serialized member is the memberno string.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberVipRegisterPreferentialRequest
    {
        [DataMember]
        public string memberno { get; set; }
    }
}
