/*
 * Response contract whose lstData carries base_syzf_info records; it has no status or count
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class ItemPracticeQueryResponse
    {
        [DataMember]
        public List<base_syzf_info> lstData { get; set; }
    }
}
