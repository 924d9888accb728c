/*
 * Balance response holding one decimal, which defaults to 0 when left unset.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberBalanceQueryResponse
    {
        [DataMember]
        public decimal balance { set; get; }
    }
}
