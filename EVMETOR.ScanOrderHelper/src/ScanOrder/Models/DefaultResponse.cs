/*
 * Placeholder response contract that serializes a single Temp string and nothing else.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class DefaultResponse
    {
        [DataMember]
        public string Temp { set; get; }
    }
}
