/*
 * Data contract for one preparation or add-on attached to an order dish line. It is keyed by shop,
 * openid, order number, item number and spec, and has its own number, name, extra price and
 * quantity. DisplayName gives captions to all members except ch_type.
 */
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_wxsf_order_detail_memo
    {
        [DataMember]
        [DisplayName("商户ID")]
        public string shopid { get; set; }

        [DataMember]
        [DisplayName("微信ID")]
        public string openid { get; set; }

        [DataMember]
        [DisplayName("订单号")]
        public string orderno { get; set; }

        [DataMember]
        [DisplayName("菜品编码")]
        public string itemno { get; set; }

        [DataMember]
        [DisplayName("菜品名称")]
        public string item_name { get; set; }

        [DataMember]
        [DisplayName("规格")]
        public string item_spec { get; set; }

        [DataMember]
        [DisplayName("做法或加料编号")]
        public string memo_no { get; set; }

        [DataMember]
        [DisplayName("做法名称")]
        public string memo_name { get; set; }

        /// <summary>
        /// Extra price and quantity are separate decimals; any total for the add-on is computed
        /// outside this class.
        /// </summary>
        [DataMember]
        [DisplayName("做法加价")]
        public decimal num_price { get; set; }

        [DataMember]
        [DisplayName("数量")]
        public decimal num_memo { get; set; }

        [DataMember]
        public string ch_type { get; set; }

    }
}
