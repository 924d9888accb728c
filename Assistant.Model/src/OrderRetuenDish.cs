namespace Assistant.Model
{
    /// <summary>
    ///  退菜
    /// </summary>
    public class OrderRetuenDish : OrderActionDish
    {
        /// <summary>
        /// 退菜数量
        /// </summary>
        public decimal ReturnQty { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Reason { get; set; }


    }
}
