/*
 * Order fetch request with table, branch and member numbers plus a qry_type, all public string
 * fields serialized through DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderGetRequest
    {
        [DataMember]
        public string tableNo;

        [DataMember]
        public string ch_branchno;

        [DataMember]
        public string vch_memberno;

        [DataMember]
        public string qry_type;//polling 轮询
    }
}
