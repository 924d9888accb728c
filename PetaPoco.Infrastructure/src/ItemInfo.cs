/*
 * Holds one dish row of t_hq_dish_download. With no Column attributes, PetaPoco matches each
 * property to a column of the same name.
 */
using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 菜品信息
    /// </summary>
    [TableName("t_hq_dish_download")]
    [PrimaryKey("ch_branchno")]
    public class ItemInfo
    {
        public string shopid { get; set; }
        public string branch_no { get; set; }
        public string item_no { get; set; }
        public string item_name { get; set; }
        public string typeno { get; set; }
        public string typename { get; set; }
        public string item_unit { get; set; }
        public string item_spec { get; set; }
        /// <summary>
        /// The price is kept as text, so callers must parse it before doing arithmetic.
        /// </summary>
        public string item_price { get; set; }
    }
}
