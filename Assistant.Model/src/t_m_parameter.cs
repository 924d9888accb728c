/*
 * Parameter name/value pair; vch_explain has no [DataMember], so DataContractSerializer leaves it
 * out.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    [Serializable]
    [DataContract]
    public class t_m_parameter
    {
        [DataMember]
        public string vch_parameter { get; set; }

        [DataMember]
        public string vch_value { get; set; }

        public string vch_explain { get; set; }
    }
}
