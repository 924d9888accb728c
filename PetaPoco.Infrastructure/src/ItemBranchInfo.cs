using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 门店数据
    /// </summary>
    [TableName("selrofen_hq_branch_info")]
    [PrimaryKey("ch_branchno")]
    public class ItemBranchInfo
    {
        /// <summary>
        /// 企业号
        /// </summary>
        public string shopid { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string branch_no { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string branch_name { get; set; }

        /// <summary>
        /// 门店状态：尚未意义
        /// </summary>
        public string stop_flag { get; set; }

        /// <summary>
        /// 门店地址
        /// </summary>
        public string branch_address { get; set; }

        /// <summary>
        /// 门店电话
        /// </summary>
        public string tel { get; set; }
    }
}
