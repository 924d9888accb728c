/*
 * Bill header for a checkout. It holds the table, totals for cost, discount, gift, service,
 * rounding and invoice, state and upload flags, member data, and the operator and terminal that
 * closed or reversed the bill. Amounts are decimals and dates are strings, and status codes are
 * stored as short strings with the values listed in each comment.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    [Serializable]
    public class t_ipad_u_checkout_master
    {
        /// <summary>
        /// This is the only member given [IgnoreDataMember]; the class has no [DataContract], and
        /// no other property carries a serialization attribute.
        /// </summary>
        [IgnoreDataMember]
        public int int_flowId { get; set; }//流水号

        public string ch_payno { get; set; }//结帐班次

        public string ch_billno { get; set; }//账单编号

        public string ch_tableno { get; set; }//台号

        /// <summary>
        /// Each amount is stored separately, and none is derived from the others in this class.
        /// </summary>
        public decimal num_cost { get; set; }//账单金额

        public decimal num_discount { get; set; }//优惠金额

        public decimal num_present { get; set; }//赠送金额

        public decimal num_service { get; set; }//服务费

        public decimal num_low { get; set; }//抹零金额

        public decimal num_pay_discount { get; set; }//折扣额

        public string ch_state { get; set; }//结帐标志（0未结帐1结帐2反结帐）

        public string vch_operID { get; set; }//操作人员

        public string dt_operdate { get; set; }//操作日期

        public string vch_cancel { get; set; }//反结帐操作人员

        public string dt_cancel { get; set; }//反结帐日期

        public string vch_computer { get; set; }//前台计算机名

        public decimal num_gift { get; set; }//代金券金额

        public decimal num_invoice { get; set; }//发票金额

        public string ch_bustype { get; set; }//业务类型(0堂吃，1打包，2外卖，3内送)

        public string ch_giftflag { get; set; }//折扣类型(Y转赠、N会员、R销售、Q代金券、M其它券)

        public string ch_upflag { get; set; }//账单上传标志(Y已上传,N未上传)

        public string vch_memberno { get; set; }//会员卡号

        public string vch_member { get; set; }//会员姓名

        public string ch_hq { get; set; }//是否更新总部【H已更新|N未更新】

        public decimal num_card_point { get; set; }//会员卡积分

        public decimal num_cur_point { get; set; }//消费积分

        public string vch_memberno_hang { get; set; }//会员卡挂帐号

        public string ch_billno_kc { get; set; }//恢复之前账单编号

        public string ch_unpayno { get; set; }//买单单号

        public string ch_kcFlag { get; set; }
    }
}
