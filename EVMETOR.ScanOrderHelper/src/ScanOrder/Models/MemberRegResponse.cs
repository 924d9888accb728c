/*
 * Registration response made entirely of inherited base_wxsf_vip_info fields; it declares none of
 * its own.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberRegResponse : base_wxsf_vip_info
    {
        #region nothing to do
        #endregion
    }
}
