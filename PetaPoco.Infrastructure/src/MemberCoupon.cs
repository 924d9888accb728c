using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 会员优惠券
    /// </summary>
    [TableName("TT")]
    [PrimaryKey("Row")]
    public class MemberCoupon
    {
        /// <summary>
        /// 优惠券编码
        /// </summary>
        [Column("no")]
        public string no { get; set; }

        /// <summary>
        /// 优惠券名称
        /// </summary>
        [Column("title")]
        public string title { get; set; }

        /// <summary>
        /// 优惠券使用说明
        /// </summary>
        [Column("useDes")]
        public string useDes { get; set; }

        /// <summary>
        /// 失效日期
        /// </summary>
        [Column("date")]
        public string date { get; set; }

        /// <summary>
        /// 面值
        /// </summary>
        [Column("money")]
        public string money { get; set; }

        /// <summary>
        /// 优惠券使用范围
        /// </summary>
        [Column("scopeInfo")]
        public string scopeInfo { get; set; }

        /// <summary>
        /// 是否线下券（现金券）
        /// </summary>
        [Column("isGeneral")]
        public string isGeneral { get; set; }
    }
}
