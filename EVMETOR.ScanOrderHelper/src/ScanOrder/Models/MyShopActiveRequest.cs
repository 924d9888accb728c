/*
 * Activation request whose only serialized member is the request_data string.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MyShopActiveRequest
    {
        [DataMember]
        public string request_data { set; get; }
    }
}
