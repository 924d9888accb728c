/*
 * Defines plain data classes that only store values through get and set, in two kinds: three
 * response shapes and several request shapes. Each response nests the same way: a top object holds
 * resultCode, logicCode and resultMsg strings plus a basePlatformResponseData object, and that
 * object's baseMapResponse holds the payload, which is a list of rows, a single confirmation
 * record or a single card record. Every backing field starts as an empty string, "0", zero, a new
 * list or a new child object, so a freshly built instance can be read down its whole chain without
 * null checks. The setters store whatever they are given, null included, and they keep lists and
 * child objects by reference.
 */
using System.Collections.Generic;
namespace SolvaLin.Model
{
    /// <summary>
    /// Top of the coupon response chain. On a new instance, reading
    /// basePlatformResponseData.baseMapResponse.rows yields an empty list rather than null, because
    /// each level creates its own child.
    /// </summary>
    public class CouponRet
    {
        /// <summary>
        /// Created eagerly so the chain stays non-null unless a caller assigns null through the
        /// setter.
        /// </summary>
        private CouponRetData _basePlatformResponseData = new CouponRetData();
        public CouponRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        /// <summary>
        /// The three status strings default to empty, so an unset status equals string.Empty rather
        /// than null. The same three members and defaults repeat on MultipleCardConfirmRet and
        /// MemberBusinessCardInfoRet.
        /// </summary>
        private string _resultCode = string.Empty;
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
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    /// <summary>
    /// Wraps the list so the payload sits under a member named rows. A new instance holds an empty
    /// list with Count 0.
    /// </summary>
    public class CouponRetDataRows
    {
        private List<CouponInfo> _rows = new List<CouponInfo>();
        public List<CouponInfo> rows
        {
            get { return _rows; }
            // The setter keeps the caller's list itself, so a later Add or Remove through either
            // reference is seen through both.
            set { _rows = value; }
        }
    }

    /// <summary>
    /// Middle level of the coupon chain. It holds only baseMapResponse and carries no status of its
    /// own.
    /// </summary>
    public class CouponRetData
    {
        private CouponRetDataRows _baseMapResponse = new CouponRetDataRows();
        public CouponRetDataRows baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary>
    /// 超级卡子消费明细
    /// </summary>
    public class SuperDetailInfo
    {
        /// <summary>
        /// 卡适用范围
        /// </summary>
        private string _fId = string.Empty;
        /// <summary>
        /// All text fields in this class start empty except fMoney and payMoney, which start as
        /// "0". Code reading an untouched instance therefore gets "" for the identifiers and codes.
        /// </summary>
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }

        /// <summary>
        /// 卡种或计次id
        /// </summary>
        private string _fSuperCardId = string.Empty;
        public string fSuperCardId
        {
            get { return _fSuperCardId; }
            set { _fSuperCardId = value; }
        }

        /// <summary>
        /// 卡消费数量
        /// </summary>
        private string _fGoodsNum = string.Empty;
        /// <summary>
        /// The count is held as text and defaults to an empty string, not "0" as fMoney and
        /// payMoney do. Converting an unset value to a number must therefore allow for empty input.
        /// </summary>
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }

        /// <summary>
        /// 卡总金额
        /// </summary>
        private string _fMoney = "0";
        /// <summary>
        /// The total is kept as text with a default of "0", so parsing an untouched instance yields
        /// zero instead of failing on an empty string.
        /// </summary>
        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }

        /// <summary>
        /// 卡总金额
        /// </summary>
        private double _fMoneyShow = 0;
        /// <summary>
        /// Has the same documented meaning as fMoney but is stored as a double in a separate field.
        /// Setting either one leaves the other unchanged, so code that reads both must fill both.
        /// </summary>
        public double fMoneyShow
        {
            get { return _fMoneyShow; }
            set { _fMoneyShow = value; }
        }

        /// <summary>
        /// 卡适用名称
        /// </summary>
        private string _fUseName = string.Empty;
        public string fUseName
        {
            get { return _fUseName; }
            set { _fUseName = value; }
        }

        /// <summary>
        /// 卡适用范围类型
        /// </summary>
        private string _fUseType = string.Empty;
        public string fUseType
        {
            get { return _fUseType; }
            set { _fUseType = value; }
        }

