/*
 * Holds the data for one paged query and its reply. QueryPaySubTempListSend carries the filters,
 * paging numbers and shop and operator identity going out. QueryPaySubTempListModel wraps the
 * reply as three status strings around basePlatformResponseData.baseMapResponse, which holds a
 * total and a list of rows. Every field starts non-null: strings as empty, nested objects, the
 * rows list and the thirdPayMoney dictionary as new instances, so a fresh reply can be walked down
 * to rows.Count, which reads 0, with no null checks. No setter validates, and each stores what it
 * is given, null included.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// Top level of the reply. The three status strings sit beside the data wrapper rather than
    /// inside it, so they can be read even when the wrapper holds no rows.
    /// </summary>
    public class QueryPaySubTempListModel
    {
        public QueryPaySubTempListModelData basePlatformResponseData 
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
        /// <summary>
        /// Created up front so that basePlatformResponseData.baseMapResponse.rows never throws on a
        /// fresh instance; assigning null through the setter removes that guarantee for every level
        /// below it.
        /// </summary>
        private QueryPaySubTempListModelData _basePlatformResponseData = new QueryPaySubTempListModelData();

        public string resultCode 
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// Empty by default, so comparing an unfilled reply's code against a specific value gives
        /// false instead of throwing.
        /// </summary>
        private string _resultCode = string.Empty;

        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        private string _logicCode = string.Empty;

        public string resultMsg 
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
        private string _resultMsg = string.Empty;
    }

    /// <summary>
    /// Adds only one level of nesting between the reply and the detail, so the path to the rows is
    /// basePlatformResponseData.baseMapResponse.rows.
    /// </summary>
    public class QueryPaySubTempListModelData
    {
        public QueryPaySubTempListDetail baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
        private QueryPaySubTempListDetail _baseMapResponse = new QueryPaySubTempListDetail();
    }

    /// <summary>
    /// Request side of the query. Every filter is a string, including the amount filter fFeeAll and
    /// the time bounds orderTime, startTime and endTime, so no format or range is enforced here.
    /// </summary>
    public class QueryPaySubTempListSend
    {
        public string orderTime
        {
            get { return _orderTime; }
            set { _orderTime = value; }
        }
        private string _orderTime = string.Empty;

        public string flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private string _flag = string.Empty;
        
        public string type 
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _Type = string.Empty;

        public string fPayer
        {
            get { return _fPayer; }
            set { _fPayer = value; }
        }
        private string _fPayer = string.Empty;

        public string fFeeAll
        {
            get { return _fFeeAll; }
            set { _fFeeAll = value; }
        }
        private string _fFeeAll = string.Empty;

        public string tableFlag
        {
            get { return _tableFlag; }
            set { _tableFlag = value; }
        }
        private string _tableFlag = string.Empty;

        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }
        private string _fOrderNum = string.Empty;

        public string fPayNum 
        {
            get { return _fPayNum; }
            set { _fPayNum = value; }
        }
        private string _fPayNum = string.Empty;

        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private string _endTime = string.Empty;

        public string startTime 
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private string _startTime = string.Empty;

        public string keyWord
        {
            get { return _keyWord; }
            set { _keyWord = value; }
        }
        private string _keyWord = string.Empty;

        /// <summary>
        /// pageNum and pageSize start at 0 and are never checked, so a caller that sets neither
        /// sends 0 for both.
        /// </summary>
        public int pageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }
        private int _pageNum = 0;

        public int pageSize 
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }
        private int _pageSize = 0;

        /// <summary>
        /// merchantId, shopId, operId, operName and terminalNo repeat the identity fields of
        /// QueryProject. shopId, operId, operName and keyt also have matching string fields in
        /// ShopUserLoginRetInfo.
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        private string _merchantId = string.Empty;

        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        private string _shopId = string.Empty;

        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        private string _operId = string.Empty;

        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        private string _operName = string.Empty;

        /// <summary>
        /// Same name and type as keyt in ShopUserLoginRetInfo, so that value can be copied in as it
        /// is.
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        private string _keyt = string.Empty;

        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        private string _terminalNo = string.Empty;
    }

    /// <summary>
    /// total is a separate int from rows, and nothing ties the two together, so total need not
    /// equal rows.Count. A fresh instance has a total of 0 and an empty list.
    /// </summary>
    public class QueryPaySubTempListDetail
    {
        public int total 
        {
            get { return _total; }
            set { _total = value; }
        }
        private int _total = 0;

        public List<QueryPaySubTempListDetailRet> rows 
        {
            get { return _rows; }
            set { _rows = value; }
        }
        private List<QueryPaySubTempListDetailRet> _rows = new List<QueryPaySubTempListDetailRet>();
    }

    /// <summary>
    /// One row of the reply. Goods price, points, count and sums are long, while fFee, fFeeAll and
    /// all identifiers are strings, so the goods figures add directly but the fees must be parsed
    /// first.
    /// </summary>
    public class QueryPaySubTempListDetailRet
    {
        /// <summary>
        /// 是否三方支付
        /// </summary>
        public string isThirdPay
        {
            get { return _isThirdPay; }
            set { _isThirdPay = value; }
        }
        /// <summary>
        /// Held as text, so a test means a string comparison, and the empty default matches no
        /// non-empty value.
        /// </summary>
        private string _isThirdPay = string.Empty;
        /// <summary>
        /// 开户行名字
        /// </summary>
        public string bankNo
        {
            get { return _bankNo; }
            set { _bankNo = value; }
        }
        private string _bankNo = string.Empty;

        /// <summary>
        /// Starts as an empty dictionary. Read it with TryGetValue or ContainsKey, because the
        /// indexer throws KeyNotFoundException for a missing key. Values are text.
        /// </summary>
        public Dictionary<string, string> thirdPayMoney
        {
            get { return _thirdPayMoney; }
            set { _thirdPayMoney = value; }
        }
        private Dictionary<string, string> _thirdPayMoney = new Dictionary<string, string>();

        public string fOrderSubNum
        {
            get { return _fOrderSubNum; }
            set { _fOrderSubNum = value; }
        }
        private string _fOrderSubNum = string.Empty;
        
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }
        private string _fState = string.Empty;

        public string fGoodsNum 
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        private string _fGoodsNum = string.Empty;

        public string fGoodsName 
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        private string _fGoodsName = string.Empty;

        public long fGoodsPrice 
        {
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }
        private long _fGoodsPrice = 0;

        public long fGoodsNeedsIntegral 
        {
            get { return _fGoodsNeedsIntegral; }
            set { _fGoodsNeedsIntegral = value; }
        }
        private long _fGoodsNeedsIntegral = 0;

        public long fGoodsCount 
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }
        private long _fGoodsCount = 0;

        /// <summary>
        /// Stored, not computed. A row with fGoodsPrice 250 and fGoodsCount 2 keeps whatever
        /// fGoodsSumAmount was assigned, and 0 if none was, rather than 500.
        /// </summary>
        public long fGoodsSumAmount 
        {
            get { return _fGoodsSumAmount; }
            set { _fGoodsSumAmount = value; }
        }
        private long _fGoodsSumAmount = 0;

        public long fGoodsSumIntegral
        {
            get { return _fGoodsSumIntegral; }
            set { _fGoodsSumIntegral = value; }
        }
        private long _fGoodsSumIntegral = 0;

        public string fPaySubNum
        {
            get { return _fPaySubNum; }
            set { _fPaySubNum = value; }
        }
        private string _fPaySubNum = string.Empty;

        public string fPayType
        {
            get { return _fPayType; }
            set { _fPayType = value; }
        }
        private string _fPayType = string.Empty;

        public string fCardNo
        {
            get { return _fCardNo; }
            set { _fCardNo = value; }
        }
        private string _fCardNo = string.Empty;

        public string fPayBank
        {
            get { return _fPayBank; }
            set { _fPayBank = value; }
        }
        private string _fPayBank = string.Empty;
        
        public string fCardCode 
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        private string _fCardCode = string.Empty;

        public string fDardCode 
        {
            get { return _fDardCode; }
            set { _fDardCode = value; }
        }
        private string _fDardCode = string.Empty;

        public string fPayNum
        {
            get { return _fPayNum; }
            set { _fPayNum = value; }
        }
        private string _fPayNum = string.Empty;

        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }
        private string _fOrderNum = string.Empty;
        
        /// <summary>
        /// A string, unlike the long goods amounts, so int.Parse on the empty default throws
        /// FormatException, while TryParse returns false.
        /// </summary>
        public string fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }
        private string _fFee = string.Empty;

        public string fSsOrderNum
        {
            get { return _fSsOrderNum; }
            set { _fSsOrderNum = value; }
        }
        private string _fSsOrderNum = string.Empty;

        public string fOptType
        {
            get { return _fOptType; }
            set { _fOptType = value; }
        }
        private string _fOptType = string.Empty;

        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }
        private string _fShopName = string.Empty;

        public string fPayTime
        {
            get { return _fPayTime; }
            set { _fPayTime = value; }
        }
        private string _fPayTime = string.Empty;

		public string flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private string _flag = string.Empty;

        /// <summary>
        /// fPayer and fFeeAll have the same names and types as the request filters, so a row value
        /// can be copied into QueryPaySubTempListSend unchanged.
        /// </summary>
        public string fPayer
        {
            get { return _fPayer; }
            set { _fPayer = value; }
        }
        private string _fPayer = string.Empty;

        public string fPayerName 
        {
            get { return _fPayerName; }
            set { _fPayerName = value; }
        }
        private string _fPayerName = string.Empty;

        public string fFeeAll
        {
            get { return _fFeeAll; }
            set { _fFeeAll = value; }
        }
        private string _fFeeAll = string.Empty;
    }

    /// <summary>
    /// Carries only the three status strings used by the other replies, with the same empty
    /// defaults, and no data part.
    /// </summary>
    public class SubmitOrCancelOrderResult
    {
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        private string _resultCode = string.Empty;

        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        private string _logicCode = string.Empty;

        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
        private string _resultMsg = string.Empty;
    }
}
