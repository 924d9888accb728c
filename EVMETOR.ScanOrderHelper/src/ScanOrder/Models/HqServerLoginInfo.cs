/*
 * Carries five string settings, vch_servername through vch_port, marked for data-contract
 * serialization; none is checked here, so an empty or non-numeric vch_port passes through
 * unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class HqServerLoginInfo
    {
        [DataMember]
        public string vch_servername { get; set; }
        [DataMember]
        public string vch_database { get; set; }
        [DataMember]
        public string vch_logId { get; set; }
        [DataMember]
        public string vch_logpass { get; set; }
        [DataMember]
        public string vch_port { get; set; }
    }
}
