/*
 * Request contract whose only serialized member is the parm string.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderGetBranchSetRequest
    {
        [DataMember]
        public string parm { get; set; }
    }
}
