using System;

namespace Assistant.Model
{
    /// <summary>
    /// 设置餐台紧急操作实体
    /// </summary>
    [Serializable()]
    public class OrderActionSetTableUrgent
    {
        /// <summary>
        /// 设置餐台紧急操作实体
        /// </summary>
        public OrderActionSetTableUrgent()
        { }

        /// <summary>
        /// 紧急的餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }
    }
}
