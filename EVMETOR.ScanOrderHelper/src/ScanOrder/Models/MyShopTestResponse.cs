/*
 * Diagnostic response with seven string fields: a helper version, four member checks (exists,
 * bind, status and save), and a product name and version.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MyShopTestResponse
    {
        [DataMember]
        public string helper_ver { get; set; }
        /// <summary>
        /// The member checks are strings rather than booleans, so the producer decides their
        /// values.
        /// </summary>
        [DataMember]
        public string mem_exists { get; set; }
        [DataMember]
        public string mem_bind { get; set; }
        [DataMember]
        public string mem_status { get; set; }
        [DataMember]
        public string mem_save { get; set; }
        [DataMember]
        public string prod_name { get; set; }
        [DataMember]
        public string prod_ver { get; set; }
    }
}
