/*
 * Data contract for one member card funds record with flow numbers, card and openid, operation
 * type and date, amount and received amount, a process flag and branch.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_wxsf_member_save_list
    {
        [DataMember]
        public string flow_no { set; get; }

        [DataMember]
        public string card_id { set; get; }

        [DataMember]
        public string openid { set; get; }

        [DataMember]
        public string oper_type { set; get; }

        [DataMember]
        public string oper_date { set; get; }

        [DataMember]
        public decimal amt { set; get; }

        [DataMember]
        public string is_proc { set; get; }

        [DataMember]
        public string wx_flow_no { set; get; }

        /// <summary>
        /// Lacks DataMember, so serializers that honor DataContract, including Json.NET, skip this
        /// property.
        /// </summary>
        public string card_pwd { set; get; }

        [DataMember]
        public string branch_no { set; get; }

        [DataMember]
        public decimal receipt_amt { set; get; }

    }
}
