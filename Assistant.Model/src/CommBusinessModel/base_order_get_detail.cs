/*
 * A flat data-contract row that pairs a status code and message with one dish line of a bill. The
 * line holds its branch, bill, table, dish, quantity, price, amount, note, series, type and
 * payment numbers.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    [Serializable]
    public class base_order_get_detail
    {
        /// <summary>
        /// retcode and msg are members of each row rather than of a wrapper, so every returned item
        /// carries its own status text.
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
        /// Quantity, unit price and amount are three independent decimals, and nothing in this type
        /// derives num_amt from the other two.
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
