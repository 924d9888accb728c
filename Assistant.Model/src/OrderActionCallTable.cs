using System;

namespace Assistant.Model
{
    /// <summary>
    /// 催菜操作实体
    /// </summary>
    [Serializable()]
    public class OrderActionCallTable
    {
        /// <summary>
        /// 催菜操作实体
        /// </summary>
        public OrderActionCallTable()
        {
        }

        /// <summary>
        /// 催菜的餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }
    }
}
