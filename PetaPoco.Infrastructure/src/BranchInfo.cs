/*
 * Maps the same table and key as Branch and adds the vch_tel phone. ico, businessHours and images
 * are ResultColumn properties, so PetaPoco fills them from query results but leaves them out of
 * inserts and updates.
 */
using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 门店数据
    /// </summary>
    [TableName("selrofen_hq_branch_info")]
    [PrimaryKey("ch_branchno")]
    public class BranchInfo
    {
        [Column("ch_branchno")]
        public string id { get; set; }

        [Column("vch_company")]
        public string name { get; set; }

        [Column("vch_address")]
        public string address { get; set; }

        /// <summary>
        /// phone is the only stored column here that Branch does not map.
        /// </summary>
        [Column("vch_tel")]
        public string phone { get; set; }

        /// <summary>
        /// 口碑 菜品数
        /// </summary>
        [ResultColumn]
        public string ico { get; set; }

        /// <summary>
        /// 营业时间
        /// </summary>
        [ResultColumn]
        public string businessHours { get; set; }

        /// <summary>
        /// 门店图片
        /// </summary>
        [ResultColumn]
        public string[] images { get; set; }
    }
}
