/*
 * One ordered line marked for data-contract serialization, with DisplayName labels such as
 * merchant ID, order number, dish code, ordering sequence, quantity, unit, spec and price; the
 * class itself is labelled t_order_detail.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [DataContract]
    [DisplayName("t_order_detail")]
    public class base_t_order_detail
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
        /// <summary>
        /// Holds the ordering sequence as an int; nothing here keeps it unique or contiguous across
        /// the lines of one order.
        /// </summary>
        [DataMember]
        [DisplayName("点菜顺序")]
        public int sortno { get; set; }
        [DataMember]
        [DisplayName("菜品名称")]
        public string item_name { get; set; }
        [DataMember]
        [DisplayName("数量")]
        public decimal ordernum { get; set; }
        [DataMember]
        [DisplayName("单位")]
        public string item_unit { get; set; }
        [DataMember]
        [DisplayName("规格")]
        public string item_spec { get; set; }
        /// <summary>
        /// saleprice and saleprice_org are separate decimals that the class never derives from each
        /// other, and add_suit, labelled as the set-meal swap surcharge, is a third independent
        /// amount.
        /// </summary>
        [DataMember]
        [DisplayName("价格")]
        public decimal saleprice { get; set; }
        [DataMember]
        public decimal saleprice_org { get; set; }
        /// <summary>
        /// Null when absent from the input, so readers check it before looping.
        /// </summary>
        [DataMember]
        public List<base_zf_list> zf { get; set; }
        [DataMember]
        [DisplayName("套菜换菜加价")]
        public decimal add_suit { get; set; }
        [DataMember]
        [DisplayName("套菜类型")]
        public string suitflag { get; set; }
        [DataMember]
        [DisplayName("主套菜编码")]
        public string suitno { get; set; }
        [DataMember]
        [DisplayName("特价标识")]
        public string special { get; set; }
        [DataMember]
        [DisplayName("点菜时间")]
        public string operdate { get; set; }
        /// <summary>
        /// type and old_orderno are plain strings, labelled document type and original order
        /// number.
        /// </summary>
        [DataMember]
        [DisplayName("单据类型")]
        public string type { get; set; }
        [DataMember]
        [DisplayName("原单号")]
        public string old_orderno { get; set; }
        [DataMember]
        public string vch_dish_memo { get; set; }
        [DataMember]
        public string vch_chktext { get; set; }
    }
}
