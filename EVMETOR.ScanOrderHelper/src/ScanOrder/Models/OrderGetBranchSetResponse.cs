/*
 * Response contract returning a single ls_value string and nothing else.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderGetBranchSetResponse
    {
        [DataMember]
        public string ls_value { get; set; }
    }
}
