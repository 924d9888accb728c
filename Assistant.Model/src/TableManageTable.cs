using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// Only TableNo and OperId carry DataMember, so these two are the members serialised under the
    /// data contract.
    /// </summary>
    [Serializable]
    [DataContract]
    public  class TableManageTable
    {
        /// <summary>
        /// 桌号
        /// </summary>
        [DataMember]
        public string TableNo { get; set; }

        /// <summary>
        /// 操作人
        /// </summary> 
        [DataMember]
        public string OperId { get; set; }
    }
    /// <summary>
    /// POS机会详情数据。
    /// </summary>
    public   class CashCheckModel : TableManageTable
    {

    /// <summary>
    /// 折扣类型
    /// </summary>
        public string DiscountsType { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 现付
        /// </summary>
        public decimal RealAmount { get; set; }

        /// <summary>
        /// 找零
        /// </summary>
        public decimal Change { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary> 
        public string paymode { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string memo { get; set; }

        /// <summary>
        /// 订单
        /// </summary>
        public string orderno { get; set; }

    }

    /// <summary>
    /// POS机会详情数据。
    /// </summary>
    public class CheckOutAmountModel : TableManageTable
    {
        /// <summary>
        /// 折扣类型
        /// </summary>
        public string DiscountsType { get; set; }
    }
}
