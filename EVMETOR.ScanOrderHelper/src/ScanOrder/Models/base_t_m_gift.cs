/*
 * Gift record of vg_no, vg_name and a nullable decimal vg_vip_num, where null marks the amount as
 * unset rather than zero.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
   public class base_t_m_gift
    {
       [DataMember]
       public string vg_no { get; set; }
       [DataMember]
       public string vg_name { get; set; }
       [DataMember]
       public decimal? vg_vip_num { get; set; }
    }
}
