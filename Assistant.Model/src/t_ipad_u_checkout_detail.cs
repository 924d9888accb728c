/*
 * Payment record for a checkout bill, holding the payment method, rate, paid amount, change,
 * voucher, member card, points and third-party account data, plus operator and terminal details.
 * Money and points are decimals, while dates and times are kept as strings, so no parsing or
 * time-zone handling happens in this class. The class has [Serializable] but no [DataContract].
 * Eight further properties are marked [IgnoreDataMember] and come in string/decimal pairs.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    [Serializable]
    public class t_ipad_u_checkout_detail
    {
        [DataMember]
        public int int_flowID { get; set; }//流水号

        [DataMember]
        public string ch_billno { get; set; }//账单编号

        [DataMember]
        public string ch_paymodeno { get; set; }//支付方式

        /// <summary>
        /// num_rate, num_change and num_change_rmb are independent values here; nothing in this
        /// class computes one from another.
        /// </summary>
        [DataMember]
        public decimal num_rate { get; set; }//汇率

        [DataMember]
        public decimal num_payamount { get; set; }//付款金额

        [DataMember]
        public decimal num_change { get; set; }//找零

        [DataMember]
        public decimal num_change_rmb { get; set; }//找零本局币

        [DataMember]
        public decimal num_amount_diff { get; set; }//差额

        [DataMember]
        public decimal num_realamount { get; set; }//实际应收

        [DataMember]
        public decimal num_face { get; set; }//标示金额，如10.00,其中1位数字，1位横线，两位小数

        [DataMember]
        public string vch_voucherno { get; set; }//优惠凭证

        [DataMember]
        public decimal num_card_remain { get; set; }//会员基本信息表中的余额，主要用于mis_line下载时的操作

        [DataMember]
        public decimal num_card_point { get; set; }//会员积分

        [DataMember]
        public decimal num_point { get; set; }//消费积分

        /// <summary>
        /// Flag fields such as ch_hqflag, ch_errordeal and ch_pointstatus are single-letter
        /// strings, not enums, so any text is accepted.
        /// </summary>
        [DataMember]
        public string ch_hqflag { get; set; }//总部标志【Y|N】

        [DataMember]
        public string vch_operID { get; set; }//操作人员

        /// <summary>
        /// dt_operdate and vch_tradetime are plain strings, so their format is whatever the
        /// producer writes.
        /// </summary>
        [DataMember]
        public string dt_operdate { get; set; }//操作日期

        [DataMember]
        public string vch_computer { get; set; }//前台计算机名

        [DataMember]
        public string ch_errordeal { get; set; }//错误处理（W表示处理，null未处理）

        [DataMember]
        public string ch_pointstatus { get; set; }//消费积分状态（Y已计算|N未计算）

        [DataMember]
        public string memo { get; set; }//备注

        [DataMember]
        public string vch_cardno { get; set; }//会员卡号

        [DataMember]
        public string vch_no { get; set; }//帐号（如8583返回的卡号、中银返回的UserID、支付宝卡号等）

        [DataMember]
        public string vch_vouchername { get; set; }//凭证名称

        [DataMember]
        public string vch_alitoken { get; set; }//支付宝授权码

        [DataMember]
        public string ch_state { get; set; }//反结帐标志（1一般结帐2反结帐）

        [DataMember]
        public int int_count { get; set; }//支付方式使用次数、（默认值1）

        [DataMember]
        public string ch_offline_wxpayflag { get; set; }//微信脱网支付标志【Y|N】

        [DataMember]
        public string vch_tradetime { get; set; }//交易时间

        /// <summary>
        /// Each txt/num pair below keeps a text value and a numeric value side by side, and the
        /// class does nothing to keep the two in sync.
        /// </summary>
        [IgnoreDataMember]
        public string card_amt_txt_org { get; set; }

        [IgnoreDataMember]
        public decimal card_amt_num_org { get; set; }

        [IgnoreDataMember]
        public string card_amt_txt_aft { get; set; }

        [IgnoreDataMember]
        public decimal card_amt_num_aft { get; set; }

        [IgnoreDataMember]
        public string card_realamt_txt_org { get; set; }

        [IgnoreDataMember]
        public decimal card_realamt_num_org { get; set; }

        [IgnoreDataMember]
        public string card_realamt_txt_aft { get; set; }

        [IgnoreDataMember]
        public decimal card_realamt_num_aft { get; set; }
    }
}
