/*
 * One order-detail line marked for data-contract serialization, carrying its own retcode and msg
 * beside the data fields, so each record holds a result as well as values.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_order_get_detail
    {
        /// <summary>
        /// retcode and msg are plain strings; nothing here ties them to whether the other fields
        /// are filled.
        /// </summary>
        [DataMember]
        public string retcode { get; set; }
        [DataMember]
        public string msg { get; set; }
        [DataMember]
        public string ch_type { get; set; }
        [DataMember]
        public string ch_branchno { get; set; }
        [DataMember]
        public string billno { get; set; }
        [DataMember]
        public string old_orderno { get; set; }
        [DataMember]
        public string tableno { get; set; }
        [DataMember]
        public string dishno { get; set; }
        [DataMember]
        public string vch_dishname { get; set; }
        /// <summary>
        /// num_num, num_price and num_amt are independent decimals; the class never computes
        /// num_amt from the other two, so any total must be set by the producer.
        /// </summary>
        [DataMember]
        public decimal num_num { get; set; }
        [DataMember]
        public decimal num_price { get; set; }
        [DataMember]
        public decimal num_amt { get; set; }
        [DataMember]
        public string vch_print_memo { get; set; }
        [DataMember]
        public string ch_seriesno { get; set; }
        [DataMember]
        public string vch_seriesname { get; set; }
        [DataMember]
        public string ch_typeno { get; set; }
        [DataMember]
        public string vch_typename { get; set; }
        [DataMember]
        public string qry_type { get; set; }
        [DataMember]
        public string payno { get; set; }
        [DataMember]
        public string orderno { get; set; }
    }
}
