/*
 * Bind response that adds nothing to the inherited base_wxsf_vip_info fields.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberBindResponse : base_wxsf_vip_info
    {
    }
}
