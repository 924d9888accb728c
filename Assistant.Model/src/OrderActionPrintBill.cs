using System;

namespace Assistant.Model
{
    /// <summary>
    /// 请求买单
    /// </summary>
    [Serializable()]
    public class OrderActionPrintBill
    {
        /// <summary>
        /// 请求买单操作实体
        /// </summary>
        public OrderActionPrintBill()
        { }

        /// <summary>
        /// 餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }

        /// <summary>
        /// 打印方式Y/N
        /// </summary>
        public string PrintType { get; set; }
    }
}
