/*
 * Cancel request carrying request_data, the order number and an operation type, all as serialized
 * strings.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderCancelRequest
    {
        [DataMember]
        public string request_data { set; get; }
        [DataMember]
        public string orderno { set; get; }
        [DataMember]
        public string oper_type { set; get; }
    }
}
