using System;
using System.Collections.Generic;




namespace Assistant.Model.DCBModel
{
    /// <summary>
    /// 确认该餐台的订单信息
    /// </summary>
    [Serializable]
    public class OrderActionConfirmOrder_DCB:TableManageTable
    {

        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 备注信息加价值
        /// </summary>
        public decimal RemarkAddPrice { get; set; }

        /// <summary>
        /// 是否快餐
        /// </summary>
        public string FastFoodFlag { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperTime { get; set; }

        /// <summary>
        /// 机台号
        /// </summary>
        public string MachineCode { get; set; }

        /// <summary>
        /// 菜品总数
        /// </summary>
        public int DishCount { get; set; }

        /// <summary>
        /// 订单总金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 菜品信息
        /// </summary>
        public IList<OrderDish_DCB> Dishes { get; set; }

        
    }
}
