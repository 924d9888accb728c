/*
 * One wide record with fields named for counts, income, averages, items, types, branches,
 * discounts and time buckets, all marked for data-contract serialization; a producer may fill only
 * some and leave the rest at their defaults.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_boss_report
    {
        /// <summary>
        /// personcount and ordercount are int while person and orders further down are decimal, so
        /// values can't move between the two sets without a conversion.
        /// </summary>
        [DataMember]
        public int personcount { get; set; }
        [DataMember]
        public decimal incomecount { get; set; }
        [DataMember]
        public decimal averageconsume { get; set; }
        [DataMember]
        public int ordercount { get; set; }
        [DataMember]
        public decimal orderaverage { get; set; }
        /// <summary>
        /// item_no/item_name and ch_dishno/vch_dishname are separate pairs; filling one pair leaves
        /// the other null.
        /// </summary>
        [DataMember]
        public string item_no { get; set; }
        [DataMember]
        public string item_name { get; set; }
        [DataMember]
        public decimal num { get; set; }
        [DataMember]
        public int orderby { get; set; }
        [DataMember]
        public string type_no { get; set; }
        [DataMember]
        public string type_name { get; set; }
        [DataMember]
        public decimal money { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public decimal value { get; set; }
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string branch_name { get; set; }
        [DataMember]
        public string order_no { get; set; }
        [DataMember]
        public decimal expenditure { get; set; }
        [DataMember]
        public decimal discountmoney { get; set; }

        /// <summary>
        /// date is the only nullable field: null means unset, whereas every int or decimal left
        /// unset reads as 0, which looks the same as a real zero.
        /// </summary>
        [DataMember]
        public DateTime? date { get; set; }
        [DataMember]
        public decimal discount { get; set; }
        [DataMember]
        public string ch_dishno { get; set; }
        [DataMember]
        public string vch_dishname { get; set; }
        [DataMember]
        public decimal num_saleamt { get; set; }
        [DataMember]
        public decimal orgmoney { get; set; }
        [DataMember]
        public decimal dismoney { get; set; }
        [DataMember]
        public string reason { get; set; }
        [DataMember]
        public string time { get; set; }
        [DataMember]
        public decimal receipts { get; set; }
        [DataMember]
        public decimal total { get; set; }
        [DataMember]
        public decimal v_total { get; set; }
        [DataMember]
        public string type { get; set; }
        [DataMember]
        public decimal price { get; set; }
        [DataMember]
        public decimal tendavg { get; set; }
        [DataMember]
        public decimal person { get; set; }
        [DataMember]
        public decimal orders { get; set; }
        [DataMember]
        public decimal orderavg { get; set; }
        /// <summary>
        /// time1/total1 and time2/total2 pair up by suffix, with the time kept as a string, so
        /// sorting by time is text order unless it is parsed.
        /// </summary>
        [DataMember]
        public string time1 { get; set; }
        [DataMember]
        public decimal total1 { get; set; }
        [DataMember]
        public string time2 { get; set; }
        [DataMember]
        public decimal total2 { get; set; }
    }
}
