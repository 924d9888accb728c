/*
 * Serializable data contract pairing the strings vch_operID and ch_purviewno; one object holds one
 * such pair.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{

    [Serializable]
    [DataContract]
    public class selrofen_sys_oper_purview
    {
        [DataMember]
        public string vch_operID { get; set; }
        [DataMember]
        public string ch_purviewno { get; set; }
    }
}
