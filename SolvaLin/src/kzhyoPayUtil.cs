/*
 * Defines plain data holders for a payment flow: an order key that carries per-channel settings,
 * refund parameters, stored-value card settlement and card lookup requests and replies,
 * returned-goods replies, and replies for the project-detail and market-register queries. Every
 * class keeps each value in a private field behind a public get/set property. Most fields start as
 * an empty string, "0", a zero number or a fresh instance, so a new object can be read without
 * null checks until a caller assigns null. Reply types are nested three deep: an outer object with
 * resultCode, logicCode and resultMsg holds basePlatformResponseData, whose baseMapResponse holds
 * the business fields. The only logic is in SettleCardRetDetailInfo, whose money getters turn
 * stored cent strings into two-decimal text.
 */
using SolvaLin.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace SolvaLin
{
    namespace Model
    {
        /// <summary>
        /// OrderKey
        /// </summary>
        public class OrderKey
        {
            // 微信支付配置
            WechatPayConfigInfo _wechatPayConfigInfo = new WechatPayConfigInfo();
            /// <summary>
            /// Starts as a new WechatPayConfigInfo, so the property itself is never null on a fresh
            /// OrderKey. The four strings inside it have no initializers, though, and read null
            /// until they are filled.
            /// </summary>
            public WechatPayConfigInfo wechatPayConfigInfo { get { return _wechatPayConfigInfo; } set { _wechatPayConfigInfo = value; } }

            // 支付宝支付渠道
            AlipayPayConfigInfo _alipayPayConfigInfo = new AlipayPayConfigInfo();
            /// <summary>
            /// Starts as a new AlipayPayConfigInfo instance rather than null. PayModel has its own
            /// property of this type with the same kind of default, and the two are not linked.
            /// </summary>
            public AlipayPayConfigInfo alipayPayConfigInfo { get { return _alipayPayConfigInfo; } set { _alipayPayConfigInfo = value; } }

            // 访问令牌
            string _accessToken = string.Empty;
            /// <summary>
            /// Empty string by default. It becomes null only if a caller assigns null.
            /// </summary>
            public string accessToken { get { return _accessToken; } set { _accessToken = value; } }


            // 银行号
            string _bankNo = "00";
            /// <summary>
            /// Defaults to the two-character text "00", the same default as PayModel.bankNo. It is
            /// stored as text, so leading zeros are kept.
            /// </summary>
            public string bankNo { get { return _bankNo; } set { _bankNo = value; } }

            // 银联配置信息
            UnionPayConfigInfo _unionPayConfigInfo = new UnionPayConfigInfo();
            /// <summary>
            /// Holds F_APP_ID, F_APP_KEY and F_TOKEN, which all read null on the instance created
            /// here.
            /// </summary>
            public UnionPayConfigInfo unionPayConfigInfo { get { return _unionPayConfigInfo; } set { _unionPayConfigInfo = value; } }


            // 银联收银台配置信息
            PosTongConfigInfo _posTongConfigInfo = new PosTongConfigInfo();
            /// <summary>
            /// A fresh PosTongConfigInfo has terminalCode and merchantCode set to empty strings.
            /// PayModel carries its own, separate PosTongConfigInfo.
            /// </summary>
            public PosTongConfigInfo posTongConfigInfo { get { return _posTongConfigInfo; } set { _posTongConfigInfo = value; } }

            // 储值卡营销业务开关
            string _onOff = "0";
            /// <summary>
            /// This switch is stored as text, not as a bool, with the default "0". Any check
            /// against it is a string comparison, so "0" and "false" are different values.
            /// </summary>
            public string onOff { get { return _onOff; } set { _onOff = value; } }

            // 券券的账号类型
            string _ticketUserType = "0";
            /// <summary>
            /// Text with the default "0", matching PayModel.ticketUserType.
            /// </summary>
            public string ticketUserType { get { return _ticketUserType; } set { _ticketUserType = value; } }

            // 券版本的建行手机支付返回综合支付
            string _interationPayAll = "1";
            /// <summary>
            /// Defaults to "1" here, while PayModel.interationPayAll defaults to "0". Carrying this
            /// value from an OrderKey into a PayModel therefore needs an explicit assignment;
            /// otherwise the PayModel keeps "0".
            /// </summary>
            public string interationPayAll { get { return _interationPayAll; } set { _interationPayAll = value; } }

            // 红包信息
            List<redPacketInfo> _redPacketInfo = new List<redPacketInfo>();
            /// <summary>
            /// Starts as an empty list. The setter replaces the whole list reference, so code that
            /// holds the old list no longer sees the object's contents.
            /// </summary>
            public List<redPacketInfo> redPacketInfo { get { return _redPacketInfo; } set { _redPacketInfo = value; } }

            // fpay综合支付单号
            string _evmetorPayId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string evmetorPayId { get { return _evmetorPayId; } set { _evmetorPayId = value; } }

            // fpay红包配置类型
            string _isPackagePayCanAccount = "";
            /// <summary>
            /// Initialized with "" rather than string.Empty. The two are the same value, so this
            /// field also reads empty and not null.
            /// </summary>
            public string isPackagePayCanAccount { get { return _isPackagePayCanAccount; } set { _isPackagePayCanAccount = value; } }

            // 红包总金额
            double _redPacketMoney = 0.00f;
            /// <summary>
            /// The 0.00f float literal widens to the double 0. This total is stored apart from the
            /// redPacketInfo list, and nothing in this class keeps the two consistent.
            /// </summary>
            public double redPacketMoney { get { return _redPacketMoney; } set { _redPacketMoney = value; } }
            /// <summary>
            /// kz支付流水号
            /// </summary>
            string _kzPaySeq = string.Empty;
            /// <summary>
            /// Empty string until set. PayModel and several reply types carry a kzPaySeq of their
            /// own.
            /// </summary>
            public string kzPaySeq { get { return _kzPaySeq; } set { _kzPaySeq = value; } }

            /// <summary>
            /// 支付key
            /// </summary>
            string _payKey = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string payKey { get { return _payKey; } set { _payKey = value; } }

            /// <summary>
            /// 订单号
            /// </summary>
            string _orderNum = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string orderNum { get { return _orderNum; } set { _orderNum = value; } }


            /// <summary>
            /// 券列表
            /// </summary>
            List<CouponInfo> _cardTicketList = new List<CouponInfo>();
            /// <summary>
            /// Starts as an empty CouponInfo list.
            /// </summary>
            public List<CouponInfo> cardTicketList { get { return _cardTicketList; } set { _cardTicketList = value; } }

            /// <summary>
            /// 支付方式列表
            /// </summary>
            List<PaymemberInfo> _ret = new List<PaymemberInfo>();
            /// <summary>
            /// Backed by the field _ret, whose name differs from the property name. The list starts
            /// empty.
            /// </summary>
            public List<PaymemberInfo> paymemberInfoList { get { return _ret; } set { _ret = value; } }


            List<PaymemberInfo> _paymemberInfoListNew = new List<PaymemberInfo>();
            /// <summary>
            /// A second list that is independent of paymemberInfoList. Adding to one leaves the
            /// other unchanged, and both start empty.
            /// </summary>
            public List<PaymemberInfo> paymemberInfoListNew { get { return _paymemberInfoListNew; } set { _paymemberInfoListNew = value; } }


            //share会员赠送红包账户类型
            string _accountRedPackageModelFlag;
            /// <summary>
            /// Unlike the other OrderKey fields, this one has no initializer, so it reads null
            /// until it is set.
            /// </summary>
            public string accountRedPackageModelFlag { get { return _accountRedPackageModelFlag; } set { _accountRedPackageModelFlag = value; } }


        }

        /// <summary>
        /// WechatPayConfigInfo
        /// </summary>
        public class WechatPayConfigInfo
        {
            // 商户平台上申请的公众号ID，
            string _fAppId;
            /// <summary>
            /// None of the WechatPayConfigInfo fields has an initializer, so all four read null on
            /// a new instance.
            /// </summary>
            public string fAppId { get { return _fAppId; } set { _fAppId = value; } }

            // 商户平台上申请的公众号ID，表示二级商户号
            string _fSubMchId;
            /// <summary>
            /// Null until set, like the other fields in this class.
            /// </summary>
            public string fSubMchId { get { return _fSubMchId; } set { _fSubMchId = value; } }

            // 商户平台上申请的分配的商户号
            string _fMchID;
            /// <summary>
            /// Null until set.
            /// </summary>
            public string fMchID { get { return _fMchID; } set { _fMchID = value; } }

            // 商户平台设置的支付密码
            string _fPayPassword;
            /// <summary>
            /// Null until set. It is held as plain text, like the other three fields.
            /// </summary>
            public string fPayPassword { get { return _fPayPassword; } set { _fPayPassword = value; } }

        }

        /// <summary>
        /// UnionPayConfigInfo
        /// </summary>
        public class UnionPayConfigInfo
        {
            string _F_APP_ID;
            /// <summary>
            /// The UnionPayConfigInfo fields have no initializers either, so all three read null
            /// until assigned.
            /// </summary>
            public string F_APP_ID { get { return _F_APP_ID; } set { _F_APP_ID = value; } }

            string _F_APP_KEY;
            /// <summary>
            /// Null until set.
            /// </summary>
            public string F_APP_KEY { get { return _F_APP_KEY; } set { _F_APP_KEY = value; } }

            string _F_TOKEN;
            /// <summary>
            /// Null until set.
            /// </summary>
            public string F_TOKEN { get { return _F_TOKEN; } set { _F_TOKEN = value; } }

        }

        /// <summary>
        /// MemberInfo
        /// </summary>
        public class MemberInfo
        {
            // 会员信息格
            string _memberId = string.Empty;

            /// <summary>
            /// Every string in MemberInfo starts as an empty string, so a new instance never
            /// returns null from these getters unless null is assigned.
            /// </summary>
            public string memberId { get { return _memberId; } set { _memberId = value; } }

            // 手机号
            string _mobileNo = string.Empty;

            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string mobileNo { get { return _mobileNo; } set { _mobileNo = value; } }

            // 姓名
            string _name = string.Empty;

            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string name { get { return _name; } set { _name = value; } }

            // 生日
            string _birthday = string.Empty;

            /// <summary>
            /// Kept as text with no date parsing, so its format is whatever the caller assigns. It
            /// starts empty.
            /// </summary>
            public string birthday { get { return _birthday; } set { _birthday = value; } }

            // 积分
            int _integral = 0;

            /// <summary>
            /// A plain int that starts at 0.
            /// </summary>
            public int integral { get { return _integral; } set { _integral = value; } }

            // 会员级别
            string _level = string.Empty;

            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string level { get { return _level; } set { _level = value; } }

            // 折扣方式
            string _discountflag = "0";

            /// <summary>
            /// Text that defaults to "0", not a number.
            /// </summary>
            public string discountflag { get { return _discountflag; } set { _discountflag = value; } }

            // 折扣金额
            double _discountMoney = 0.00f;

            /// <summary>
            /// The 0.00f literal widens to the double 0.
            /// </summary>
            public double discountMoney { get { return _discountMoney; } set { _discountMoney = value; } }

            // 原始金额
            double _fMoney = 0.00f;

            /// <summary>
            /// Also a double that starts at 0. Nothing in this class relates it to discountMoney.
            /// </summary>
            public double fMoney { get { return _fMoney; } set { _fMoney = value; } }

        }

        // 退货信息

        /// <summary>
        /// GoodsReturnRet
        /// </summary>
        public class GoodsReturnRet
        {
            // 返回数据项
            GoodsReturnRetData _basePlatformResponseData = new GoodsReturnRetData();
            /// <summary>
            /// Created on construction, and its baseMapResponse is created too. That means
            /// basePlatformResponseData.baseMapResponse can be walked on a fresh GoodsReturnRet
            /// without a null check.
            /// </summary>
            public GoodsReturnRetData basePlatformResponseData { get { return _basePlatformResponseData; } set { _basePlatformResponseData = value; } }

            string _resultCode = string.Empty;
            /// <summary>
            /// Empty string until set. It is kept separate from logicCode, and this class does not
            /// interpret either one.
            /// </summary>
            public string resultCode { get { return _resultCode; } set { _resultCode = value; } }

            string _logicCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string logicCode { get { return _logicCode; } set { _logicCode = value; } }

            string _resultMsg = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultMsg { get { return _resultMsg; } set { _resultMsg = value; } }

        }

        // 退货信息

        /// <summary>
        /// GoodsReturnRetData
        /// </summary>
        public class GoodsReturnRetData
        {
            // 返回数据项
            GoodsReturnRetInfo _baseMapResponse = new GoodsReturnRetInfo();
            /// <summary>
            /// Created on construction, so a new GoodsReturnRetData always exposes a
            /// GoodsReturnRetInfo.
            /// </summary>
            public GoodsReturnRetInfo baseMapResponse { get { return _baseMapResponse; } set { _baseMapResponse = value; } }

        }

        // 退货信息

        /// <summary>
        /// GoodsReturnRetInfo
        /// </summary>
        public class GoodsReturnRetInfo
        {
            // 只退本次积分详情数据
            List<PayPrintTicketBean> _payToTicketInfo = new List<PayPrintTicketBean>();
            /// <summary>
            /// Starts as an empty PayPrintTicketBean list.
            /// </summary>
            public List<PayPrintTicketBean> payToTicketInfo { get { return _payToTicketInfo; } set { _payToTicketInfo = value; } }

            // 商户名称
            string _shopName = string.Empty;
            public string shopName { get { return _shopName; } set { _shopName = value; } }

            // 上级支付流水号
            string _paySeq = string.Empty;
            /// <summary>
            /// Kept apart from kzPaySeq below. The two sequence numbers are independent strings.
            /// </summary>
            public string paySeq { get { return _paySeq; } set { _paySeq = value; } }

            // 本平台支付流水号
            string _kzPaySeq = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string kzPaySeq { get { return _kzPaySeq; } set { _kzPaySeq = value; } }

            // 操作人id
            string _fOperId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fOperId { get { return _fOperId; } set { _fOperId = value; } }

            string _operTime = string.Empty;
            /// <summary>
            /// Stored as text, with no date type or parsing.
            /// </summary>
            public string operTime { get { return _operTime; } set { _operTime = value; } }

            // 会员Id
            string _memberId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string memberId { get { return _memberId; } set { _memberId = value; } }

            // 我的手机
            string _myPhone = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string myPhone { get { return _myPhone; } set { _myPhone = value; } }

            string _operFlg = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string operFlg { get { return _operFlg; } set { _operFlg = value; } }

            // 退货金额
            string _repealFee = string.Empty;
            /// <summary>
            /// The refund amount is text, not a number. Any code that does arithmetic with it has
            /// to convert it, and the empty default is not a number.
            /// </summary>
            public string repealFee { get { return _repealFee; } set { _repealFee = value; } }

            // 只退本次积分详情数据
            List<GoodsReturnRetDetailInfo> _cardPayResultList = new List<GoodsReturnRetDetailInfo>();
            /// <summary>
            /// Starts as an empty list of GoodsReturnRetDetailInfo.
            /// </summary>
            public List<GoodsReturnRetDetailInfo> cardPayResultList { get { return _cardPayResultList; } set { _cardPayResultList = value; } }

            // kz退货金额
            string _repealKzFee = string.Empty;
            /// <summary>
            /// Also text, and independent of repealFee.
            /// </summary>
            public string repealKzFee { get { return _repealKzFee; } set { _repealKzFee = value; } }

            // 会员支付方式列表
            List<PaymemberInfo> _paymemberList = new List<PaymemberInfo>();
            /// <summary>
            /// Starts as an empty PaymemberInfo list.
            /// </summary>
            public List<PaymemberInfo> paymemberList { get { return _paymemberList; } set { _paymemberList = value; } }

            // 会员名称
            string _memberName = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string memberName { get { return _memberName; } set { _memberName = value; } }
        }

        /// <summary>
        /// GoodsReturnRetDetailInfo只退本次积分详情
        /// </summary>
        public class GoodsReturnRetDetailInfo
        {
            // 卡号
            string _cardCode = string.Empty;
            /// <summary>
            /// Every string in GoodsReturnRetDetailInfo starts empty.
            /// </summary>
            public string cardCode { get { return _cardCode; } set { _cardCode = value; } }

            // 卡类型名称
            string _payName = string.Empty;
            public string payName { get { return _payName; } set { _payName = value; } }

            // 卡种编码
            string _code = string.Empty;
            public string code { get { return _code; } set { _code = value; } }

            // 退本次积分数
            double _payMoney = 0.00f;
            /// <summary>
            /// Held as a double and returned exactly as stored. Unlike
            /// SettleCardRetDetailInfo.payMoney, there is no conversion from cents.
            /// </summary>
            public double payMoney { get { return _payMoney; } set { _payMoney = value; } }

            // 剩余积分
            double _remainMoney = 0.00f;
            /// <summary>
            /// A double that starts at 0 and is returned unchanged.
            /// </summary>
            public double remainMoney { get { return _remainMoney; } set { _remainMoney = value; } }

            // 卡类型
            string _payType = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string payType { get { return _payType; } set { _payType = value; } }
        }
        // 退款参数

        /// <summary>
        /// PayModel
        /// </summary>
        public class PayModel
        {
            List<DisCountInfo> _payList = new List<DisCountInfo>();
            /// <summary>
            /// Starts as an empty DisCountInfo list.
            /// </summary>
            public List<DisCountInfo> payList { get { return _payList; } set { _payList = value; } }

            // 操作人token
            string _operId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string operId { get { return _operId; } set { _operId = value; } }

            // 商户id
            string _shopId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string shopId { get { return _shopId; } set { _shopId = value; } }

            // 终端号
            string _terminalNo = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string terminalNo { get { return _terminalNo; } set { _terminalNo = value; } }

            // 微信支付配置
            WechatPayConfigInfo _wechatPayConfigInfo = new WechatPayConfigInfo();
            /// <summary>
            /// Starts as a fresh WechatPayConfigInfo whose inner fields are null, the same as in
            /// OrderKey.
            /// </summary>
            public WechatPayConfigInfo wechatPayConfigInfo { get { return _wechatPayConfigInfo; } set { _wechatPayConfigInfo = value; } }

            // 支付宝支付渠道
            AlipayPayConfigInfo _alipayPayConfigInfo = new AlipayPayConfigInfo();
            /// <summary>
            /// Starts as a new AlipayPayConfigInfo instance.
            /// </summary>
            public AlipayPayConfigInfo alipayPayConfigInfo { get { return _alipayPayConfigInfo; } set { _alipayPayConfigInfo = value; } }
            // 银行号
            string _bankNo = "00";
            /// <summary>
            /// Defaults to "00", the same as OrderKey.bankNo.
            /// </summary>
            public string bankNo { get { return _bankNo; } set { _bankNo = value; } }

            // 密钥
            string _keyt = string.Empty;
            /// <summary>
            /// Empty string until set. The same name also appears on SettleCard.
            /// </summary>
            public string keyt { get { return _keyt; } set { _keyt = value; } }

            // 退款类型
            string _type = string.Empty;
            /// <summary>
            /// Text with an empty default, so no refund type is chosen until a caller sets one.
            /// </summary>
            public string type { get { return _type; } set { _type = value; } }

            string _accessToken = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string accessToken { get { return _accessToken; } set { _accessToken = value; } }

            // 支付下单时间
            string _orderTime = string.Empty;
            /// <summary>
            /// Stored as text, with no date parsing.
            /// </summary>
            public string orderTime { get { return _orderTime; } set { _orderTime = value; } }

            // 外部支付流水
            string _payExtSeq = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string payExtSeq { get { return _payExtSeq; } set { _payExtSeq = value; } }

            string _isFafa = "0";
            /// <summary>
            /// A text flag that defaults to "0".
            /// </summary>
            public string isFafa { get { return _isFafa; } set { _isFafa = value; } }

            // 银联流水配置信息
            PosTongConfigInfo _posTongConfigInfo = new PosTongConfigInfo();
            /// <summary>
            /// A separate PosTongConfigInfo whose two strings start empty.
            /// </summary>
            public PosTongConfigInfo posTongConfigInfo { get { return _posTongConfigInfo; } set { _posTongConfigInfo = value; } }

            // kz流水号
            string _kzPaySeq = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string kzPaySeq { get { return _kzPaySeq; } set { _kzPaySeq = value; } }

            // 券的账号类型
            string _ticketUserType = "0";
            /// <summary>
            /// Defaults to "0", the same as OrderKey.ticketUserType.
            /// </summary>
            public string ticketUserType { get { return _ticketUserType; } set { _ticketUserType = value; } }

            // 储值卡营销业务开关
            string _onOff = "0";
            /// <summary>
            /// Defaults to "0", the same as OrderKey.onOff.
            /// </summary>
            public string onOff { get { return _onOff; } set { _onOff = value; } }

            // 券版本的建行手机支付返回综合支付
            string _interationPayAll = "0";
            /// <summary>
            /// Defaults to "0" here, while OrderKey defaults to "1".
            /// </summary>
            public string interationPayAll { get { return _interationPayAll; } set { _interationPayAll = value; } }

            // fpay综合支付单号
            string _evmetorPayId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string evmetorPayId { get { return _evmetorPayId; } set { _evmetorPayId = value; } }

            //获取密钥
            string _payKey = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string payKey { get { return _payKey; } set { _payKey = value; } }


            decimal _paidMoney = new decimal(0);
            /// <summary>
            /// These money fields are decimals rather than doubles, so sums of amounts such as 0.10
            /// + 0.20 come out exact. new decimal(0) equals 0m.
            /// </summary>
            public decimal paidMoney { get { return _paidMoney; } set { _paidMoney = value; } }

            decimal _unpaidMoney = new decimal(0);
            /// <summary>
            /// Starts at zero. Nothing in this class keeps paidMoney, unpaidMoney and disCountMoney
            /// consistent with each other.
            /// </summary>
            public decimal unpaidMoney { get { return _unpaidMoney; } set { _unpaidMoney = value; } }

            decimal _disCountMoney = new decimal(0);
            /// <summary>
            /// Starts at zero.
            /// </summary>
            public decimal disCountMoney { get { return _disCountMoney; } set { _disCountMoney = value; } }

            string _time = string.Empty;
            /// <summary>
            /// Stored as text, with no parsing.
            /// </summary>
            public string time { get { return _time; } set { _time = value; } }

            decimal _kzCanReturnMoney = new decimal(0);
            /// <summary>
            /// Starts at zero. It is independent of wxCanReturnMoney and alipayCanReturnMoney.
            /// </summary>
            public decimal kzCanReturnMoney { get { return _kzCanReturnMoney; } set { _kzCanReturnMoney = value; } }

            // 微信会员支付剩余退款限额
            decimal _wxCanReturnMoney = new decimal(0);
            /// <summary>
            /// A decimal that starts at zero. This class does not check it against any other
            /// amount.
            /// </summary>
            public decimal wxCanReturnMoney { get { return _wxCanReturnMoney; } set { _wxCanReturnMoney = value; } }

            // 支付宝会员支付剩余退款限额
            decimal _alipayCanReturnMoney = new decimal(0);
            /// <summary>
            /// A decimal that starts at zero.
            /// </summary>
            public decimal alipayCanReturnMoney { get { return _alipayCanReturnMoney; } set { _alipayCanReturnMoney = value; } }

            // 卡会员编号
            string _memberId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string memberId { get { return _memberId; } set { _memberId = value; } }

            // 离线标识
            bool _offLine = false;
            /// <summary>
            /// Starts as false.
            /// </summary>
            public bool offLine { get { return _offLine; } set { _offLine = value; } }
        }


        /// <summary>
        /// PosTongConfigInfo
        /// </summary>
        public class PosTongConfigInfo
        {
            // 终端号
            string _terminalCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string terminalCode { get { return _terminalCode; } set { _terminalCode = value; } }

            // 商户编码
            string _merchantCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string merchantCode { get { return _merchantCode; } set { _merchantCode = value; } }

        }

        // 会员储值卡消费结算返回
        public class SettleCardRet
        {
            // 标准接口返回编码
            SettleCardRetData _basePlatformResponseData = new SettleCardRetData();
            /// <summary>
            /// Created on construction, along with its baseMapResponse, so the settlement data path
            /// exists on a new object.
            /// </summary>
            public SettleCardRetData basePlatformResponseData { get { return _basePlatformResponseData; } set { _basePlatformResponseData = value; } }

            // 业务反馈码
            string _resultCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultCode { get { return _resultCode; } set { _resultCode = value; } }

            // 某种结果code
            string _logicCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string logicCode { get { return _logicCode; } set { _logicCode = value; } }

            // 返回的反馈信息
            string _resultMsg = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultMsg { get { return _resultMsg; } set { _resultMsg = value; } }

        }

        /// <summary>
        /// SettleCardRetData
        /// </summary>
        public class SettleCardRetData
        {
            // 业务数据项
            SettleCardRetInfo _baseMapResponse = new SettleCardRetInfo();

            /// <summary>
            /// Created on construction, so a new SettleCardRetData always holds a
            /// SettleCardRetInfo.
            /// </summary>
            public SettleCardRetInfo baseMapResponse { get { return _baseMapResponse; } set { _baseMapResponse = value; } }

        }

        // 会员储值卡结算返回数据

        /// <summary>
        /// SettleCardRetInfo
        /// </summary>
        public class SettleCardRetInfo
        {
            // 会员储值卡余额结算返回数据列表
            List<SettleCardRetDetailInfo> _usePayResultList = new List<SettleCardRetDetailInfo>();
            /// <summary>
            /// Starts as an empty list. Each item reports its amounts in yuan through the
            /// converting getters in SettleCardRetDetailInfo.
            /// </summary>
            public List<SettleCardRetDetailInfo> usePayResultList { get { return _usePayResultList; } set { _usePayResultList = value; } }

            // kz平台流水号
            string _kzPaySeq = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string kzPaySeq { get { return _kzPaySeq; } set { _kzPaySeq = value; } }

            // 操作人ID
            string _fOperId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fOperId { get { return _fOperId; } set { _fOperId = value; } }

            string _memberId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string memberId { get { return _memberId; } set { _memberId = value; } }

            string _myPhone = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string myPhone { get { return _myPhone; } set { _myPhone = value; } }

            // 当次积分
            string _thisTimeIntegral = string.Empty;
            /// <summary>
            /// The points values are text, not numbers, so any code doing arithmetic with them has
            /// to convert them first.
            /// </summary>
            public string thisTimeIntegral { get { return _thisTimeIntegral; } set { _thisTimeIntegral = value; } }

            // 总积分
            string _totalIntegral = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string totalIntegral { get { return _totalIntegral; } set { _totalIntegral = value; } }

            // 支付时间
            string _operTime = string.Empty;
            /// <summary>
            /// Stored as text.
            /// </summary>
            public string operTime { get { return _operTime; } set { _operTime = value; } }

            // 订单号
            string _fOrderNum = "";
            /// <summary>
            /// Initialized with "", which reads the same as string.Empty.
            /// </summary>
            public string fOrderNum { get { return _fOrderNum; } set { _fOrderNum = value; } }


        }

        /// <summary>
        /// SettleCardRetDetailInfo
        /// </summary>
        public class SettleCardRetDetailInfo
        {
            // 卡类型
            string _code = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string code { get { return _code; } set { _code = value; } }

            // 支付金额
            string _payMoney = string.Empty;
            /// <summary>
            /// The setter stores whole cents as text, and the getter returns yuan. For "12345",
            /// Convert.ToInt64 gives 12345, dividing by 100.00 gives 123.45, and the result is
            /// "123.45". An empty string returns "0.00" at once. Null is not equal to empty, so it
            /// goes through Convert.ToInt64, which returns 0, and comes out as "0.00". Text with a
            /// decimal point or other non-digits makes Convert.ToInt64 throw. ToString follows the
            /// current culture, so the separator may be a comma. Values read from this getter must
            /// not be fed back into the setter.
            /// </summary>
            public string payMoney { get { if (_payMoney != string.Empty) { return (Convert.ToInt64(_payMoney) / 100.00).ToString("0.00"); } else { return "0.00"; } } set { _payMoney = value; } }

            // 剩余金额
            string _totalMoney = string.Empty;
            /// <summary>
            /// Works the same way as payMoney. For example, "500" becomes 5.00 and then "5.00",
            /// while empty or null gives "0.00".
            /// </summary>
            public string totalMoney { get { if (_totalMoney != string.Empty) { return (Convert.ToInt64(_totalMoney) / 100.00).ToString("0.00"); } else { return "0.00"; } } set { _totalMoney = value; } }

            // type
            string _type = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string type { get { return _type; } set { _type = value; } }

        }

        // 会员储值卡结算参数

        /// <summary>
        /// SettleCard
        /// </summary>
        public class SettleCard
        {
            // 商户ID
            string _merchantId = string.Empty;
            /// <summary>
            /// Every SettleCard value is a string. Most start empty, and amounts such as money are
            /// not checked here.
            /// </summary>
            public string merchantId { get { return _merchantId; } set { _merchantId = value; } }

            // 商店ID
            string _shopId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string shopId { get { return _shopId; } set { _shopId = value; } }

            // 密钥
            string _keyt = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string keyt { get { return _keyt; } set { _keyt = value; } }

            // 卡会员编号
            string _code = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string code { get { return _code; } set { _code = value; } }

            // 本次消费金额
            string _money = string.Empty;
            /// <summary>
            /// The amount is kept as text and is not converted or range-checked in this class.
            /// </summary>
            public string money { get { return _money; } set { _money = value; } }

            // 操作人id
            string _operId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string operId { get { return _operId; } set { _operId = value; } }

            // 券来源
            string _fTicketUseResource = "2";
            /// <summary>
            /// This is the only SettleCard field with a non-empty default, the text "2".
            /// </summary>
            public string fTicketUseResource { get { return _fTicketUseResource; } set { _fTicketUseResource = value; } }

            string _fType = "";
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fType { get { return _fType; } set { _fType = value; } }

            string _shopName = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string shopName { get { return _shopName; } set { _shopName = value; } }

            string _fCusCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fCusCode { get { return _fCusCode; } set { _fCusCode = value; } }

            // 手机后四位
            string _fCusPhoneLast = string.Empty;
            /// <summary>
            /// Empty string until set. This class does not enforce any length.
            /// </summary>
            public string fCusPhoneLast { get { return _fCusPhoneLast; } set { _fCusPhoneLast = value; } }

            // 会员Id
            string _fMainId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fMainId { get { return _fMainId; } set { _fMainId = value; } }

            // 券码
            string _fCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fCode { get { return _fCode; } set { _fCode = value; } }

            // 券名
            string _fName = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fName { get { return _fName; } set { _fName = value; } }

            // 会员姓名
            string _fCusName = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fCusName { get { return _fCusName; } set { _fCusName = value; } }

            string _operName = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string operName { get { return _operName; } set { _operName = value; } }

        }
        // 会员储值卡查询返回

        /// <summary>
        /// ReadStoreCardRet
        /// </summary>
        public class ReadStoreCardRet
        {
            // 返回数据
            ReadStoreCardRetData _basePlatformResponseData = new ReadStoreCardRetData();
            /// <summary>
            /// Created on construction together with its baseMapResponse, so the card data can be
            /// reached on a new object.
            /// </summary>
            public ReadStoreCardRetData basePlatformResponseData { get { return _basePlatformResponseData; } set { _basePlatformResponseData = value; } }

            // 执行结果返回编码
            string _resultCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultCode { get { return _resultCode; } set { _resultCode = value; } }

            // 响应code
            string _logicCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string logicCode { get { return _logicCode; } set { _logicCode = value; } }

            // 信息
            string _resultMsg = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultMsg { get { return _resultMsg; } set { _resultMsg = value; } }

        }

        // 会员储值卡查询返回

        /// <summary>
        /// ReadStoreCardRetData
        /// </summary>
        public class ReadStoreCardRetData
        {

            // 返回数据项
            ReadStoreCardRetInfo _baseMapResponse = new ReadStoreCardRetInfo();
            /// <summary>
            /// Created on construction, so a new ReadStoreCardRetData always exposes a
            /// ReadStoreCardRetInfo.
            /// </summary>
            public ReadStoreCardRetInfo baseMapResponse { get { return _baseMapResponse; } set { _baseMapResponse = value; } }

        }
        // 会员储值卡查询返回数据

        /// <summary>
        /// ReadStoreCardRetInfo
        /// </summary>
        public class ReadStoreCardRetInfo
        {
            // 卡主编号
            string _cardId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string cardId { get { return _cardId; } set { _cardId = value; } }

            // 卡编号
            string _cardCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string cardCode { get { return _cardCode; } set { _cardCode = value; } }

            // 卡暗码
            string _darkCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string darkCode { get { return _darkCode; } set { _darkCode = value; } }

            string _fCardFaceValue = string.Empty;
            /// <summary>
            /// The face value is text, not a number.
            /// </summary>
            public string fCardFaceValue { get { return _fCardFaceValue; } set { _fCardFaceValue = value; } }
        }

        // 会员优惠券使用渠道查询
        #region 会员优惠券使用渠道查询

        /// <summary>
        /// QueryProjectDetailRet
        /// </summary>
        public class QueryProjectDetailRet
        {
            QueryProjectDetailRetData _basePlatformResponseData = new QueryProjectDetailRetData();
            /// <summary>
            /// Created on construction, and its inner list starts empty.
            /// </summary>
            public QueryProjectDetailRetData basePlatformResponseData { get { return _basePlatformResponseData; } set { _basePlatformResponseData = value; } }

            string _resultCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultCode { get { return _resultCode; } set { _resultCode = value; } }

            string _logicCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string logicCode { get { return _logicCode; } set { _logicCode = value; } }

            string _resultMsg = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultMsg { get { return _resultMsg; } set { _resultMsg = value; } }

        }

        /// <summary>
        /// QueryProjectDetailRetData
        /// </summary>
        public class QueryProjectDetailRetData
        {
            List<QueryProjectDetailRetInfo> _baseMapResponse = new List<QueryProjectDetailRetInfo>();
            /// <summary>
            /// Unlike the other reply types, baseMapResponse here is a list, so one reply can hold
            /// several QueryProjectDetailRetInfo items. It starts empty, so a reply with no items
            /// is an empty list rather than null.
            /// </summary>
            public List<QueryProjectDetailRetInfo> baseMapResponse { get { return _baseMapResponse; } set { _baseMapResponse = value; } }

        }

        /// <summary>
        /// QueryProjectDetailRetInfo
        /// </summary>
        public class QueryProjectDetailRetInfo
        {
            // 卡编号
            string _cardCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string cardCode { get { return _cardCode; } set { _cardCode = value; } }

            // id
            string _fProjectId = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fProjectId { get { return _fProjectId; } set { _fProjectId = value; } }

            // 卡编号
            string _fNum = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fNum { get { return _fNum; } set { _fNum = value; } }

            // 券码
            string _fName = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fName { get { return _fName; } set { _fName = value; } }

            // 券名
            string _fProjectName = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fProjectName { get { return _fProjectName; } set { _fProjectName = value; } }

            // 可用开始时间
            string _fEffectStartTime = string.Empty;
            /// <summary>
            /// The start and end times are plain strings, with no date type and no check that the
            /// start comes before the end.
            /// </summary>
            public string fEffectStartTime { get { return _fEffectStartTime; } set { _fEffectStartTime = value; } }

            // 可用时间
            string _fEffectEndTime = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string fEffectEndTime { get { return _fEffectEndTime; } set { _fEffectEndTime = value; } }

        }

        #endregion 会员优惠券使用渠道查询

        // 会员证书查询

        /// <summary>
        /// QueryMarketRegisterRet
        /// </summary>
        public class QueryMarketRegisterRet
        {
            QueryMarketRegisterRetData _basePlatformResponseData = new QueryMarketRegisterRetData();
            /// <summary>
            /// Created on construction, and its baseMapResponse is created too.
            /// </summary>
            public QueryMarketRegisterRetData basePlatformResponseData { get { return _basePlatformResponseData; } set { _basePlatformResponseData = value; } }

            string _resultCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultCode { get { return _resultCode; } set { _resultCode = value; } }

            string _logicCode = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string logicCode { get { return _logicCode; } set { _logicCode = value; } }

            string _resultMsg = string.Empty;
            /// <summary>
            /// Empty string until set.
            /// </summary>
            public string resultMsg { get { return _resultMsg; } set { _resultMsg = value; } }

        }

        // 会员证书查询

        /// <summary>
        /// QueryMarketRegisterRetData
        /// </summary>
        public class QueryMarketRegisterRetData
        {
            QueryMarketRegisterResul _baseMapResponse = new QueryMarketRegisterResul();
            /// <summary>
            /// Starts as a new QueryMarketRegisterResul instance rather than null.
            /// </summary>
            public QueryMarketRegisterResul baseMapResponse { get { return _baseMapResponse; } set { _baseMapResponse = value; } }
        }
    }
}
