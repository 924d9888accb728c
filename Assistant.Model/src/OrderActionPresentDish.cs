using System;

namespace Assistant.Model
{
    /// <summary>
    /// 赠送操作实体
    /// </summary>
    [Serializable()]
    public class OrderActionPresentDish
    {
        /// <summary>
        /// 赠送操作实体
        /// </summary>
        public OrderActionPresentDish()
        { }

        /// <summary>
        ///  赠送菜品的餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 赠送菜品的账单明细唯一标识
        /// </summary>
        public int IntId { get; set; }

        /// <summary>
        /// 赠送菜品的菜品编码
        /// </summary>
        public string DishNo { get; set; }

        /// <summary>
        /// 赠送标识, 0-取消赠送; 1-赠送菜品退回原材料
        /// </summary>
        public string PresentFlag { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }

        /// <summary>
        /// 下赠送单原因
        /// </summary>
        public string Memo { get; set; }
    }
}
