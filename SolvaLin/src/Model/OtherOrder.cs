using SolvaLin.Global;
using System;
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary>
    /// Order sent for payment. The lists and memberInfo start as empty objects, not null, so
    /// callers can add items straight away.
    /// </summary>
    public class OtherOrder
    {
        /// <summary>
        /// 商户编号
        /// </summary>
        private string _merchantId = string.Empty;
        /// <summary>
        /// 门店编号
        /// </summary>
        private string _shopId = string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        private string _terminalNo = string.Empty;
        /// <summary>
        /// 32位key
        /// </summary>
        private string _keyt = string.Empty;
        /// <summary>
        /// 操作员ID
        /// </summary>
        private string _operId = string.Empty;
        /// <summary>
        /// 时间
        /// </summary>
        private string _time = string.Empty;
        /// <summary>
        /// 订单金额
        /// </summary>
        private double _orderPrice;
        private double _discountPrice;
        private double _vipPrice;
        private double _payFee;
        private double _kzPrice;
        /// <summary>
        /// 零元开单标识
        /// </summary>
        private string _zeroSet = string.Empty;
        /// <summary>
        /// 流水号
        /// </summary>
        private string _ssisOrderNum = string.Empty;
        /// <summary>
        /// 商品信息
        /// </summary>
        private List<Good> _goodsList = new List<Good>();
        /// <summary>
        /// 会员信息
        /// </summary>
        private PayLoginRetInfo _memberInfo = new PayLoginRetInfo();
        /// <summary>
        /// 支付账户信息
        /// </summary>
        private List<PaymemberInfo> _paymemberList = new List<PaymemberInfo>();
        /// <summary>
        /// 优惠促销方案
        /// </summary>
        private List<SalesPrograms> _salesProgramsList = new List<SalesPrograms>();
        /// <summary>
        /// 第三方支付信息
        /// </summary>
        private List<ThirdPayParamInfo> _thirdPayList = new List<ThirdPayParamInfo>();
        /// <summary>
        /// 支付key
        /// </summary>
        private string _payKey = GlobalResource.PayKey;
        /// <summary>
        /// 支付交易流水号
        /// </summary>
        private string _orderNum = string.Empty;
        /// <summary>
        /// 会员ID
        /// </summary>
        private string _memberId = string.Empty;
        /// <summary>
        /// 操作标识
        /// </summary>
        private string _operFlg = string.Empty;
        /// <summary>
        /// 促销金额
        /// </summary>
        private double _payDiscount = 0.00;
        /// <summary>
        /// 支付方式
        /// </summary>
        private string _payType = "0";
        /// <summary>
        /// 类型
        /// </summary>
        private string _type = string.Empty;
        /// <summary>
        /// 是否为促销活动
        /// </summary>
        private string _isFafa = "0";
        /// <summary>
        /// 店家下单标志
        /// </summary>
        private string _isKzShop = "0";
        /// <summary>
        /// 订单类型
        /// </summary>
        private int _orderType = 4;
        /// <summary>
        /// 终端号
        /// </summary>
        private string _KzterminalNo = string.Empty;

        /// <summary>
        /// 符法促销金额
        /// </summary>
        public double payDiscount
        {
            // Unlike kzPrice, vipPrice and payFee, this value is returned as stored, without
            // rounding.
            get { return _payDiscount; }
            set { _payDiscount = value; }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public double kzPrice
        {
            // Stored unrounded and rounded to 2 places on each read. Math.Round rounds halves to
            // even, so 0.125 reads back as 0.12.
            get { return Math.Round(_kzPrice, 2); }
            set { _kzPrice = value; }
        }

        /// <summary>
        /// O:运营 C:超级会员
        /// </summary>
        public string operFlg
        {
            get { return _operFlg; }
            set { _operFlg = value; }
        }
        /// <summary>
        /// 会员信息
        /// </summary>
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        /// <summary>
        /// 支付key
        /// </summary>
        public string payKey
        {
            // Starts as GlobalResource.PayKey as it was when this object was built; later changes
            // there are not picked up.
            get { return _payKey; }
            set { _payKey = value; }
        }
        /// <summary>
        /// 支付交易流水号
        /// </summary>
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }
        /// <summary>
        /// 第三方支付信息
        /// </summary>
        public List<ThirdPayParamInfo> thirdPayList
        {
            get { return _thirdPayList; }
            // The setter accepts null, which replaces the empty list created with the object.
            set { _thirdPayList = value; }
        }
        /// <summary>
        /// 支付方式：0：现金，1：银联,2：微信, 3：阿里宝
        /// </summary>
        public string payType
        {
            // Defaults to "0", cash.
            get { return _payType; }
            set { _payType = value; }
        }
        /// <summary>
        /// 支付账户信息
        /// </summary>
        public List<PaymemberInfo> paymemberList
        {
            get { return _paymemberList; }
            set { _paymemberList = value; }
        }
        /// <summary>
        /// 优惠促销方案
        /// </summary>
        public List<SalesPrograms> salesProgramsList
        {
            get { return _salesProgramsList; }
            set { _salesProgramsList = value; }
        }
        /// <summary>
        /// 流水号
        /// </summary>
        public string ssisOrderNum
        {
            get { return _ssisOrderNum; }
            set { _ssisOrderNum = value; }
        }
        /// <summary>
        /// 是否为符法促销活动1是0不是
        /// </summary>
        public string isFafa
        {
            // Defaults to "0", not a promotion.
            get { return _isFafa; }
            set { _isFafa = value; }
        }

        /// <summary>
        /// 2：销售2卡金额，5支付宝密码支付
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 店家下单标志为1
        /// </summary>
        public string isKzShop
        {
            // Defaults to "0"; shop orders set this to "1".
            get { return _isKzShop; }
            set { _isKzShop = value; }
        }

        /// <summary>
        /// 订单类型，用于区分调用的系统
        /// </summary>
        public int orderType
        {
            // Defaults to 4.
            get { return _orderType; }
            set { _orderType = value; }
        }

        /// <summary>
        /// 零元开单标识0是针对该商品开启零元下单 1是针对该商品不开启零元下单
        /// </summary>
        public string zeroSet
        {
            get
            {
                // No setter. This always reads the "Method" config entry at call time, so the
                // _zeroSet field has no effect on the value.
                return GlobalResource.UserConfig["Method"].ToString();
            }
        }

        /// <summary>
        /// 商户编号
        /// </summary>
        public string merchantId
        {
            // No setter, so this always returns the "MerchantId" entry of UserConfig.
            get { if (string.IsNullOrEmpty(_merchantId))return GlobalResource.UserConfig["MerchantId"].ToString(); else return _merchantId; }
        }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 终端号
        /// </summary>
        public string KzterminalNo
        {
            // This is stored apart from terminalNo, and setting one leaves the other unchanged.
            get { return _KzterminalNo; }
            set { _KzterminalNo = value; }
        }

        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

        /// <summary>
        /// 32位key
        /// </summary>
        public string keyt
        {
            // No setter, so this always returns the "Key" entry of UserConfig, read on each get.
            get { if (string.IsNullOrEmpty(_keyt))return GlobalResource.UserConfig["Key"].ToString(); else return _keyt; }
        }


        /// <summary>
        /// 订单金额
        /// </summary>
        public double orderPrice
        {
            // Returned unrounded, unlike vipPrice and payFee.
            get { return _orderPrice; }
            set { _orderPrice = value; }
        }
        /// <summary>
        /// 订单折扣金额
        /// </summary>
        public double discountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }

        /// <summary>
        /// 店家下单请传0.00，实际金额， 也就是实际支付金额
        /// </summary>
        public double vipPrice
        {
            // Rounded to 2 places on read with halves to even, the same as kzPrice.
            get { return Math.Round(_vipPrice, 2); }
            set { _vipPrice = value; }
        }
        /// <summary>
        /// 实付金额
        /// </summary>
        public double payFee
        {
            // Rounded to 2 places on read, so summing values read from here can differ slightly
            // from summing the stored values.
            get { return Math.Round(_payFee, 2); }
            set { _payFee = value; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// 商品信息
        /// </summary>
        public List<Good> goodsList
        {
            get { return _goodsList; }
            set { _goodsList = value; }
        }
        /// <summary>
        /// 会员信息
        /// </summary>
        public PayLoginRetInfo memberInfo
        {
            // Starts as an empty PayLoginRetInfo; the setter accepts null.
            get { return _memberInfo; }
            set { _memberInfo = value; }
        }
    }
}
