/*
 * Plain data holders for several kinds of platform response, plus one flat set of request values
 * (ReadProject). Four envelope classes, GoodOrderRet, ShopUsersRet, QueryCardItemRet and
 * MemberBusinessBindCardRet, share one shape: resultCode, logicCode and resultMsg strings next to
 * a basePlatformResponseData object whose baseMapResponse holds the payload. Every field starts as
 * string.Empty, a new instance or an empty list, so a freshly built object can be walked down to
 * its innermost values without null checks. The setters store whatever they are given, including
 * null, so that guarantee lasts only until a caller assigns null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace SolvaLin.Model
{
    /// <summary>
    /// Response envelope whose payload is a single GoodOrderRetInfo, reached through
    /// basePlatformResponseData.baseMapResponse; the three code and message strings sit beside the
    /// payload, not inside it.
    /// </summary>
    public class GoodOrderRet
    {
        /// <summary>
        /// Created eagerly so that ret.basePlatformResponseData.baseMapResponse is non-null on a
        /// new object; passing null to the setter removes that guarantee.
        /// </summary>
        private GoodOrderRetData _basePlatformResponseData = new GoodOrderRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

        public GoodOrderRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    /// <summary>
    /// Middle layer of the envelope; it carries nothing but the baseMapResponse object.
    /// </summary>
    public class GoodOrderRetData
    {
        private GoodOrderRetInfo _baseMapResponse = new GoodOrderRetInfo();

        public GoodOrderRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary>
    /// Holds an id, a name and a state for one ticket, each as plain text with no parsing or
    /// validation.
    /// </summary>
    public class GoodOrderRetTicket
    {
        private string _fId = string.Empty;
        private string _fName = string.Empty;
        private string _fState = string.Empty;

        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }

        public string fName
        {
            get { return _fName; }
            set { _fName = value; }
        }

        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }
    }

    /// <summary>
    /// Card details kept entirely as text, including the displayed money amount. String and string
    /// name the same type, so the mixed spelling below changes nothing.
    /// </summary>
    public class CardInfoBean
    {
        private string _fCardCode = string.Empty;

        private string _fMoneyShow = string.Empty;

        private string _fUseType = string.Empty;

        private String _cardProductName = string.Empty;
        private String _fTicketOriginalNum = string.Empty;
        private String _packageName = string.Empty;
        private String _packageCode = string.Empty;

        public String packageName
        {
            get { return _packageName; }
            set { _packageName = value; }
        }

        public String packageCode
        {
            get { return _packageCode; }
            set { _packageCode = value; }
        }

        public String fTicketOriginalNum
        {
            get { return _fTicketOriginalNum; }
            set { _fTicketOriginalNum = value; }
        }

        public String cardProductName
        {
            get { return _cardProductName; }
            set { _cardProductName = value; }
        }

        public string fUseType
        {
            get { return _fUseType; }
            set { _fUseType = value; }
        }

        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }

        public string fMoneyShow
        {
            get { return _fMoneyShow; }
            set { _fMoneyShow = value; }
        }
    }

    /// <summary>
    /// Same envelope shape as GoodOrderRet, but the payload is a list of users one level deeper, at
    /// basePlatformResponseData.baseMapResponse.rows.
    /// </summary>
    public class ShopUsersRet
    {
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
        private ShopUsersRetData _basePlatformResponseData = new ShopUsersRetData();

        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }

        public ShopUsersRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
    }
    /// <summary>
    /// Wraps the rows holder; with both defaults in place, a new ShopUsersRet yields an empty rows
    /// list rather than null.
    /// </summary>
    public class ShopUsersRetData
    { //基本数据
        private ShopUsersRetDataRows _baseMapResponse = new ShopUsersRetDataRows();
        public ShopUsersRetDataRows baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    public class ShopUsersRetDataRows
    {//基本数据
        /// <summary>
        /// Starts empty, so a loop over rows on a result with no users runs zero times instead of
        /// throwing; assigning null through the setter brings the null back.
        /// </summary>
        private List<ShopUsersRetInfo> _rows = new List<ShopUsersRetInfo>();
        public List<ShopUsersRetInfo> rows
        {
            get { return _rows; }
            set { _rows = value; }
        }
    }


    /// <summary>
    /// One user entry: the raw fields are filled through their setters, and DisplayName is derived
    /// from two of them.
    /// </summary>
    public class ShopUsersRetInfo
    {
        private string _fUserCode = string.Empty;
        private string _fUserName = string.Empty;
        private string _fUserMerRel = string.Empty;
        private string _fUserShopRel = string.Empty;
        private string _fUserShopName = string.Empty;

        /// <summary>
        /// Read-only and computed on every read, so it follows later changes to fUserCode and
        /// fUserName; there is no backing field to set.
        /// </summary>
        public string DisplayName
        {
            get
            {
                // With fUserCode "U01" and fUserName "Li" the result is "U01(Li)"; with fUserName
                // empty or null it is just "U01". Concatenation treats a null fUserCode as empty,
                // giving "(Li)", while the else branch returns that null unchanged.
                if (!string.IsNullOrEmpty(fUserName))
                    return fUserCode + "(" + fUserName + ")";
                else
                    return fUserCode;
            }
        }
        public string fUserCode
        {
            get { return _fUserCode; }
            set { _fUserCode = value; }
        }
        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }
        public string fUserMerRel
        {
            get { return _fUserMerRel; }
            set { _fUserMerRel = value; }
        }
        public string fUserShopRel
        {
            get { return _fUserShopRel; }
            set { _fUserShopRel = value; }
        }
        public string fUserShopName
        {
            get { return _fUserShopName; }
            set { _fUserShopName = value; }
        }

    }

    /// <summary>
    /// Flat set of request values, all held as strings, so amounts such as payFee and useBalance
    /// and the time value have no numeric or date type here; any conversion or formatting is up to
    /// the caller.
    /// </summary>
    public class ReadProject
    {
        private string _code = string.Empty;

        private string _useBalance = string.Empty;

        private string _payFee = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _terminalNo = string.Empty;
        private string _time = string.Empty;
        private string _keyt = string.Empty; // 加密关键字串

        public string payFee
        {
            get { return _payFee; }
            set { _payFee = value; }
        }

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string useBalance
        {
            get { return _useBalance; }
            set { _useBalance = value; }
        }

        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
    }

    /// <summary>
    /// Envelope for card items; unlike GoodOrderRet, its baseMapResponse is a list, so one response
    /// can carry many items.
    /// </summary>
    public class QueryCardItemRet
    {
        private QueryCardItemRetData _basePlatformResponseData = new QueryCardItemRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

        public QueryCardItemRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }
    public class QueryCardItemRetData
    {
        /// <summary>
        /// Starts empty, so an envelope with no items reports Count 0 instead of null.
        /// </summary>
        private List<QueryCardItemRetInfo> _baseMapResponse = new List<QueryCardItemRetInfo>();

        public List<QueryCardItemRetInfo> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    /// <summary>
    /// One item row. fNum is a string, so a count must be parsed before any arithmetic, and
    /// int.Parse on the empty default throws FormatException.
    /// </summary>
    public class QueryCardItemRetInfo
    {
        private string _cardCode = string.Empty;
        private string _fProjectId = string.Empty;
        private string _fItemId = string.Empty;
        private string _fNum = string.Empty;
        private string _fName = string.Empty;

        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }

        public string fProjectId
        {
            get { return _fProjectId; }
            set { _fProjectId = value; }
        }

        public string fItemId
        {
            get { return _fItemId; }
            set { _fItemId = value; }
        }

        public string fNum
        {
            get { return _fNum; }
            set { _fNum = value; }
        }
        public string fName
        {
            get { return _fName; }
            set { _fName = value; }
        }
    }

    /// <summary>
    /// Envelope for the bound-card response, with the same resultCode, logicCode and resultMsg plus
    /// basePlatformResponseData.baseMapResponse layout as GoodOrderRet and a single info object as
    /// payload.
    /// </summary>
    public class MemberBusinessBindCardRet
    {//电子现金礼券面值 获取返回数据
        private MemberBusinessBindCardRetData _basePlatformResponseData = new MemberBusinessBindCardRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

        public MemberBusinessBindCardRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }
    public class MemberBusinessBindCardRetData
    {   //电子现金礼券面值 获取返回数据
        private MemberBusinessBindCardRetInfo _baseMapResponse = new MemberBusinessBindCardRetInfo();

        public MemberBusinessBindCardRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary>
    /// Card record whose money fields fMoney, fCost and fcardFaceValue and time field fMakeTime are
    /// all strings, so none of them is checked or converted when set.
    /// </summary>
    public class MemberBusinessBindCardRetInfo
    {//电子现金礼券面值 获取返回数据
        private string _fCardCode = string.Empty;
        private string _fDarkCode = string.Empty;
        private string _fMoney = string.Empty;
        private string _fCost = string.Empty;
        private string _fcardFaceValue = string.Empty;
        private string _fMakeTime = string.Empty;
        private string _fMarketName = string.Empty;
        private string _fcardType = string.Empty;

        public string fMarketName
        {
            get { return _fMarketName; }
            set { _fMarketName = value; }
        }
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }
        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }
        public string fCost
        {
            get { return _fCost; }
            set { _fCost = value; }
        }
        public string fcardFaceValue
        {
            get { return _fcardFaceValue; }
            set { _fcardFaceValue = value; }
        }
        public string fMakeTime
        {
            get { return _fMakeTime; }
            set { _fMakeTime = value; }
        }
        public string fcardType
        {
            get { return _fcardType; }
            set { _fcardType = value; }
        }
    }
}
