using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 菜品类别
    /// </summary>
    [TableName("t_hq_dish_download")]
    [PrimaryKey("ch_branchno")]
    public class ItemType
    {
        /// <summary>
        /// 商户编号
        /// </summary>
        public string shopid { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string branch_no { get; set; }

        /// <summary>
        /// 类别编号
        /// </summary>
        public string type_no { get; set; }

        /// <summary>
        /// 类别名
        /// </summary>
        public string type_name { get; set; }

        /// <summary>
        /// 类别显示状态
        /// </summary>
        public string useflag { get; set; }

        /// <summary>
        /// 类别排序号
        /// </summary>
        public string intorder { get; set; }
    }
}
