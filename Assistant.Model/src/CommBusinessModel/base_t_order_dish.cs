/*
 * A data-contract order header that carries shop, branch, member, order and payment numbers, cost
 * and card-paid amounts, table, state, pay flags, card balance, points and headcount. Most members
 * carry a DisplayName label from System.ComponentModel, which can be read by reflection.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    public class base_t_order_dish
    {
        /// <summary>
        /// Holds request content as a plain string beside the typed members.
        /// </summary>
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
        [DisplayName("订单号")]
        public string orderno { get; set; }

        [DataMember]
        [DisplayName("原单号")]
        public string old_orderno { get; set; }

        [DataMember]
        [DisplayName("线上付款单号")]
        public string online_payno { get; set; }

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
        /// card_remain is nullable, so an absent balance stays distinct from a balance of 0.
        /// num_real_amount is not nullable and defaults to 0 when unset.
        /// </summary>
        [DataMember]
        [DisplayName("卡余额")]
        public decimal? card_remain { get; set; }

        [DataMember]
        [DisplayName("卡实际余额")]
        public decimal num_real_amount { get; set; }

        /// <summary>
        /// An omitted headcount deserializes as 0.
        /// </summary>
        [DataMember]
        [DisplayName("人数")]
        public int personnum { get; set; }

        /// <summary>
        /// card_point and point have no DisplayName label, unlike most other members here.
        /// </summary>
        [DataMember]
        public decimal card_point { get; set; }

        [DataMember]
        public decimal point { get; set; }
    }
}
