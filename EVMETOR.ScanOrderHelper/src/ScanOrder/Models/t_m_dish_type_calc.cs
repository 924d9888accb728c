/*
 * Three fields marked for data-contract serialization, a ch_type string, a decimal num_amount and
 * an int num_calc, each reading its default when absent.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class t_m_dish_type_calc
    {
        [DataMember]
        public string ch_type { get; set; }
        [DataMember]
        public decimal num_amount { get; set; }
        [DataMember]
        public int num_calc { get; set; }
    }
}
