using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 会员
    /// </summary>
    [TableName("t_hq_m_member")]
    [PrimaryKey("vch_memberno")]
    public class Member
    {
        /// <summary>
        /// 会员等级
        /// </summary>
        [Column("vch_typename")]
        public string memberType { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        [Column("vch_cardno")]
        public string memberCrad { get; set; }

        /// <summary>
        /// 会员编号
        /// </summary>
        [Column("vch_memberno")]
        public string memberNo { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        [Column("num_point")]
        public decimal point { get; set; }

        /// <summary>
        /// 账户余额
        /// </summary>
        [Column("vch_amount")]
        public decimal money { get; set; }

        /// <summary>
        /// 优惠券数量
        /// </summary>
        [ResultColumn]
        public int ticketCount { get; set; }
    }
}
