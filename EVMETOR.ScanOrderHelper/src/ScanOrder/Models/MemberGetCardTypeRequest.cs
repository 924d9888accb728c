/*
 * Card-type request whose only serialized member is request_data.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberGetCardTypeRequest
    {
        [DataMember]
        public string request_data { get; set; }
    }
}
