/*
 * Voucher query response returning base_t_rm_vip_voucherlist records in lstData, with no count or
 * status fields.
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
    public class MemberVoucherQueryResponse
    {
        [DataMember]
        public List<base_t_rm_vip_voucherlist> lstData { get; set; }
    }
}
