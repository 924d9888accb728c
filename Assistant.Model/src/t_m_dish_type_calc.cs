/*
 * Data-contract record pairing a type code with a decimal amount and an integer count.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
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
