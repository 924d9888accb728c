/*
 * Carries six string values as one object, marked for both DataContract and binary serialization;
 * every property has DataMember, so DataContractSerializer writes all of them.
 */
using System;
using System.Runtime.Serialization;


namespace Assistant.Model
{
    [DataContractAttribute]
    [Serializable]
    public class DisCountsProject
    {
        [DataMember]
        public string billno { get; set; }
        [DataMember]
        public string tableno { get; set; }
        [DataMember]
        public string ch_projectno { get; set; }
        [DataMember]
        public string as_reason { get; set; }
        [DataMember]
        public string vch_operID { get; set; }
        [DataMember]
        public string device { get; set; }
    }
}
