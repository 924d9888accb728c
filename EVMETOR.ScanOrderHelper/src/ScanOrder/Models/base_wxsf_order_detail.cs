/*
 * Data contract for one dish line of an order. It holds the shop, openid and order number, and the
 * item with its name, unit and spec. It also carries the ordered quantity, original and selling
 * prices, suit flag and number, special marks, notes and an older order number.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class base_wxsf_order_detail
    {
        [DataMember]
        public string shopid { get; set; }

        [DataMember]
        public string openid { get; set; }

        [DataMember]
        public string orderno { get; set; }

        [DataMember]
        public string itemno { get; set; }

        [DataMember]
        public string item_name { get; set; }

        [DataMember]
        public decimal ordernum { get; set; }

        [DataMember]
        public string item_unit { get; set; }

        [DataMember]
        public string item_spec { get; set; }

        /// <summary>
        /// Both saleprice_org and saleprice are kept, so a line carries its original and charged
        /// price side by side; nothing here ties one to the other.
        /// </summary>
        [DataMember]
        public decimal saleprice_org { get; set; }

        [DataMember]
        public string type { get; set; }

        [DataMember]
        public decimal add_suit { get; set; }

        [DataMember]
        public string suitflag { get; set; }

        [DataMember]
        public string suitno { get; set; }

        [DataMember]
        public string special { get; set; }

        [DataMember]
        public string operdate { get; set; }

        [DataMember]
        public string vch_dish_memo { get; set; }

        [DataMember]
        public string vch_chktext { get; set; }

        [DataMember]
        public decimal saleprice { get; set; }

        [DataMember]
        public string old_orderno { get; set; }
    }
}
