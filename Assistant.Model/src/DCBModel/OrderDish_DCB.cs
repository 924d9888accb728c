using System;




namespace Assistant.Model.DCBModel
{
    /// <summary>
    /// 订菜明细
    /// </summary>
    [Serializable]
    public class OrderDish_DCB
    {
        /// <summary>
        /// 会话ID（不必理会）
        /// </summary>
        public int FLowId { get; set; }

        /// <summary>
        /// 菜品代号
        /// </summary>
        public string DishNo { get; set; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        public string DishName { get; set; }

        /// <summary>
        /// 菜品单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 菜品规格
        /// </summary>
        public string Spec { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Num { get; set; }

        /// <summary>
        /// 双单位菜品的称重数量
        /// </summary>
        public decimal Num2 { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 菜品类型
        /// </summary>
        public string DishType { get; set; }

        /// <summary>
        /// 是否赠菜
        /// </summary>
        public string PresentFlag { get; set; }

        /// <summary>
        /// 菜品起菜状态
        /// </summary>
        public string DishStatus { get; set; }

        /// <summary>
        /// 是否为临时菜
        /// </summary>
        public string TemporaryFlag { get; set; }

        /// <summary>
        /// 双单位标志
        /// </summary>
        public string DoubleUnit { get; set; }

        /// <summary>
        /// 菜品ID
        /// </summary>
        public int IntId { get; set; }

       
    }
}
