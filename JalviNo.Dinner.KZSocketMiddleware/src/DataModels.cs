// Rows of the POS stored procedures that the upload service reads; names are the procedures' columns.
namespace JalviNo.Dinner.KZSocketMiddleware
{
    /// <summary>A table of the POS (pr_wct_get_tableinfo).</summary>
    public class TableInfo
    {
        /// <summary>
        /// All members are settable auto-properties with no checks, so any string column may stay
        /// null and any value type keeps its default until it is set.
        /// </summary>
        public string tableno { get; set; }
        public string tablename { get; set; }
        public string typeno { get; set; }
        public string shopid { get; set; }
        public string branch_no { get; set; }
    }

    /// <summary>A table type (pr_wct_get_tabletype).</summary>
    public class TableType
    {
        public string typeno { get; set; }
        public string typename { get; set; }
        public string shopid { get; set; }
        public string branch_no { get; set; }
    }

    /// <summary>A dish or suit (pr_wct_get_iteminfo_kz, pr_wct_get_iteminfo_all_kz, pr_wct_get_itemsuit).</summary>
    public class ItemInfo
    {
        public string item_no { get; set; }
        public string item_name { get; set; }
        public string typeno { get; set; }
        public string typename { get; set; }
        public string item_unit { get; set; }
        public string item_spec { get; set; }
        /// <summary>
        /// Held as a decimal, while KZGoodsInfo carries its price as int cents, so a price of 12.50
        /// here is 1250 in those cents.
        /// </summary>
        public decimal item_price { get; set; }
        /// <summary>
        /// The only flag typed bool. isWeight, isCurrentPrice and isFixed below stay strings, so
        /// this class neither checks nor converts their values.
        /// </summary>
        public bool istangshi { get; set; }
        public string isWeight { get; set; }
        public string isCurrentPrice { get; set; }
        public string isFixed { get; set; }
        public string shopid { get; set; }
        public string branch_no { get; set; }
    }

    /// <summary>A dish type (pr_wct_get_itemtype).</summary>
    public class ItemType
    {
        /// <summary>
        /// ItemType names its number type_no, while ItemInfo and the table rows use typeno.
        /// </summary>
        public string type_no { get; set; }
        public string type_name { get; set; }
        public string shopid { get; set; }
        public string branch_no { get; set; }
    }

    /// <summary>A cooking method of a dish (pr_wct_get_item_operation_method_kz).</summary>
    public class ItemOperationMethod
    {
        public string item_no { get; set; }
        public string ch_memono { get; set; }
        public string vch_memo { get; set; }
        /// <summary>
        /// Decimal, so it is 0 when unset. qtyflag, fCookSign and fCookSingle are strings, and
        /// their values are not checked here.
        /// </summary>
        public decimal num_price { get; set; }
        public string qtyflag { get; set; }
        public string fCookSign { get; set; }
        public string fCookSingle { get; set; }
        public string ch_memotypeno { get; set; }
        public string ch_memotypename { get; set; }
        public string shopid { get; set; }
        public string branch_no { get; set; }
    }

    /// <summary>The branch (pr_wct_get_branch_info).</summary>
    public class BranchInfo
    {
        /// <summary>
        /// BranchInfo puts branch_no first and shopid last, the reverse of the order in the other
        /// rows above.
        /// </summary>
        public string branch_no { get; set; }
        public string branch_name { get; set; }
        public string company { get; set; }
        public string address { get; set; }
        public string tel { get; set; }
        public string shopid { get; set; }
    }

    /// <summary>A special price row (pr_wct_get_item_specia_price).</summary>
    public class ItemSpecialPrice
    {
        public string item_no { get; set; }
        public string item_spec { get; set; }
        public decimal special_price { get; set; }
        public decimal special_m_price { get; set; }
        /// <summary>
        /// DateTime is non-nullable, so an unset date reads as DateTime.MinValue. The times of day
        /// sit separately in the begin_time and end_time strings.
        /// </summary>
        public System.DateTime begin_date { get; set; }
        public System.DateTime end_date { get; set; }
        public string begin_time { get; set; }
        public string end_time { get; set; }
        /// <summary>
        /// Kept as a string, with no parsing in this class.
        /// </summary>
        public string weeks { get; set; }
        /// <summary>
        /// ShopId and BranchNo are PascalCase in this row and in the rows that follow, unlike the
        /// shopid and branch_no of the rows above.
        /// </summary>
        public string ShopId { get; set; }
        public string BranchNo { get; set; }
    }

    /// <summary>A sold-out (warning) row of a dish (pr_wxsf_dishwarn_get_soh).</summary>
    public class ItemWarn
    {
        /// <summary>
        /// The only int member among these rows. warn_begin and warn_end are strings, not DateTime
        /// values like the special-price dates.
        /// </summary>
        public int flowid { get; set; }
        public string dishno { get; set; }
        public string spec { get; set; }
        public string warn_status { get; set; }
        public string warn_begin { get; set; }
        public string warn_end { get; set; }
        public string is_sell { get; set; }
        public string ShopId { get; set; }
        public string BranchNo { get; set; }
    }

    /// <summary>A promotion row (pr_wct_get_promotion_upload).</summary>
    public class Promotion
    {
        public string promotion_no { get; set; }
        public string promotion_name { get; set; }
        /// <summary>
        /// Non-nullable like the other dates, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime begin_date { get; set; }
        public System.DateTime end_date { get; set; }
        public string ShopId { get; set; }
        public string BranchNo { get; set; }
    }

    /// <summary>A promotion type row (pr_wct_get_promotion_omtype).</summary>
    public class PromotionOmType
    {
        public string promotion_no { get; set; }
        public string type_no { get; set; }
        public string ShopId { get; set; }
        public string BranchNo { get; set; }
    }

    /// <summary>A promotion product row (pr_wct_get_promotion_pro).</summary>
    public class PromotionPro
    {
        public string promotion_no { get; set; }
        /// <summary>
        /// Both decimal, defaulting to 0. The row carries no product number, only promotion_no, the
        /// same name Promotion and PromotionOmType lead with.
        /// </summary>
        public decimal amount { get; set; }
        public decimal favour { get; set; }
        public string ShopId { get; set; }
        public string BranchNo { get; set; }
    }

    /// <summary>A dish promotion head row (pr_wct_get_Item_promotion_master).</summary>
    public class ItemPromotionMaster
    {
        public string sheet_no { get; set; }
        public string memo { get; set; }
        public System.DateTime begin_date { get; set; }
        public System.DateTime end_date { get; set; }
        public string ShopId { get; set; }
        public string BranchNo { get; set; }
    }

    /// <summary>A dish promotion detail row (pr_wct_get_Item_promotion_detail).</summary>
    public class ItemPromotionDetail
    {
        /// <summary>
        /// sheet_no has the same name as ItemPromotionMaster.sheet_no, and item_no with item_spec
        /// names the dish and its spec.
        /// </summary>
        public string sheet_no { get; set; }
        public string item_no { get; set; }
        public string item_spec { get; set; }
        /// <summary>
        /// Decimal like the other prices here, so it is 0 when unset.
        /// </summary>
        public decimal price { get; set; }
        public string ShopId { get; set; }
        public string BranchNo { get; set; }
    }
}
