using System;

namespace Assistant.Model
{
    /// <summary>
    /// 获取账单点餐信息
    /// </summary>
    [Serializable()]
    public class OrderActionGetOrderDishes 
    {
        /// <summary>
        /// 获取账单点餐信息
        /// </summary>
        public OrderActionGetOrderDishes()
        { }

        /// <summary>
        /// 餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 先付款后上菜
        /// </summary>
        public string FirstPay { get; set; }

    }
}
