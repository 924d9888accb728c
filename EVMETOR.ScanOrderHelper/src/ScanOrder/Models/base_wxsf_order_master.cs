/*
 * Data contract for one order header. It holds the shop, openid, and current and old order
 * numbers, plus the orderer with phone and the branch. It also carries several total amounts, pay
 * and deal types, date, address, status, card id, payment status and a raw request string.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_wxsf_order_master
    {
        [DataMember]
        public string shopid { get; set; }

        [DataMember]
        public string openid { get; set; }

        [DataMember]
        public string orderno { get; set; }

        [DataMember]
        public string old_orderno { get; set; }

        [DataMember]
        public string orderman { get; set; }

        [DataMember]
        public string branch_no { get; set; }

        [DataMember]
        public string ordertel { get; set; }

        /// <summary>
        /// tot_amt, total_dav, total_express and total are independent decimals; nothing here keeps
        /// total in step with the others, and each reads 0 when absent.
        /// </summary>
        [DataMember]
        public decimal tot_amt { get; set; }

        [DataMember]
        public decimal total_dav { get; set; }

        [DataMember]
        public decimal total_express { get; set; }

        [DataMember]
        public decimal total { get; set; }

        [DataMember]
        public string pay_type { get; set; }

        [DataMember]
        public string deal_type { get; set; }

        [DataMember]
        public string operdate { get; set; }

        [DataMember]
        public string address { get; set; }

        [DataMember]
        public string status { get; set; }

        [DataMember]
        public string card_id { get; set; }

        [DataMember]
        public string paystatus { get; set; }

        [DataMember]
        public string request_data { get; set; }

    }
}
