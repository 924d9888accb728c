/*
 * Data contract for one checkout payment line. It holds the branch, bill and table numbers, online
 * payment number, pay mode and paid amount, the member number with card balance and points, the
 * operation date and the order number.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_wxsf_checkout_tmp_detail
    {
        [DataMember]
        public string ch_branchno { get; set; }

        [DataMember]
        public string ch_billno { get; set; }

        [DataMember]
        public string ch_tableno { get; set; }

        [DataMember]
        public string online_payno { get; set; }

        [DataMember]
        public string ch_paymodeno { get; set; }

        /// <summary>
        /// Decimal amounts read as 0 when absent; dt_operdate is a string with no checked format.
        /// </summary>
        [DataMember]
        public decimal num_pay { get; set; }

        [DataMember]
        public string vch_memberno { get; set; }

        [DataMember]
        public decimal card_remain { get; set; }

        [DataMember]
        public decimal card_point { get; set; }

        [DataMember]
        public string dt_operdate { get; set; }

        [DataMember]
        public string orderno { get; set; }
        
    }
}
