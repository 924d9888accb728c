/*
 * Login request carrying an operator id and a password as serialized strings.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OperatorLoginRequest
    {
        [DataMember]
        public string OperId { get; set; }
        [DataMember]
        public string Password { get; set; }
    }
}
