/*
 * Wraps a single string, ls_value, for data-contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_branch_set_info
    {
        [DataMember]
        public string ls_value { get; set; }
    }
}
