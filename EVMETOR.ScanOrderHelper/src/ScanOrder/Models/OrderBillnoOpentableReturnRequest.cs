/*
 * Request contract whose only serialized member is the tableNo string.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderBillnoOpentableReturnRequest
    {
        [DataMember]
        public string tableNo { get; set; }
    }
}
