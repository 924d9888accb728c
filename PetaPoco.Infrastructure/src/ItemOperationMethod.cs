using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 菜品做法
    /// </summary>
    [TableName("t_hq_dish_download")]
    [PrimaryKey("ch_branchno")]
    public class ItemOperationMethod
    {
        /// <summary>
        /// 商户编号
        /// </summary>
        public string shopid { get; set; }

        /// <summary>
        /// 菜品编号
        /// </summary>
        public string item_no { get; set; }

        /// <summary>
        /// 菜品名
        /// </summary>
        public string item_name { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string branch_no { get; set; }

        /// <summary>
        /// 分类编号
        /// </summary>
        public string ch_typeno { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string ch_typename { get; set; }

        /// <summary>
        /// 菜做法编号（特指原料编号）
        /// </summary>
        public string ch_memono { get; set; }

        /// <summary>
        /// 标签 （标签为点菜界面添加，保存在备注表里参考dd_item组编码）
        /// </summary>
        public string vch_memo { get; set; }

        /// <summary>
        /// 做法加价
        /// </summary>
        public string num_price { get; set; }

        /// <summary>
        /// 单位类型（特指做法在点菜界面所属类型）分为款式、浇汁、做法、原料、备注
        /// </summary>
        public string ch_type { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        public string guid { get; set; }
    }
}
