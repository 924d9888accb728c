using System;

namespace Assistant.Model
{
    /// <summary>
    /// 转菜操作
    /// </summary>
    [Serializable()]
    public class OrderActionChangeDishToOtherTable
    {
        /// <summary>
        /// 转菜操作
        /// </summary>
        public OrderActionChangeDishToOtherTable()
        { }

        /// <summary>
        /// 要转出菜品的餐台号
        /// </summary>
        public string SourceTableNo { get; set; }

        /// <summary>
        /// 转入其他餐台号
        /// </summary>
        public string DestinationTableNo { get; set; }

        /// <summary>
        /// "\n"分割的转菜信息，以"^"分割菜品账单明细唯一标识和转菜数量
        /// </summary>
        public string DishInfo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }

         /// <summary>
        /// 转菜是否打印单子(为N时不打印)
        /// </summary>
        public string PrintFlag { get; set; }
        
    }
}
