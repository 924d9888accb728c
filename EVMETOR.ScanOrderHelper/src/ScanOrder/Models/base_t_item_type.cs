/*
 * Item type record of three strings, type_no, type_name and branch_no, marked for data-contract
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_t_item_type
    {
        [DataMember]
        public string type_no { get; set; }
        [DataMember]
        public string type_name { get; set; }
        [DataMember]
        public string branch_no { get; set; }
    }
}
