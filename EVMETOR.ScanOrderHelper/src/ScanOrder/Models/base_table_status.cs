/*
 * Table status record marked for data-contract serialization, carrying retcode and msg with
 * branch, bill, table, state and lock fields, a person count and an opening time kept as text.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_table_status
    {
        [DataMember]
        public string retcode { get; set; }
        [DataMember]
        public string msg { get; set; }
        [DataMember]
        public string ch_branchno { get; set; }
        [DataMember]
        public string ch_billno { get; set; }
        [DataMember]
        public string ch_tableno { get; set; }
        [DataMember]
        public string vch_tablename { get; set; }
        /// <summary>
        /// ch_state and state are two separate strings; nothing here keeps them consistent, so
        /// callers must know which one they read.
        /// </summary>
        [DataMember]
        public string ch_state { get; set; }
        [DataMember]
        public string state { get; set; }
        [DataMember]
        public string ch_lockflag { get; set; }
        [DataMember]
        public string orderno_first { get; set; }
        [DataMember]
        public int int_person { get; set; }
        [DataMember]
        public string open_date { get; set; }
    }
}
