/*
 * Models a recharge confirmation. RechargeConfirm holds the member card, merchant, shop, operator,
 * terminal and request time, plus a list of RechargeConfirmInfo entries, each pairing a payment
 * mode with an amount, so one recharge can be split over several payment ways. The outer strings
 * and the list start empty, while each entry's two strings start as null.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary> 
    /// 充值确认实体类
    /// </summary> 
    public class RechargeConfirm
    {
        private string _cardCode = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _terminalNo = string.Empty;
        private string _time = string.Empty;
        /// <summary>
        /// Starts as an empty list so entries can be added straight away; replacing it with null
        /// through the setter makes later Add calls throw.
        /// </summary>
        private List<RechargeConfirmInfo> _payWayList = new List<RechargeConfirmInfo>();

        /// <summary>
        /// The class does not total these entries or check their amounts against anything; each
        /// element is kept as the caller added it.
        /// </summary>
        public List<RechargeConfirmInfo> payWayList
        {
            get { return _payWayList; }
            set { _payWayList = value; }
        }
        /// <summary> 
        /// 会员卡号
        /// </summary>
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }
        /// <summary> 
        /// 商户编号
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        /// <summary> 
        /// 店铺编号
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        /// <summary> 
        /// 操作员工号
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        /// <summary> 
        /// 终端编码
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        /// <summary> 
        /// 请求时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
    }

    /// <summary> 
    /// 充值支付方式实体类
    /// </summary> 
    public class RechargeConfirmInfo
    {
        /// <summary>
        /// Unlike the outer class, these fields have no initializer, so an entry whose values are
        /// never assigned reports null for both.
        /// </summary>
        private string _payMode;
        /// <summary>
        /// The amount is a string; any numeric parsing is left to the code that reads it.
        /// </summary>
        private string _money;

        /// <summary> 
        /// 支付类型
        /// </summary>
        public string payMode
        {
            get { return _payMode; }
            set { _payMode = value; }
        }
        /// <summary> 
        /// 支付金额
        /// </summary>
        public string money
        {
            get { return _money; }
            set { _money = value; }
        }
    }
}
