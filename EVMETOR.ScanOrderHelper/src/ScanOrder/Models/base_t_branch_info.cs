/*
 * Branch record of seven strings, from branch_no to ch_tableflag, marked for data-contract
 * serialization; ch_tableflag is text, so any flag test is a string comparison.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_t_branch_info
    {
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string branch_name { get; set; }
        [DataMember]
        public string provice { get; set; }
        [DataMember]
        public string city { get; set; }
        [DataMember]
        public string branch_address { get; set; }
        [DataMember]
        public string tel { get; set; }
        [DataMember]
        public string ch_tableflag { get; set; }
    }

}
