/*
 * Three strings per item; is_warn is text rather than bool, so any check compares strings.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_t_item_stock
    {
        [DataMember]
        public string item_no { get; set; }
        [DataMember]
        public string item_spec { get; set; }
        [DataMember]
        public string is_warn { get; set; }
    }
}
