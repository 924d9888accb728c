/*
 * Evaluation write response returning return_num as a string rather than a number, together with
 * an errorMessage text.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberVipWriteEvaluateResponse
    {
        [DataMember]
        public string return_num { get; set; }
        [DataMember]
        public string errorMessage { get; set; }
    }
}
