using Newtonsoft.Json;
using System;

namespace JalviNo.ProxyMiddleWare.Model {
    /// <summary>
    /// One dish line of a scan-code order, belonging to its master through orderno.
    /// </summary>
    public class ScanCodeOrderDetailModel {
        /// <summary>
        /// 主键自增ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The bill number, under the same name as the master's billno.
        /// </summary>
        public string billno { get; set; }
        /// <summary>
        /// 做法加价
        /// </summary>
        public decimal? add_suit { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string branch_no { get; set; }
        /// <summary>
        /// The suit flag, kept as a string like the other flag fields.
        /// </summary>
        public string suitflag { get; set; }
        /// <summary>
        /// 菜名
        /// </summary>
        public string item_name { get; set; }
        /// <summary>
        /// 菜规格
        /// </summary>
        public string item_spec { get; set; }
        /// <summary>
        /// 菜单位
        /// </summary>
        public string item_unit { get; set; }
        /// <summary>
        /// 菜系统内部ID
        /// </summary>
        public string itemid { get; set; }
        /// <summary>
        /// 菜品自定义编号
        /// </summary>
        public string itemno { get; set; }
        /// <summary>
        /// Not serialised, so the per-line openid never reaches the branch JSON.
        /// </summary>
        [JsonIgnore]
        public string openid { get; set; }
        public DateTime? operdate { get; set; }
        public string orderno { get; set; }
        /// <summary>
        /// Quantity, sale price and original price are nullable decimals. A missing value stays
        /// null, not zero.
        /// </summary>
        public decimal? ordernum { get; set; }
        public decimal? saleprice { get; set; }
        public decimal? saleprice_org { get; set; }
        public string shopid { get; set; }
        public string special { get; set; }
        public string suitno { get; set; }
        public string type { get; set; }
        public string vch_dish_memo { get; set; }
        public string message { get; set; }
        public string half { get; set; }
        public string behaviors { get; set; }
    }
}
