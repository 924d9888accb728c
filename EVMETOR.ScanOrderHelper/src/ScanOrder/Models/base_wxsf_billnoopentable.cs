/*
 * Data contract for one row of a bill-and-table result. It carries a return code and message, the
 * table and order numbers, and then one dish with its series, type, quantity, price, amount and
 * print note.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_wxsf_billnoopentable
    {
        [DataMember]
        public string retcode { get; set; }

        [DataMember]
        public string msg { get; set; }

        [DataMember]
        public string tableno { get; set; }

        [DataMember]
        public string orderno { get; set; }

        [DataMember]
        public string ch_dishno { get; set; }

        [DataMember]
        public string ch_dishname { get; set; }

        [DataMember]
        public string ch_seriesno { get; set; }

        [DataMember]
        public string vch_seriesname { get; set; }

        [DataMember]
        public string ch_typeno { get; set; }

        [DataMember]
        public string vch_typename { get; set; }

        /// <summary>
        /// Quantity, price and amount are independent decimals; nothing here checks that num_amt
        /// equals num_num times num_price.
        /// </summary>
        [DataMember]
        public decimal num_num { get; set; }

        [DataMember]
        public decimal num_price { get; set; }

        [DataMember]
        public decimal num_amt { get; set; }

        [DataMember]
        public string vch_print_memo { get; set; }
    }
}
