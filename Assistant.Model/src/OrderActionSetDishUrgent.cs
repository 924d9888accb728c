using System;

namespace Assistant.Model
{
    /// <summary>
    /// 设置菜品紧急操作实体
    /// </summary>
    [Serializable()]
    public class OrderActionSetDishUrgent
    {
        /// <summary>
        /// 设置菜品紧急操作实体
        /// </summary>
        public OrderActionSetDishUrgent()
        { }

        /// <summary>
        /// 紧急菜品的餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 紧急菜品的账单明细唯一标识
        /// </summary>
        public int IntId { get; set; }

        /// <summary>
        /// 紧急菜品的菜品编码
        /// </summary>
        public string DishNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }
    }
}
