using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 会员储值 充值
    /// </summary>
    [TableName("t_hq_m_deposit")]
    [PrimaryKey("int_flowID")]
    public class MemberDeposit
    {
        /// <summary>
        /// 充值金额
        /// </summary>
        [Column("num_realamount")]
        public string recharge { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        [Column("give_amount")]
        public string presented { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [Column("dt_operdate")]
        public string date { get; set; }
    }
}
