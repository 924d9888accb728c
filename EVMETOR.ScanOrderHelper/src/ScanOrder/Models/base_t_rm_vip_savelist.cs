/*
 * Data contract for a member card list row whose fields match base_t_rm_vip_acclist one for one:
 * card, branch, operator, date, flow number, amount fields and notes.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_t_rm_vip_savelist
    {
        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string card_no { get; set; }

        [DataMember]
        public string branch_no { get; set; }

        [DataMember]
        public string oper_id { set; get; }

        [DataMember]
        public string ope_date { set; get; }

        [DataMember]
        public string flow_no { set; get; }

        /// <summary>
        /// Amounts are strings here, so callers must parse them before doing sums.
        /// </summary>
        [DataMember]
        public string consum_amt { set; get; }

        [DataMember]
        public string acc_num { set; get; }

        [DataMember]
        public string memo { set; get; }

        [DataMember]
        public string oper_des { get; set; }
    }
}
