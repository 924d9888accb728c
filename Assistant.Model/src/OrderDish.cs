using System;
using System.Collections.Generic;

namespace Assistant.Model
{
    /// <summary>
    /// 点菜菜品实体
    /// </summary>
    [Serializable()]
    public class OrderDish
    {
        /// <summary>
        /// 唯一标识(ipad端唯一标识)
        /// </summary>
        public int flowid { get; set; }

        /// <summary>
        /// 菜品编码
        /// </summary>
        public string DishNo { get; set; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        public string DishName { get; set; }

        /// <summary>
        /// 菜品规格
        /// </summary>
        public string Spec { get; set; }

        /// <summary>
        /// 临时菜标记
        /// </summary>
        public string TemporaryFlag { get; set; }

        /// <summary>
        /// 菜品数量
        /// </summary>
        public decimal Qty { get; set; }

        /// <summary>
        /// 菜品数量2
        /// </summary>
        public decimal Qty2 { get; set; }

        /// <summary>
        /// 操作键
        /// </summary>
        public int PadKey { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal SalePrice { get; set; }

        /// <summary>
        /// 做法加价
        /// </summary>
        public decimal AddPrice { get; set; }

        /// <summary>
        /// 套菜标记
        /// </summary>
        public string SuitFlag { get; set; }

        /// <summary>
        /// 套菜编码
        /// </summary>
        public string SuitNo { get; set; }

        /// <summary>
        /// 套菜附加价格
        /// </summary>
        public decimal SuitAddPrice { get; set; }

        /// <summary>
        /// 赠送标记
        /// </summary>
        public string PresentFlag { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string PresentOperId { get; set; }

        /// <summary>
        /// 暂缓标记
        /// </summary>
        public string SuspendFlag { get; set; }

        /// <summary>
        /// 口味编码
        /// </summary>
        public string PresentDishNo { get; set; }

        /// <summary>
        /// 口味名称
        /// </summary>
        public string PresentDishSpec { get; set; }

        /// <summary>
        /// 特价菜：Y
        /// </summary>
        public string SpecialPriceFlag { get; set; }

        /// <summary>
        /// 部分厅房模式:Y关联先临时菜后点菜的菜品  N关联先绑定菜后临时菜的菜品
        /// </summary>
        public string SeatFlag { get; set; }

        /// <summary>
        /// 称重菜标识（Y为称重菜）
        /// </summary>
        public string DoubleUnit { get; set; }

        /// <summary>
        /// 部分厅房模式绑定菜或临时菜菜品编码
        /// </summary>
        public string SeatDishNo { get; set; }

        /// <summary>
        /// 下赠送单原因
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string presentReason { get; set; }

        /// <summary>
        /// 菜品做法、备注等
        /// </summary>
        public IList<OrderDishMemo> Memos { get; set; }
    }
}
