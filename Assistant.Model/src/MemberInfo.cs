using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 会员卡数据模型
    /// </summary>
    [DataContract]
    [Serializable()]
    public class MemberInfo
    {

        /// <summary>
        /// 会员卡编号
        /// </summary>
        [DataMember]
        public string vch_memberno { get; set; }

        /// <summary>
        /// 会员卡名称
        /// </summary>
        [DataMember]
        public string vch_member { get; set; }

        /// <summary>
        /// 会员卡分类编码
        /// </summary>
        [DataMember]
        public string ch_typeno { get; set; }

        /// <summary>
        /// 会员卡分类名称
        /// </summary>
        [DataMember]
        public string vch_typename { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        [DataMember]
        public String vch_tel { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        [DataMember]
        public String vch_handtel { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public Char ch_state { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        [DataMember]
        public Char ch_cardflag { get; set; }

        /// <summary>
        /// 有效期
        /// </summary>
        [DataMember]
        public String dt_limit { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public DateTime? dt_birthday { get; set; }

        /// <summary>
        /// Sent in the contract only because it is marked DataMember; in a DataContract class,
        /// unmarked members are left out, so dropping the attribute removes it from every message.
        /// It is kept as a string rather than a typed value, so the receiver must parse it.
        /// </summary>
        [DataMember]
        public String bth_flag { get; set; }

        /// <summary>
        /// 卡编号
        /// </summary>
        [DataMember]
        public String vch_cardno { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public Char vch_sex { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [DataMember]
        public String vch_id { get; set; }

        /// <summary>
        /// 邮件
        /// </summary>
        [DataMember]
        public String vch_email { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        public String vch_address { get; set; }

        /// <summary>
        /// 喜好
        /// </summary>
        [DataMember]
        public String vch_liking { get; set; }

        /// <summary>
        /// 备用1
        /// </summary>
        [DataMember]
        public String vch_memo1 { get; set; }

        /// <summary>
        /// 备用2
        /// </summary>
        [DataMember]
        public String vch_memo2 { get; set; }

        /// <summary>
        /// 备用3
        /// </summary>
        [DataMember]
        public String vch_memo3 { get; set; }

        /// <summary>
        /// 邮箱打折码
        /// </summary>
        [DataMember]
        public String vch_markid { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [DataMember]
        public Decimal payamount { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        [DataMember]
        public Decimal point { get; set; }

        /// <summary>
        /// 充值额
        /// </summary>
        [DataMember]
        public String vch_amount { get; set; }

        /// <summary>
        /// 实际金额
        /// </summary>
        [DataMember]
        public String vch_realamount { get; set; }

        /// <summary>
        /// 挂账额
        /// </summary>
        [DataMember]
        public Decimal num_hungamount { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        [DataMember]
        public String vch_password { get; set; }

        /// <summary>
        /// As a Char, this is never null and defaults to '\0' when unset, so an unset value looks
        /// the same as that character. Like the other members here, it is only serialized because
        /// it carries DataMember.
        /// </summary>
        [DataMember]
        public Char ch_attribute { get; set; }

        /// <summary>
        /// 优惠类别
        /// </summary>
        [DataMember]
        public Char ch_favourable { get; set; }

        /// <summary>
        /// 会员价格类型(v1价格,v2价格...)
        /// </summary>
        [DataMember]
        public Char ch_pricekind { get; set; }

        /// <summary>
        /// 会员卡折扣
        /// </summary>
        [DataMember]
        public Decimal int_discount { get; set; }

        /// <summary>
        /// cy_vipcard_project中ch_projectno
        /// </summary>
        [DataMember]
        public string ch_projectno { get; set; }

        /// <summary>
        /// 每消费1元所能得到的积分
        /// </summary>
        [DataMember]
        public Decimal num_point_change { get; set; }

        /// <summary>
        /// 获取会员积分基础数据 1：消费总金额；2：账单实际支付金额，
        /// </summary>
        [DataMember]
        public int int_basedata { get; set; }

        /// <summary>
        /// 沽清标识
        /// </summary>
        [DataMember]
        public string ch_area_flag { get; set; }

        /// <summary>
        /// 计价方式
        /// </summary>
        [DataMember]
        public string ch_spec_calc { get; set; }

        /// <summary>
        /// 按时收费类选计价方式
        /// </summary>
        [DataMember]
        public string ch_calc_type { get; set; }

        /// <summary>
        /// 时间段(分钟)
        /// </summary>
        [DataMember]
        public int int_calc_time { get; set; }

        /// <summary>
        /// 计算方向
        /// </summary>
        [DataMember]
        public int int_calc { get; set; }

        /// <summary>
        /// 会员卡内币金额
        /// </summary>
        [DataMember]
        public decimal num_amount { get; set; }


    }
}
