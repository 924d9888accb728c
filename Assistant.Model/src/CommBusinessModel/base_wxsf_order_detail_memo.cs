/*
 * A data-contract row for one cooking method or add-on attached to an order item. It is keyed by
 * shop, openid, order and item number, and it carries the memo code and name, an extra price and a
 * count.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    [Serializable]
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
        /// num_price and num_memo are kept separately and this type computes no total. A caller
        /// wanting the charge multiplies them, for example 2 × 3.00 = 6.00.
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
