using System;

namespace Assistant.Model
{
    /// <summary>
    /// 设置整单折扣操作实体
    /// </summary>
    [Serializable()]
    public class OrderActionOrderDiscount
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public OrderActionOrderDiscount()
        { }

        /// <summary>
        /// 餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 设置折扣
        /// </summary>
        public decimal Discount { get; set; }

        /// <summary>
        /// 原因
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }
    }
}
