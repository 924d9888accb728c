using System;

namespace Assistant.Model
{
    /// <summary>
    /// 出菜操作
    /// </summary>
    [Serializable()]
    public class OrderActionDishMakeOut
    {
        /// <summary>
        /// 出菜操作实体
        /// </summary>
        public OrderActionDishMakeOut() { }

        /// <summary>
        /// 餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 账单明细流水号
        /// </summary>
        public int IntId { get; set; }

        /// <summary>
        /// 菜品编码
        /// </summary>
        public string DishNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }
    }
}
