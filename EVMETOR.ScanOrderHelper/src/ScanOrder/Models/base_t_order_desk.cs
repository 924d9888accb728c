/*
 * Booking record marked for data-contract serialization, with DisplayName labels such as merchant
 * ID, booker, phone, party size, booking time, assigned table and deposit for UI grids that read
 * them.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    /// <summary>
    /// Marked DataContract without Serializable, so binary formatting of this type is not enabled
    /// while data-contract serialization still applies.
    /// </summary>
    [DataContract]
    public class base_t_order_desk
    {
        /// <summary>
        /// No DisplayName here, so a grid bound to this type falls back to the property name for
        /// its header.
        /// </summary>
        [DataMember]
        public string request_data { get; set; }
        [DataMember]
        [DisplayName("商户ID")]
        public string shopid { get; set; }
        [DataMember]
        [DisplayName("门店编号")]
        public string branchno { get; set; }
        [DataMember]
        [DisplayName("openid")]
        public string openid { get; set; }
        [DataMember]
        [DisplayName("单号")]
        public string orderno { get; set; }
        [DataMember]
        [DisplayName("餐桌类型")]
        public string tabletype { get; set; }
        [DataMember]
        [DisplayName("预订人")]
        public string orderman { get; set; }
        [DataMember]
        [DisplayName("手机号")]
        public string telephone { get; set; }
        [DataMember]
        [DisplayName("性别")]
        public string sex { get; set; }
        [DataMember]
        [DisplayName("人数")]
        public int personnum { get; set; }
        [DataMember]
        [DisplayName("备注")]
        public string memo { get; set; }
        /// <summary>
        /// dishdate, operdate, deliverdate and distributiondate are strings, so no date format is
        /// enforced and comparisons are textual unless parsed.
        /// </summary>
        [DataMember]
        [DisplayName("预订就餐时间")]
        public string dishdate { get; set; }
        [DataMember]
        [DisplayName("提交日期")]
        public string operdate { get; set; }
        [DataMember]
        [DisplayName("状态")]
        public string state { get; set; }
        [DataMember]
        [DisplayName("下单时间")]
        public string deliverdate { get; set; }
        [DataMember]
        [DisplayName("分配桌号")]
        public string tableno { get; set; }
        [DataMember]
        [DisplayName("分配时间")]
        public string distributiondate { get; set; }
        [DataMember]
        [DisplayName("支付状态")]
        public string payflag { get; set; }
        [DataMember]
        [DisplayName("付款方式")]
        public string paymode { get; set; }
        /// <summary>
        /// reservemoney and card_remain are nullable, so null means no value was supplied, unlike
        /// personnum and moneyflag, which read 0 when absent.
        /// </summary>
        [DataMember]
        [DisplayName("订金金额")]
        public decimal? reservemoney { get; set; }
        [DataMember]
        [DisplayName("card_id")]
        public string card_id { get; set; }
        [DataMember]
        [DisplayName("card_remain")]
        public Nullable<decimal> card_remain { get; set; }
        [DataMember]
        public int moneyflag { get; set; }
    }
}
