/*
 * Placeholder request contract whose only serialized member is the Temp string.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class DefaultRequest
    {
        [DataMember]
        public string Temp { set; get; }
    }
}
