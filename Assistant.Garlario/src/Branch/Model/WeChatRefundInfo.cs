using Assistant.Model;
using System.Security.Policy;

namespace Assistant.Garlario.Branch.Model
{
    /// <summary>
    /// Carries one refund through the feasibility query and the refund call, and holds both
    /// results.
    /// </summary>
    public class WeChatRefundInfo
    {
        /// <summary>
        /// 微信退款申请单号
        /// </summary>
        public string No { get; set; }
        /// <summary>
        /// 退款金额 单位 分
        /// </summary>
        public int Fee { get; set; }
        /// <summary>
        /// 退款金额 单位 元
        /// </summary>
        public decimal Amount { get; set; }
        public string AppId { get; set; }
        /// <summary>
        /// true 表示跳过微信退款可行性查询
        /// </summary>
        public bool QueryState { get; set; }
        /// <summary>
        /// 可行性查询结果
        /// </summary>
        public string QueryMessage { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        public bool RefundState { get; set; }
        /// <summary>
        /// 退款状态结果
        /// </summary>
        public string RefundMessage { get; set; }
        /// <summary>
        /// 微信交易单号
        /// </summary>
        public string transactionId { get; set; }
        /// <summary>
        /// 退款成功时返回
        /// </summary>
        public string RefundId { get; set; }
        /// <summary>
        /// This is a string, unlike the integer Fee, so it is not directly comparable with Fee.
        /// </summary>
        public string TotalFee { get; set; }

        public WeChatRefundInfo()
        {
        }
    }
}
