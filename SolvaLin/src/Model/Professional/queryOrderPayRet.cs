/*
 * Models the query-by-order-serial reply for order payments. queryOrderPayRet holds the result
 * code, logic code and message, and basePlatformResponseData wraps a queryOrderPayRetData whose
 * baseMapResponse is a queryOrderPay. That object carries the order identifiers, one PayOrderInfo
 * with the main payment record and a List of CompletionRetDetailInfo with per-payment detail.
 * queryOrderPayRetDetail sits beside this chain with its own flag, goods list, serial numbers and
 * the merchant, shop, operator, terminal and key fields. Defaults are mixed: some strings start
 * empty, while others have no initialiser and start null.
 */
using System;
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 订单支付-按消费订单流水号查询接口实体
    /// </summary>
    public class queryOrderPayRet
    {
        /// <summary>
        /// Created at construction, so basePlatformResponseData.baseMapResponse.orderInfo is
        /// reachable on a fresh reply.
        /// </summary>
        private queryOrderPayRetData _basePlatformResponseData = new queryOrderPayRetData();
        /// <summary>
        /// 请求参数
        /// </summary>
        public queryOrderPayRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }


        private string _resultCode = string.Empty;
        /// <summary>
        /// 错误码
        /// </summary>
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        /// <summary>
        /// 描述信息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }

        
    }


    public class queryOrderPayRetData
    {
        private queryOrderPay _baseMapResponse = new queryOrderPay();
        /// <summary>
        /// 请求参数
        /// </summary>
        public queryOrderPay baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary>
    /// Combines a refund-type flag and a goods list with the identity and terminal fields used by
    /// request models. None of these fields is linked to queryOrderPay in this file.
    /// </summary>
    public class queryOrderPayRetDetail
    {
        /// <summary>
        /// 支付类型 1:储值退款 0:支付退款
        /// </summary>
        private string _flag = string.Empty;
        /// <summary>
        /// 支付类型 1:储值退款 0:支付退款
        /// </summary>
        public string flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }


        /// <summary>
        /// Starts as an empty List of Good, so adding items works without creating the list first.
        /// </summary>
        private List<Good> _goodsList = new List<Good>();
        public List<Good> goodsList
        {
            get
            {
                return _goodsList;
            }
            set
            {
                _goodsList = value;
            }
        }

        /// <summary>
        /// Declared with String, the same type as string, so it behaves exactly like the other text
        /// fields.
        /// </summary>
        private String _payExtSeq = string.Empty;
        /// <summary>
        /// 消费订单流水号
        /// </summary>
        public String payExtSeq
        {
            get
            {
                return _payExtSeq;
            }
            set
            {
                _payExtSeq = value;
            }
        }

        /// <summary>
        /// time, paySeq and kzPaySeq have no initialiser and start null. Unlike the empty-string
        /// fields around them, calling a string method on them before assignment throws.
        /// </summary>
        private string _time;
        /// <summary>
        /// 请求参数 时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _paySeq;
        /// <summary>
        /// 支付流水号
        /// </summary>
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }
        private string _kzPaySeq;
        /// <summary>
        /// 消费订单支付单号
        /// </summary>
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }
              

        /// <summary>
        /// terminalNo, operName, operId, merchantId, shopId and keyt start empty, so an unfilled
        /// request carries "" for each.
        /// </summary>
        private string _terminalNo=string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

        private string _operName =string.Empty;
        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        private string _operId=string.Empty;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        } 
        private string _merchantId=string.Empty;
        /// <summary>
        /// 商户ID
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        } 
        private string _shopId =string.Empty;
        /// <summary>
        /// 商户门店ID
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        /// <summary>
        /// Carried unchanged; this class does no signing.
        /// </summary>
        private string _keyt=string.Empty;
        /// <summary>
        /// 密钥
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
    }

    /// <summary>
    /// Both order identifiers sit next to the payment record and the detail list. All four members
    /// start non-null, so a fresh object has an empty detail list and a PayOrderInfo whose own
    /// fields are null.
    /// </summary>
    public class queryOrderPay
    {
        private string _kzPaySeq = string.Empty;
        /// <summary>
        /// 消费订单单号
        /// </summary>
        public string kzPaySeq
        {
            get
            {
                return _kzPaySeq;
            }
            set
            {
                _kzPaySeq = value;
            }
        }

        

        /// <summary>
        /// Independent of kzPaySeq; filling one leaves the other empty.
        /// </summary>
        private string _payExtSeq = string.Empty;
        /// <summary>
        /// 订单流水号
        /// </summary>
        public string payExtSeq
        {
            get
            {
                return _payExtSeq;
            }
            set
            {
                _payExtSeq = value;
            }
        }

        /// <summary>
        /// Created eagerly so orderInfo can be read without a null check. Its string fields still
        /// start null because PayOrderInfo gives them no defaults.
        /// </summary>
        private PayOrderInfo _orderInfo = new PayOrderInfo();
        /// <summary>
        /// 订单支付主单信息
        /// </summary>
        public PayOrderInfo orderInfo
        {
            get
            {
                return _orderInfo;
            }
            set
            {
                _orderInfo = value;
            }
        }

        /// <summary>
        /// An empty list on a new object means no payment detail rows yet; callers must handle zero
        /// entries.
        /// </summary>
        private List<CompletionRetDetailInfo> _payUsePayResults = new List<CompletionRetDetailInfo>();
        /// <summary>
        /// 消费订单支付详情
        /// </summary>
        public List<CompletionRetDetailInfo> payUsePayResults
        {
            get
            {
                return _payUsePayResults;
            }
            set
            {
                _payUsePayResults = value;
            }
        }
    }

    /// <summary>
    /// Every string field here has no initialiser and starts null, unlike most models in this
    /// namespace. Callers reading orderState or memberPhone must allow for null.
    /// </summary>
    public class PayOrderInfo
    {
 
        /// <summary>
        /// paySeq and kzPaySeq are separate identifiers, neither derived from the other.
        /// </summary>
        private string _paySeq;
        /// <summary>
        /// 支付流水号
        /// </summary>
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }
        private string _kzPaySeq;
        /// <summary>
        /// 支付单
        /// </summary>
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }

        private string _orderState;
        /// <summary>
        /// 状态
        /// </summary>
        public string orderState
        {
            get { return _orderState; }
            set { _orderState = value; }
        }
        private string _memberId;
        /// <summary>
        /// 会员Id
        /// </summary>
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        private string _memberPhone;
        public string memberPhone
        {
            get { return _memberPhone; }
            set { _memberPhone = value; }
        }
        private string _shopName;
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        private string _orderPayTime;
        /// <summary>
        /// 支付时间
        /// </summary>
        public string orderPayTime
        {
            get { return _orderPayTime; }
            set { _orderPayTime = value; }
        }

        /// <summary>
        /// discountPrice and orderPrice are doubles that default to 0. ShopOrderPayMainInfo holds
        /// amounts as long, so moving a value there needs an explicit conversion that drops any
        /// fraction.
        /// </summary>
        private double _discountPrice;
        /// <summary>
        /// 优惠金额
        /// </summary>
        public double discountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }

        /// <summary>
        /// No code here relates orderPrice to discountPrice; any net amount is computed by the
        /// caller.
        /// </summary>
        private double _orderPrice;
        /// <summary>
        /// 消费总额金额
        /// </summary>
        public double orderPrice
        {
            get { return _orderPrice; }
            set { _orderPrice = value; }
        }

        /// <summary>
        /// Defaults to null, not empty, matching the other fields in this class.
        /// </summary>
        private string _operId;
        /// <summary>
        /// 操作员工号
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

    }



}
