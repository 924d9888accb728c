using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// Bill detail with a dish list and a payment list; either list can be null when missing.
    /// </summary>
    [DataContract, Serializable]
    public class BusinessBillQueryDetailResponse
    {
        /// <summary>
        /// Dish lines for the bill.
        /// </summary>
        [DataMember]
        public List<BusinessBillQueryDishDetail> dishes { get; set; }

        /// <summary>
        /// Payment lines; one bill can have several.
        /// </summary>
        [DataMember]
        public List<BusinessBillQueryPayDetail> payes { get; set; }
    }

    /// <summary>
    /// One dish line; num_amt is carried as its own value, not worked out from num_num and
    /// num_price.
    /// </summary>
    [DataContract, Serializable]
    public class BusinessBillQueryDishDetail
    {
        /// <summary>
        /// 菜品代号
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }
        /// <summary>
        /// 菜品名字
        /// </summary>
        [DataMember]
        public string ch_dishname { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public decimal num_num { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        [DataMember]
        public decimal num_price { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        [DataMember]
        public decimal num_amt { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string vch_print_memo { get; set; }
    }

    /// <summary>
    /// One payment line on a bill.
    /// </summary>
    [DataContract, Serializable]
    public class BusinessBillQueryPayDetail
    {
        /// <summary>
        /// 支付方式代码
        /// </summary>
        [DataMember]
        public string ch_paymodeno { get; set; }
        /// <summary>
        /// 支付方式名字
        /// </summary>
        [DataMember]
        public string vch_paymode { get; set; }
        /// <summary>
        /// 实际支付
        /// </summary>
        [DataMember]
        public decimal num_realamount { get; set; }
        /// <summary>
        /// 支付流水号
        /// </summary>
        [DataMember]
        public string ch_payno { get; set; }
        /// <summary>
        /// 消费金额
        /// </summary>
        [DataMember]
        public decimal num_payamount { get; set; }

        /// <summary>
        /// Voucher number; empty when the payment had no voucher.
        /// </summary>
        [DataMember]
        public string vch_voucherno { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        [DataMember]
        public string vch_no { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string vch_cardno { get; set; }

        /// <summary>
        ///卡余额
        /// </summary>
        [DataMember]
        public decimal num_card_remain { get; set; }

        /// <summary>
        /// Points earned on this card payment.
        /// </summary>
        [DataMember]
        public decimal num_card_point { get; set; }

        /// <summary>
        /// Point total tied to the payment.
        /// </summary>
        [DataMember]
        public decimal num_point { get; set; }

        /// <summary>
        /// Change given back for this payment.
        /// </summary>
        [DataMember]
        public decimal num_change { get; set; }

        /// <summary>
        /// Change given back, in its own field next to num_change.
        /// </summary>
        [DataMember]
        public decimal num_change_rmb { get; set; }
    }

    /// <summary>
    /// Bill header for queries; dates are strings, so their format is whatever the server sends.
    /// </summary>
    [DataContract, Serializable]
    public class BusinessBillQueryResponse
    {
        /// <summary>
        /// 流水号
        /// </summary>
        [DataMember]
        public string ch_payno { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        [DataMember]
        public string ch_billno { get; set; }

        /// <summary>
        /// 餐台号
        /// </summary>
        [DataMember]
        public string ch_tableno { get; set; }

        /// <summary>
        /// 取号
        /// </summary>
        [DataMember]
        public string ch_getfoodno { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        [DataMember]
        public string dt_operdate { get; set; }

        /// <summary>
        /// 营业类型
        /// </summary>
        [DataMember]
        public string ch_bustype { get; set; }

        /// <summary>
        /// Another date kept as a string.
        /// </summary>
        [DataMember]
        public string dt_kdprint { get; set; }

        /// <summary>
        /// 人数
        /// </summary>
        [DataMember]
        public decimal num_person { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string vch_memo { get; set; }

        /// <summary>
        /// 经办人
        /// </summary>
        [DataMember]
        public string vch_operID { get; set; }

        /// <summary>
        /// 应收
        /// </summary>
        [DataMember]
        public decimal num_ys { get; set; }

        /// <summary>
        /// 成本
        /// </summary>
        [DataMember]
        public decimal num_cost { get; set; }

        /// <summary>
        /// 优惠
        /// </summary>
        [DataMember]
        public decimal num_discount { get; set; }

        /// <summary>
        /// 赠菜
        /// </summary>
        [DataMember]
        public decimal num_present { get; set; }

        /// <summary>
        /// 抹零
        /// </summary>
        [DataMember]
        public decimal num_blotout { get; set; }

        /// <summary>
        /// 免单
        /// </summary>
        [DataMember]
        public decimal num_free { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        [DataMember]
        public string vch_memberno { get; set; }

        /// <summary>
        /// 会员标示
        /// </summary>
        [DataMember]
        public string ch_hq { get; set; }

        /// <summary>
        /// 会员内部编号
        /// </summary>
        [DataMember]
        public string vch_member { get; set; }

        /// <summary>
        /// 所获积分
        /// </summary>
        [DataMember]
        public decimal num_card_point { get; set; }

        /// <summary>
        /// 累计积分（截至该时）
        /// </summary>
        [DataMember]
        public decimal num_point { get; set; }
    }
}
