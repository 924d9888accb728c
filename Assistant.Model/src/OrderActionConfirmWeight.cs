using System;
using System.Collections.Generic;

namespace Assistant.Model
{
    /// <summary>
    /// 确认称重
    /// </summary>
    [Serializable()]
    public class OrderActionConfirmWeight
    {
        /// <summary>
        /// 确认称重实体
        /// </summary>
        public OrderActionConfirmWeight()
        { }

        /// <summary>
        /// 餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 菜品编码
        /// </summary>
        public string DishNo { get; set; }

        /// <summary>
        /// 账单明细流水号
        /// </summary>
        public int IntId { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public decimal Weight { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }

        /// <summary>
        /// 原材料列表
        /// </summary>
        public IList<ConfirmWeightOriginalMaterial> OriginalMaterials { get; set; }
    }
}
