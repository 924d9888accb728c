/*
 * Function check request naming a function key and a branch number, both serialized as strings.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MyShopChkFunRequest
    {
        [DataMember]
        public string fun_key { get; set; }
        [DataMember]
        public string branch_no { get; set; }
    }
}
