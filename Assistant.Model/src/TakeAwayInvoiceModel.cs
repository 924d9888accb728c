namespace Assistant.Model
{
    #region 外带-开发票
    /// <summary>
    /// 外带开发票model
    /// </summary>
    public class TakeAwayInvoiceModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TakeAwayInvoiceModel()
        {
            // Every string starts as "" rather than null, so a fresh request can be compared or
            // written out without null checks. Is_MakeInvoice starts as N, meaning no invoice has
            // been issued yet.
            this.OrderId = "";
            this.LocalBranchNo = "";
            this.BusinessType = "";
            this.InvoiceType = "";
            this.InvoiceTitle = "";
            this.InvoiceEin = "";
            this.Is_MakeInvoice = "N";
        }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 分店编号
        /// </summary>
        public string LocalBranchNo { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string BusinessType { get; set; }
        /// <summary>
        /// 发票类型
        /// </summary>
        public string InvoiceType { get; set; }
        /// <summary>
        /// 发票抬头
        /// </summary>
        public string InvoiceTitle { get; set; }
        /// <summary>
        /// 纳税人识别号 
        /// </summary>
        public string InvoiceEin { get; set; }
        /// <summary>
        /// 是否已开发票(Y-已开 /N-未开)
        /// </summary>
        public string Is_MakeInvoice { get; set; }
    }
    #endregion
}
