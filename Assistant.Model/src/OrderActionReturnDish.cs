using System;

namespace Assistant.Model
{
    /// <summary>
    /// 退菜操作实体
    /// </summary>
    [Serializable()]
    public class OrderActionReturnDish
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public OrderActionReturnDish()
        { }

        /// <summary>
        /// 退菜的餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 退菜的账单明细唯一标识
        /// </summary>
        public int IntId { get; set; }

        /// <summary>
        /// 退菜的菜品编码
        /// </summary>
        public string DishNo { get; set; }

        /// <summary>
        /// 账单有的菜品数量
        /// </summary>
        public decimal OrderQty { get; set; }

        /// <summary>
        /// 退菜数量
        /// </summary>
        public decimal ReturnQty { get; set; }

        /// <summary>
        /// 退菜原因
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }

        /// <summary>
        /// 操作密码
        /// </summary>
        public string Password { get; set; }
    }
}
