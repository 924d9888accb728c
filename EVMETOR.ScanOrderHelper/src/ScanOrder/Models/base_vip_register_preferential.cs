/*
 * Data contract for one member type with its number, name, discount and ticket amount.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_vip_register_preferential
    {
        /// <summary>
        /// Explicit Name values pin the serialized keys, so renaming a property keeps the wire
        /// format.
        /// </summary>
        [DataMember(Name = "vip_typeno")]
        public string vip_typeno { get; set; }

        [DataMember(Name = "vip_typename")]
        public string vip_typename { get; set; }

        [DataMember(Name = "vip_discount")]
        public decimal vip_discount { get; set; }

        [DataMember(Name = "vip_sendticket_amt")]
        public decimal vip_sendticket_amt { get; set; }
    }
}
