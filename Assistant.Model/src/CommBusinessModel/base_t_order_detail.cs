/*
 * A data-contract order line that DisplayName maps to t_order_detail. It carries item, order
 * sequence, quantity, unit, spec, price, set-meal and special flags, type and original order
 * number, and a nested list of base_zf_list entries for notes or methods.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Assistant.Model.CommBusinessModel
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
       /// sortno is an int, so a sender that omits it leaves the value at 0.
       /// </summary>
       [DataMember]
        [DisplayName("点菜顺序")]
        public int sortno { get; set; }
        [DataMember]
        [DisplayName("菜品名称")]
        public string item_name { get; set; }
        /// <summary>
        /// Quantity and price are decimals, which keep exact base-ten values; for example, 0.1 +
        /// 0.2 stays 0.3.
        /// </summary>
        [DataMember]
        [DisplayName("数量")]
        public decimal ordernum { get; set; }
        [DataMember]
        [DisplayName("单位")]
        public string item_unit { get; set; }
        [DataMember]
        [DisplayName("规格")]
        public string item_spec { get; set; }
        [DataMember]
        [DisplayName("价格")]
        public decimal saleprice { get; set; }
        [DataMember]
        public decimal saleprice_org { get; set; }
        /// <summary>
        /// The nested entries serialize with the line. If a sender omits zf, data-contract
        /// deserialization leaves the list null rather than empty.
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
