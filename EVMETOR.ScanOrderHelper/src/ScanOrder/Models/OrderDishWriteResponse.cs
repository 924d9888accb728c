/*
 * Dish write response returning result, return_message and is_opentable, all as strings rather
 * than typed codes or flags.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderDishWriteResponse
    {
        [DataMember]
        public string result { set; get; }
        [DataMember]
        public string return_message { set; get; }
        [DataMember]
        public string is_opentable { set; get; }
    }
}
