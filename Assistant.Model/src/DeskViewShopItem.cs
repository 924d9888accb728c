namespace Assistant.Model
{
    /// <summary>
    /// 前台试图Item
    /// </summary>
    public class DeskViewShopItem
    {
        /// <summary>
        ///数据序列
        /// </summary>
        public int SerialNo { get; set; }

        /// <summary>
        ///小助手代码
        /// </summary>
        public string AssistantCode { get; set; }

        /// <summary>
        /// 商户编码
        /// </summary>
        public string MerchantCode { get; set; }

        /// <summary>
        ///商户名称
        /// </summary>
        public string MerchantName { get; set; }

        /// <summary>
        ///数据源
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        ///数据名称
        /// </summary>
        public string InitialCatalog { get; set; }


        /// <summary>
        ///连接字符串。
        /// </summary>
        public string ConnStr { get; set; }

        /// <summary>
        ///数据库可用状态。
        /// </summary>
        public bool Usabled { get; set; }
    }
}
