/*
 * Declares the data shapes exchanged with remote services: a generic response envelope, shop
 * activation and user records, upload rows for branches, table types, tables, dish types and
 * dishes, scan-code order headers and lines, and a second generic result wrapper. The types carry
 * no logic; every member is an auto-property, and names keep their mixed casing and underscore
 * styles as written.
 */
using System;

namespace Assistant.Garlario.Models
{
    /// <summary>
    /// Both error fields are strings, unlike APIResult below, which reports status through a bool
    /// State and an int Code.
    /// </summary>
    public class BarCodeResponseModel<T>
    {
        public string ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
        public T Data { get; set; }
        public string Version { get; set; }

    }
    public class ShopActiveModel
    {
        /// <summary>
        /// The activation payload of modn and pubkey sits alongside the shop id, all three kept as
        /// strings.
        /// </summary>
        public string modn { get; set; }
        public string pubkey { get; set; }
        public string shopid { get; set; }
    }

    public class UserResponseModel
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string PassWord { get; set; }
        public string PhoneNo { get; set; }
        public string Shopid { get; set; }
        public string UserName { get; set; }
        public string AutoCode { get; set; }
        public string operdate { get; set; }


    }

    public class UpLoadTableTypeModel
    {
        public string shopid { get; set; }
        /// <summary>
        /// The table type number is called tabletypeno here, typeno in UpLoadTableInfoModel and
        /// type_no in the dish models, so each model must be filled under its own name.
        /// </summary>
        public string tabletypeno { get; set; }
        public string tabletypename { get; set; }
        public string branchno { get; set; }

    }

    public class UpLoadTableInfoModel
    {
        public string shopid { get; set; }
        public string tableno { get; set; }
        public string typeno { get; set; }
        public string tablename { get; set; }
        public string branchno { get; set; }

    }


    public class UpLoadDishTypeModel
    {
        public string shopid { get; set; }
        public string type_no { get; set; }
        public string type_name { get; set; }
        public string branch_no { get; set; }
        public string useflag { get; set; }

    }

    public class UpLoadDishInfoModel
    {
        public string shopid { get; set; }
        public string item_no { get; set; }
        public string item_name { get; set; }
        public string type_no { get; set; }
        public string type_name { get; set; }
        /// <summary>
        /// Prices here are non-nullable decimals, so an unset price reads as 0 rather than absent,
        /// unlike the nullable amounts in the order models.
        /// </summary>
        public decimal item_price { get; set; }
        public string item_spec { get; set; }
        public string item_unit { get; set; }
        public decimal item_oldprice { get; set; }
        public decimal outprice { get; set; }
        public string branch_no { get; set; }
        public string outflag { get; set; }
        public string useflag { get; set; }



    }

    public class UpLoadBranchInfoModel
    {
        public string shopid { get; set; }
        public string branch_no { get; set; }
        public string branch_name { get; set; }
        public string operatingstatus { get; set; }
        public string stop_flag { get; set; }


    }

    /// <summary>
    /// Nullable amounts, person count and operdate let a missing value stay null instead of
    /// collapsing to zero or a default date.
    /// </summary>
    public class ScanCodeOrderMasterModel
    {
        public string Id { get; set; }
        public string branchno { get; set; }
        public string card_id { get; set; }
        public decimal? card_remain { get; set; }
        public string deliverdate { get; set; }
        /// <summary>
        /// dishinfo, like the two *_list fields below, holds its content as a single string whose
        /// format is set outside this type.
        /// </summary>
        public string dishinfo { get; set; }
        public string isdownload { get; set; }
        public string memo { get; set; }
        public string openid { get; set; }
        public DateTime? operdate { get; set; }
        public string orderdish_name_list { get; set; }
        public string orderdish_openid_list { get; set; }
        public string orderno { get; set; }
        public string payflag { get; set; }
        public string paymode { get; set; }
        public int? personnum { get; set; }
        public string shopid { get; set; }
        public string state { get; set; }
        public string tableno { get; set; }
        public string tableorderno { get; set; }
        public decimal? total_cost { get; set; }
        public string upflag { get; set; }
        public string waiterno { get; set; }
        public string wxpayno { get; set; }

    }

    public class ScanCodeOrderDetailModel
    {
        public string Id { get; set; }
        public decimal? add_suit { get; set; }
        public string branch_no { get; set; }
        public string int_suititem { get; set; }
        public string isdownload { get; set; }
        /// <summary>
        /// Unlike the nullable numbers around them, these two flags are plain bools and default to
        /// false when not set.
        /// </summary>
        public bool isitemvoucher { get; set; }
        public bool isrecommend { get; set; }
        public string item_en_name { get; set; }
        public string item_name { get; set; }
        public string item_spec { get; set; }
        public string item_unit { get; set; }
        public string itemid { get; set; }
        public string itemno { get; set; }
        public string openid { get; set; }
        public DateTime? operdate { get; set; }
        public string orderno { get; set; }
        public decimal? ordernum { get; set; }
        public decimal? saleprice { get; set; }
        public decimal? saleprice_org { get; set; }
        public string shopid { get; set; }
        public string special { get; set; }
        public string suitflag { get; set; }
        public string suitno { get; set; }
        public string type { get; set; }
        public string vch_dish_memo { get; set; }

    }

    /// <summary>
    /// 返回通用List
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class APIResult<T>
    {
        /// <summary>
        /// 状态
        /// </summary>
        public bool State { get; set; }
        /// <summary>
        /// 状态码
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public T Data { get; set; }
    }
}
