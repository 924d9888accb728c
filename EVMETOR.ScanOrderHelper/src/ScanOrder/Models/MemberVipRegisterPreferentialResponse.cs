/*
 * Response contract returning base_vip_register_preferential records in lstData; the list stays
 * null unless the producer sets it.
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
    public class MemberVipRegisterPreferentialResponse
    {
        [DataMember]
        public List<base_vip_register_preferential> lstData { get; set; }
    }
}
