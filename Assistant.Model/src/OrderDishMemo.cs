using System;

namespace Assistant.Model
{
    /// <summary>
    /// 点菜菜品做法备注实体
    /// </summary>
    [Serializable()]
    public class OrderDishMemo
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 菜品唯一标识
        /// </summary>
        public int PadOrderKey { get; set; }

        /// <summary>
        /// 菜品编码
        /// </summary>
        public string MakeId { get; set; }

        /// <summary>
        /// 菜品编码备注
        /// </summary>
        public string MakeMemo { get; set; }

        /// <summary>
        /// 备注数量
        /// </summary>
        public decimal Qty { get; set; }

        /// <summary>
        /// 备注加价
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 备注类型：
        /// 0-做法 1-备注
        /// </summary>
        public string Type { get; set; }
    }
}
