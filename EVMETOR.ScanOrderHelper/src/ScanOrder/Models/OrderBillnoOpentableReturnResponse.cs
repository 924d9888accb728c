/*
 * Response contract returning base_wxsf_billnoopentable records in lstData; the list stays null
 * until it is set.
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
    public class OrderBillnoOpentableReturnResponse
    {
        [DataMember]
        public List<base_wxsf_billnoopentable> lstData { get; set; }
    }
}
