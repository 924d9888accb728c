/*
 * Carries the store configuration that GetBranchConfig returns. Newtonsoft.Json maps it to the
 * short lowercase keys named in the JsonProperty attributes, and JsonIgnore keeps ScanCodeShowType
 * and ErrorMsg out of that JSON.
 */
using Newtonsoft.Json;

namespace JalviNo.ProxyMiddleWare.Model {
    public class ConfigModel {

        /// <summary>
        /// Sets defaults: paymode "2", which the property comment reads as cash only, show type and
        /// fast mode "0", and the pay flag on. Newtonsoft.Json builds the object through this
        /// constructor and then replaces only the keys that appear in the input.
        /// </summary>
        public ConfigModel() {
            ScanCodePayWay = "2";
            ScanCodeShowType = "0";
            ScanCodeFastFoodMode = "0";
            EnableEvmetorPay = true;
        }
        /// <summary>
        /// Json与小写下划线的映射 需要NewtonSoft.JSON
        /// </summary>
        [JsonProperty("port")]
        public string Port { get; set; }
        /// <summary>
        /// 斯巴日台签约的标志
        /// </summary>
        [JsonProperty("sisspay")]
        public string EvmetorPayMerchantCode { get; set; }
        /// <summary>
        /// 是否只显示现金支付方式 withoutcash要求无法获取展示 2表示只能现金 1表示无现金 0表示 两个同时存在
        /// </summary>
        [JsonProperty("paymode")]
        public string ScanCodePayWay { get; set; }
        [JsonIgnore]
        public string ScanCodeShowType { get; set; }
        /// <summary>
        ///  显示模式0 不限制  1堂食  2外卖
        /// </summary>
        [JsonProperty("fastmode")]
        public string ScanCodeFastFoodMode { get; set; }
        /// <summary>
        /// 商铺模式：0多门店 1单门店
        /// </summary>
        [JsonProperty("shopmode")]
        public string ShopMode { get; set; }
        [JsonProperty("enablesisspay")]
        public bool EnableEvmetorPay { get; set; }
        /// <summary>
        /// It has no JsonProperty attribute, so the property name UUID is used as its JSON key.
        /// </summary>
        public string UUID { get; set; }
        [JsonProperty("versioncheck")]
        public bool VersionCheck { get; set; }
        [JsonProperty("versionmsg")]
        public string VersionMessage { get; set; }
        /// <summary>
        /// It is ignored in JSON, so it only carries a message inside the process.
        /// </summary>
        [JsonIgnore]
        public string ErrorMsg { get; set; }
    }
}
