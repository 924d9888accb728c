/*
 * Charge query request made entirely of inherited base_wxsf_member_save_list fields.
 */
using System;
using System.Runtime.Serialization;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberChargeQueryRequest : base_wxsf_member_save_list
    {
    }
}