        /// <summary>
        /// 卡簿号
        /// </summary>
        private string _fCardCode = string.Empty;
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }

        /// <summary>
        /// 暗码
        /// </summary>
        private string _fDarkCode = string.Empty;
        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        private string _fName = string.Empty;
        public string fName
        {
            get { return _fName; }
            set { _fName = value; }
        }

        /// <summary>
        /// 消费金额
        /// </summary>
        private string _payMoney = "0";
        /// <summary>
        /// The spent amount is also text defaulting to "0". Nothing in this class relates it to
        /// fMoney or fMoneyShow.
        /// </summary>
        public string payMoney
        {
            get { return _payMoney; }
            set { _payMoney = value; }
        }

        /// <summary>
        /// 卡产品id
        /// </summary>
        private string _fCardproductId = string.Empty;
        public string fCardproductId
        {
            get { return _fCardproductId; }
            set { _fCardproductId = value; }
        }
    }


    /// <summary>
    /// 请求参数
    /// </summary>
    public class SalesCashCheck
    {
        /// <summary>
        /// 商户编码
        /// </summary>
        private string _merchantId = string.Empty;
        /// <summary>
        /// The six request values are set one by one by the caller. Nothing here requires any of
        /// them or checks their format, so an unset identifier stays an empty string.
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        /// <summary>
        /// 终端编码
        /// </summary>
        private string _terminalNo = string.Empty;
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

        /// <summary>
        /// 交易时间
        /// </summary>
        private string _time = string.Empty;
        /// <summary>
        /// The transaction time is free text with no parsing or default value. Its format is
        /// whatever the caller writes.
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// 门店号
        /// </summary>
        private string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 操作员ID
        /// </summary>
        private string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        /// <summary>
        /// 操作员
        /// </summary>
        private string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
    }

    /// <summary>
    /// Second response envelope, with the same status trio and nesting as CouponRet. Its payload is
    /// one MultipleCardConfirmRetInfo record rather than a list.
    /// </summary>
    public class MultipleCardConfirmRet
    {
        private MultipleCardConfirmRetData _basePlatformResponseData = new MultipleCardConfirmRetData();
        public MultipleCardConfirmRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        private string _resultCode = string.Empty;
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
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    public class MultipleCardConfirmRetData
    {
        /// <summary>
        /// Created eagerly, so basePlatformResponseData.baseMapResponse.uuId reads as "" on a fresh
        /// envelope instead of throwing.
        /// </summary>
        private MultipleCardConfirmRetInfo _baseMapResponse = new MultipleCardConfirmRetInfo();
        public MultipleCardConfirmRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    /// <summary>
    /// A single record of three strings, each empty until set. Its time is text, like
    /// SalesCashCheck.time, and is not parsed here.
    /// </summary>
    public class MultipleCardConfirmRetInfo
    {
        private string _uuId = string.Empty;
        public string uuId
        {
            get { return _uuId; }
            set { _uuId = value; }
        }

        private string _time = string.Empty;
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        private string _memberId = string.Empty;
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
    }


    /// <summary>
    /// Request holder combining merchant, store, operator and card product details. Its backing
    /// fields are declared together at the top, and two of them are public.
    /// </summary>
    public class MultipleCard
    {

        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _keyt = string.Empty;
        private string _darkCode = string.Empty;
        private string _fProductName = string.Empty;
        /// <summary>
        /// The price is a long defaulting to 0, while other amounts in this namespace are strings
        /// or a double. Moving values between them needs an explicit conversion.
        /// </summary>
        private long _fProductPrice = 0;
        private string _cardProjectId = string.Empty;
        private string _fType = string.Empty;

        /// <summary>
        /// These two backing fields are public, so code can write _IsECard or _fIsECard directly
        /// and the IsECard and fIsECard properties read the same value back. A serializer that
        /// includes public fields would see each value under two names.
        /// </summary>
        public string _IsECard = string.Empty;
        public string _fIsECard = string.Empty;


        /// <summary>
        /// 是否电子卡
        /// </summary>
        public string fIsECard
        {
            get { return _fIsECard; }
            set { _fIsECard = value; }
        }

        /// <summary>
        /// 是否电子卡 1是 0不是
        /// </summary>
        public string IsECard
        {
            // The documented values are "1" for yes and "0" for no. The default is an empty
            // string, so an unset instance matches neither.
            get { return _IsECard; }
            set { _IsECard = value; }
        }




        /// <summary>
        /// 产品类型
        /// </summary>
        public string fType
        {
            get { return _fType; }
            set { _fType = value; }
        }


        /// <summary>
        /// 工程ID
        /// </summary>
        public string cardProjectId
        {
            get { return _cardProjectId; }
            set { _cardProjectId = value; }
        }

        /// <summary>
        /// 卡名称
        /// </summary>
        public string fProductName
        {
            get { return _fProductName; }
            set { _fProductName = value; }
        }

        /// <summary>
        /// 卡金额
        /// </summary>
        public long fProductPrice
        {
            // Reads and writes the long field directly, with no range check; negative values are
            // stored as given.
            get { return _fProductPrice; }
            set { _fProductPrice = value; }
        }

        /// <summary>
        /// 操作员
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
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
        /// 卡暗码
        /// </summary>
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }

        /// <summary>
        /// 商户号
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        /// <summary>
        /// 门店号
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 秘钥
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
    }

    /// <summary>
    /// Third envelope, with the same status trio. Its payload path is
    /// basePlatformResponseData.baseMapResponse.cardInfoBean, which on a new instance reaches an
    /// empty cardInfo.
    /// </summary>
    public class MemberBusinessCardInfoRet
    {
        private MemberBusinessCardInfoRetDataq _basePlatformResponseData = new MemberBusinessCardInfoRetDataq();

        /// <summary>
        /// 返回的数据对象
        /// </summary>
        public MemberBusinessCardInfoRetDataq basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        private string _resultCode = string.Empty;
        /// <summary>
        /// 返回码
        /// </summary>
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;
        /// <summary>
        /// 响应状态编号
        /// </summary>
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        /// <summary>
        /// 返回码说明
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }
    /// <summary>
    /// Middle level of the card-record chain. It holds only baseMapResponse and creates it eagerly.
    /// </summary>
    public class MemberBusinessCardInfoRetDataq
    {
        private MemberBusinessCardInfoRetInfo _baseMapResponse = new MemberBusinessCardInfoRetInfo();
        /// <summary>
        /// 会员支付卡信息
        /// </summary>
        public MemberBusinessCardInfoRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    /// <summary>
    /// Card record whose fields are all strings defaulting to empty, including fMoney, fCost and
    /// fcardFaceValue. Here fMoney starts empty, unlike SuperDetailInfo.fMoney, which starts as
    /// "0".
    /// </summary>
    public class cardInfo
    {
        private string _fId = string.Empty;
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }

        private string _fCardCode = string.Empty;
        /// <summary>
        /// 卡簿号
        /// </summary>
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }

        private string _fDarkCode = string.Empty;
        /// <summary>
        /// 暗码
        /// </summary>
        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }

        private string _fMoney = string.Empty;
        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }

        private string _fCost = string.Empty;
        public string fCost
        {
            get { return _fCost; }
            set { _fCost = value; }
        }

        private string _fcardFaceValue = string.Empty;
        public string fcardFaceValue
        {
            get { return _fcardFaceValue; }
            set { _fcardFaceValue = value; }
        }

        private string _fSendCardBatchId = string.Empty;
        public string fSendCardBatchId
        {
            get { return _fSendCardBatchId; }
            set { _fSendCardBatchId = value; }
        }

        private string _fMakeBatchId = string.Empty;
        public string fMakeBatchId
        {
            get { return _fMakeBatchId; }
            set { _fMakeBatchId = value; }
        }

        /// <summary>
        /// The time is kept as text, so no date parsing happens when the record is filled.
        /// </summary>
        private string _fMakeTime = string.Empty;
        public string fMakeTime
        {
            get { return _fMakeTime; }
            set { _fMakeTime = value; }
        }

        private string _fState = string.Empty;
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }

        private string _fcardType = string.Empty;
        public string fcardType
        {
            get { return _fcardType; }
            set { _fcardType = value; }
        }
    }
    /// <summary>
    /// Holds exactly one cardInfo, created eagerly, so this response carries a single card rather
    /// than a list.
    /// </summary>
    public class MemberBusinessCardInfoRetInfo
    {
        private cardInfo _cardInfoBean = new cardInfo();
        public cardInfo cardInfoBean
        {
            get { return _cardInfoBean; }
            set { _cardInfoBean = value; }
        }
    }


    /// <summary>
    /// Request holder for a confirmation that carries member, operator, payment and item data
    /// together. Both lists start empty and non-null, so items can be added right away without
    /// creating the list first.
    /// </summary>
    public class GiftCardComfirm
    {
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _keyt = string.Empty;
        private string _memberName = string.Empty;
        /// <summary>
        /// The amount is a string. Nothing here checks it against the items in giftDetail or the
        /// entries in payInfo; any agreement between them is up to the caller.
        /// </summary>
        private string _money = string.Empty;
        private List<GiftCardComfirmInfo> _giftDetail = new List<GiftCardComfirmInfo>();
        private List<GiftCardPayInfo> _payInfo = new List<GiftCardPayInfo>();
        private string _memberPhone = string.Empty;
        private string _memberId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;

        /// <summary>
        /// 操作员
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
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
        /// 会员名称
        /// </summary>
        public string memberName
        {
            get { return _memberName; }
            set { _memberName = value; }
        }

        /// <summary>
        /// 支付金额
        /// </summary>
        public string money
        {
            get { return _money; }
            set { _money = value; }
        }

        /// <summary>
        /// 赠卡详细
        /// </summary>
        public List<GiftCardComfirmInfo> giftDetail
        {
            // Assigning giftDetail replaces the stored list with the caller's own reference rather
            // than copying items into the existing one, so later changes to that list show here
            // too.
            get { return _giftDetail; }
            set { _giftDetail = value; }
        }

        /// <summary>
        /// 支付信息
        /// </summary>
        public List<GiftCardPayInfo> payInfo
        {
            // Works the same way as giftDetail: the setter stores the given list by reference, and
            // a null assignment leaves payInfo null.
            get { return _payInfo; }
            set { _payInfo = value; }
        }

        /// <summary>
        /// 会员手机号
        /// </summary>
        public string memberPhone
        {
            get { return _memberPhone; }
            set { _memberPhone = value; }
        }

        /// <summary>
        /// 会员ID
        /// </summary>
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        /// <summary>
        /// 商户号
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        /// <summary>
        /// 门店号
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 秘钥
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
    }

    /// <summary>
    /// One entry in GiftCardComfirm.giftDetail. All eight fields are strings that default to empty,
    /// with no validation.
    /// </summary>
    public class GiftCardComfirmInfo
    {
        private string _faceMoney = string.Empty;
        private string _cardId = string.Empty;
        private string _modifiedPrice = string.Empty;
        private string _cardCode = string.Empty;
        private string _darkCode = string.Empty;
        private string _productId = string.Empty;
        private string _productName = string.Empty;
        private string _projectId = string.Empty;

        /// <summary>
        /// 卡面额
        /// </summary>
        public string faceMoney
        {
            get { return _faceMoney; }
            set { _faceMoney = value; }
        }

        /// <summary>
        /// 产品ID
        /// </summary>
        public string cardId
        {
            // cardId and productId carry the same documentation text but are separate fields, so
            // setting one leaves the other as it was.
            get { return _cardId; }
            set { _cardId = value; }
        }

        /// <summary>
        /// 商品金额
        /// </summary>
        public string modifiedPrice
        {
            // modifiedPrice is stored apart from faceMoney, and nothing here keeps the two in step
            // or compares them.
            get { return _modifiedPrice; }
            set { _modifiedPrice = value; }
        }

        /// <summary>
        /// 卡簿号
        /// </summary>
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }

        /// <summary>
        /// 暗码
        /// </summary>
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }

        /// <summary>
        /// 产品ID
        /// </summary>
        public string productId
        {
            get { return _productId; }
            set { _productId = value; }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string productName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        /// <summary>
        /// 卡工程ID
        /// </summary>
        public string projectId
        {
            // projectId is set independently of productId and cardId, and is stored as text like
            // the rest of the entry.
            get { return _projectId; }
            set { _projectId = value; }
        }
    }
}
