/*
 * A data-contract row for one payment line of a bill. It holds branch, bill, table, online pay
 * number, pay mode, amount paid, member number, card balance and points, operation date and order
 * number.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    [Serializable]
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

        [DataMember]
        public decimal num_pay { get; set; }

        [DataMember]
        public string vch_memberno { get; set; }

        /// <summary>
        /// Here card_remain is a non-nullable decimal, so a missing balance reads as 0, unlike the
        /// nullable card_remain on base_t_order_dish.
        /// </summary>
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
