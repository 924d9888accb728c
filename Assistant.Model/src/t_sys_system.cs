/*
 * Data-contract record holding one system variable id and its string value.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    [Serializable]
    [DataContract]
    public class t_sys_system
    {
        [DataMember]
        public string sys_var_id { get; set; }

        [DataMember]
        public string sys_var_value { get; set; }

    }
}
