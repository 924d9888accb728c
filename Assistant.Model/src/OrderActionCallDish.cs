using System;

namespace Assistant.Model
{
    /// <summary>
    /// 催菜操作实体
    /// </summary>
    [Serializable()]
    public class OrderActionCallDish
    {
        /// <summary>
        /// 催菜操作实体
        /// </summary>
        public OrderActionCallDish()
        {

        }

        /// <summary>
        /// 催菜的餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 催菜的菜品编码
        /// </summary>
        public string DishNo { get; set; }

        /// <summary>
        /// 催菜的账单明细唯一标识
        /// </summary>
        public int IntId { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }
    }
}
