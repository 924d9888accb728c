/*
 * Function check response returning a fun_key, an integer fun_support value and a msg text;
 * fun_support is 0 if unset.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MyShopChkFunResponse
    {
        [DataMember]
        public string fun_key { get; set; }
        [DataMember]
        public int fun_support { get; set; }
        [DataMember]
        public string msg { get; set; }
    }
}
