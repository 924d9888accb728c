using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 会员积分详情
    /// </summary>
    [TableName("t_hq_m_point")]
    [PrimaryKey("int_flowID")]
    public class MemberPoint
    {
        /// <summary>
        /// 获取积分描述
        /// </summary>
        [Column("TypeName")]
        public string  des { get; set; }
        
        /// <summary>
        /// 日期
        /// </summary>
        [Column("Operdate")]
        public string  date { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        [Column("Point")]
        public decimal point { get; set; }
    }
}
