/*
 * Desk-status request identified by a table number and a branch number, both serialized as
 * strings.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberGetDeskStatusByTableRequest
    {
        [DataMember]
        public String tableNo { get; set; }
        [DataMember]
        public string ch_branchno { get; set; }
    }
}
