/*
 * Data contract for a table-open check result with return code, message, table and order numbers,
 * an open flag and an older bill number.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_wxsf_isorno_orderno_opentable
    {
        [DataMember]
        public string retcode { get; set; }
        [DataMember]
        public string msg { get; set; }
        [DataMember]
        public string tableno { get; set; }
        [DataMember]
        public string orderno { get; set; }
        /// <summary>
        /// A string flag; its values are not checked here.
        /// </summary>
        [DataMember]
        public string is_opentable { get; set; }
        [DataMember]
        public string ch_billno_old { get; set; }
        
    }
}
