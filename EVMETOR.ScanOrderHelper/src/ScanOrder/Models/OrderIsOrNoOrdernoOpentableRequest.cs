/*
 * Request contract carrying a branch number and an order number as its two serialized strings.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderIsOrNoOrdernoOpentableRequest
    {
        [DataMember]
        public string branchno { get; set; }
        [DataMember]
        public string orderno { get; set; }
    }
}
