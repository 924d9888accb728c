using System;
using System.Collections.Generic;

namespace Assistant.Model
{
    /// <summary>
    /// 确认下单操作实体
    /// </summary>
    [Serializable()]
    public class OrderActionConfirmOrder
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public OrderActionConfirmOrder()
        { }

        /// <summary>
        /// 餐台号
        /// </summary>
        public string TableNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }

        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime OperTime { get; set; }

        /// <summary>
        /// 设备标识
        /// </summary>
        public string MachineCode { get; set; }

        /// <summary>
        /// 账单备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 备注加价
        /// </summary>
        public decimal MemoAdd { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        public string MobileNum { get; set; }

        /// <summary>
        /// 先付款后点餐 "Y"表示是
        /// </summary>
        public string FirstOn { get; set; }

        /// <summary>
        /// 先付款后上菜
        /// </summary>
        public string FirstPay { get; set; }

        /// <summary>
        /// 下单菜品
        /// </summary>
        public IList<OrderDish> Dishes { get; set; }

        /// <summary>
        /// 账单附属信息
        /// </summary>
        public IList<OrderDishMemo> billmemos { get; set; }
    }
}
