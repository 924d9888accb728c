namespace JalviNo.Dinner.WCT3.DadaClient.model
{
    /// <summary>
    /// 门店在达达的注册信息
    /// </summary>
    public class DadaBranchInfo
    {
        /// <summary>
        /// 达达商户编号
        /// </summary>
        public string source_id { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string shop_no { get; set; }
        public string city_code { get; set; }
        public string station_name { get; set; }
    }
}
