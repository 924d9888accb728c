/*
 * Data contract for one delivery order. It holds the order number, amounts, delivery address and
 * contact phones, payment and status codes, and member card balance and point fields. Only
 * DataMember-marked properties are serialized, and DisplayName gives each labeled property a
 * caption. Times, states and flags are plain strings whose format is not checked here.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [DataContract]
    public class base_t_order_takeout
    {
        [DataMember]
        public string request_data { get; set; }
        [DataMember]
        [DisplayName("商户ID")]
        public string shopid { get; set; }

        [DataMember]
        [DisplayName("branchno")]
        public string branchno { get; set; }

        [DataMember]
        [DisplayName("openid")]
        public string openid { get; set; }

        [DataMember]
        [DisplayName("外卖单号")]
        public string orderno { get; set; }


        /// <summary>
        /// Decimal amounts default to 0 when absent from the payload; unlike base_t_order_dish,
        /// card_remain here is non-nullable, so a missing balance also reads as 0.
        /// </summary>
        [DataMember]
        [DisplayName("消费金额")]
        public decimal total_cost { get; set; }

        [DataMember]
        [DisplayName("卡付金额")]
        public decimal num_payrealamount { get; set; }

        [DataMember]
        [DisplayName("送餐地址")]
        public string address { get; set; }

        [DataMember]
        [DisplayName("订餐人")]
        public string orderman { get; set; }

        [DataMember]
        [DisplayName("电话")]
        public string telephone { get; set; }

        /// <summary>
        /// A second phone number kept next to telephone; both are free strings with no format
        /// check.
        /// </summary>
        [DataMember]
        [DisplayName("电话2")]
        public string telephone1 { get; set; }

        [DataMember]
        [DisplayName("备注")]
        public string memo { get; set; }

        [DataMember]
        [DisplayName("操作日期")]
        public string operdate { get; set; }

        [DataMember]
        [DisplayName("状态")]
        public string state { get; set; }

        [DataMember]
        [DisplayName("预计送达时间")]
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
        [DisplayName("用户编号")]
        public string userno { get; set; }

        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public decimal card_remain { get; set; }
        [DataMember]
        [DisplayName("卡实际余额")]
        public decimal num_real_amount { get; set; }

        [DataMember]
        public decimal card_point { get; set; }

        [DataMember]
        public decimal point { get; set; }

        /// <summary>
        /// Its display name marks it as the pickup number; it is stored as a string, so leading
        /// zeros survive.
        /// </summary>
        [DataMember]
        [DisplayName("取餐号")]
        public string ch_getfoodno { get; set; }

    }
}
