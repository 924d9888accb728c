/*
 * Data contract for one member voucher row with type, ticket and member numbers, a count and an
 * amount, begin and end dates, a dish field and four free memo fields.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_t_rm_vip_voucherlist
    {
        [DataMember]
        public string typeno { get; set; }

        [DataMember]
        public string typename { get; set; }

        [DataMember]
        public string ticketno { get; set; }

        [DataMember]
        public string memberno { get; set; }

        /// <summary>
        /// num_ticket and num_amt are decimals and read as 0 when absent.
        /// </summary>
        [DataMember]
        public decimal num_ticket { get; set; }

        [DataMember]
        public decimal num_amt { get; set; }

        /// <summary>
        /// Dates are strings; neither their format nor a begin-before-end order is checked here.
        /// </summary>
        [DataMember]
        public string begindate  { get; set; }

        [DataMember]
        public string enddate  { get; set; }

        [DataMember]
        public string dishfavname  { get; set; }

        [DataMember]
        public string memo { get; set; }

        [DataMember]
        public string memo_1 { get; set; }

        [DataMember]
        public string memo_2  { get; set; }

        [DataMember]
        public string memo_3 { get; set; }

    }
}
