/*
 * Data contract for one order record tied to a table number. It holds order numbers, amounts,
 * payment and status codes, and member card balance and point fields. Only members marked
 * DataMember take part in DataContract serialization, and the DisplayName attributes supply
 * captions for UI or reflection-based listings. Dates, states and flags are plain strings, so
 * whoever fills them decides their format; nothing here checks it.
 */
using Newtonsoft.Json.Converters;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [DataContract]
    public class base_t_order_dish
    {

        /// <summary>
        /// Carried as an opaque string; nothing in this class parses or checks it.
        /// </summary>
        [DataMember]
        public string request_data { set; get; }
        [DataMember]
        [DisplayName("商户ID")]
        public string shopid { set; get; }

        [DataMember]
        [DisplayName("branchno")]
        public string branchno { get; set; }

        [DataMember]
        [DisplayName("openid")]
        public string openid { get; set; }

        [DataMember]
        [DisplayName("订单号")]
        public string orderno { get; set; }

        [DataMember]
        [DisplayName("原单号")]
        public string old_orderno { get; set; }

        [DataMember]
        [DisplayName("线上付款单号")]
        public string online_payno { get; set; }

        /// <summary>
        /// Money fields use decimal so sums of prices keep exact cents, and a value missing from
        /// the payload deserializes to 0.
        /// </summary>
        [DataMember]
        [DisplayName("总消费金额")]
        public decimal total_cost { get; set; }

        [DataMember]
        [DisplayName("卡付金额")]
        public decimal num_payrealamount { get; set; }

        [DataMember]
        [DisplayName("备注")]
        public string memo { get; set; }

        [DataMember]
        [DisplayName("操作日期")]
        public string operdate { get; set; }

        [DataMember]
        [DisplayName("桌号")]
        public string tableno { get; set; }

        [DataMember]
        [DisplayName("状态")]
        public string state { get; set; }

        [DataMember]
        [DisplayName("预定时间")]
        public string deliverdate { get; set; }

        [DataMember]
        [DisplayName("支付状态")]
        public string payflag { get; set; }

        [DataMember]
        [DisplayName("付款方式")]
        public string paymode { get; set; }

        [DataMember]
        [DisplayName("支付号")]
        public string wxpayno { get; set; }

        [DataMember]
        [DisplayName("upflag")]
        public string upflag { get; set; }

        [DataMember]
        public string tableorderno { get; set; }

        [DataMember]
        [DisplayName("card_id")]
        public string card_id { get; set; }

        /// <summary>
        /// Nullable, unlike the other amounts, so an absent card balance stays null instead of
        /// reading as 0; callers must handle null before doing arithmetic.
        /// </summary>
        [DataMember]
        [DisplayName("卡余额")]
        public decimal? card_remain { get; set; }

        [DataMember]
        [DisplayName("卡实际余额")]
        public decimal num_real_amount { get; set; }

        [DataMember]
        [DisplayName("人数")]
        public int personnum { get; set; }

        [DataMember]
        public decimal card_point { get; set; }

        [DataMember]
        public decimal point { get; set; }

    }
}
