using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 会员账户余额
    /// </summary>
    [TableName("t_hq_m_pay")]
    [PrimaryKey("int_flowID")]
    public class MemberAmount
    {
        /// <summary>
        /// 描述
        /// </summary>
        [Column("typename")]
        public string des { get; set; }

        /// <summary>
        /// 发生金额(充值加正数，支付减负数)
        /// </summary>
        [Column("num_realamount")]
        public string money { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [Column("dt_operdate")]
        public string date { get; set; }
    }
}
