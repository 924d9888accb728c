/*
 * A three-level response shape. QueryCusPackageInfoRet holds the status strings resultCode,
 * logicCode and resultMsg, plus basePlatformResponseData. That object holds baseMapResponse, a
 * QueryCusPackageInfoRetDetail with card and package fields. Both nested objects are created with
 * their parent, so ret.basePlatformResponseData.baseMapResponse.fState can be read on a new
 * instance without a null check. A null only appears there if a caller assigns one through a
 * setter.
 */
namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// The three status strings start as empty, and no code in these classes interprets or checks
    /// them.
    /// </summary>
    public class QueryCusPackageInfoRet
    {
        /// <summary>
        /// This object is created eagerly, so the chain down to the detail exists before any value
        /// is assigned.
        /// </summary>
        QueryCusPackageInfoRetData _basePlatformResponseData = new QueryCusPackageInfoRetData();
        public QueryCusPackageInfoRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        string _resultCode = string.Empty;
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        string _resultMsg = string.Empty;
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }

    public class QueryCusPackageInfoRetData
    {
        QueryCusPackageInfoRetDetail _baseMapResponse = new QueryCusPackageInfoRetDetail();
        public QueryCusPackageInfoRetDetail baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }


    }

    /// <summary>
    /// Most detail fields are strings that start as empty. fShopCount and isAnonymousCard are ints
    /// that start at 0. isAnonymousCard is an int while isDarkCard is a string, so the two must be
    /// compared differently.
    /// </summary>
    public class QueryCusPackageInfoRetDetail
    {
        /// <summary>
        /// cardCode and fCardCode are independent fields, as are packageCode and fPackageCode.
        /// Setting one does not update its pair.
        /// </summary>
        string _cardCode = string.Empty;
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }

        string _fCardCode = string.Empty;
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }

        string _fState = string.Empty;
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }

        string _fPackageCode = string.Empty;
        public string fPackageCode
        {
            get { return _fPackageCode; }
            set { _fPackageCode = value; }
        }

        string _fPackageName = string.Empty;
        public string fPackageName
        {
            get { return _fPackageName; }
            set { _fPackageName = value; }
        }

        string _fShowTime = string.Empty;
        public string fShowTime
        {
            get { return _fShowTime; }
            set { _fShowTime = value; }
        }

        string _fShowValue = string.Empty;
        public string fShowValue
        {
            get { return _fShowValue; }
            set { _fShowValue = value; }
        }

        int _fShopCount = 0;
        public int fShopCount
        {
            get { return _fShopCount; }
            set { _fShopCount = value; }
        }

        string _fMainId = string.Empty;
        public string fMainId
        {
            get { return _fMainId; }
            set { _fMainId = value; }
        }

        string _fUseType = string.Empty;
        public string fUseType
        {
            get { return _fUseType; }
            set { _fUseType = value; }
        }

        string _packageCode = string.Empty;
        public string packageCode
        {
            get { return _packageCode; }
            set { _packageCode = value; }
        }

        string _fScanCode = string.Empty;
        public string fScanCode
        {
            get { return _fScanCode; }
            set { _fScanCode = value; }
        }

        int _isAnonymousCard = 0;
        public int isAnonymousCard
        {
            get { return _isAnonymousCard; }
            set { _isAnonymousCard = value; }
        }

        string _fCardState = string.Empty;
        public string fCardState
        {
            get { return _fCardState; }
            set { _fCardState = value; }
        }

        string _isDarkCard = string.Empty;
        public string isDarkCard
        {
            get { return _isDarkCard; }
            set { _isDarkCard = value; }
        }

        /// <summary>
        /// Both amounts are strings. fPrestoreMoney starts as empty while fValue starts as "0", so
        /// any numeric parsing must handle an empty fPrestoreMoney.
        /// </summary>
        string _fPrestoreMoney = string.Empty;
        public string fPrestoreMoney
        {
            get { return _fPrestoreMoney; }
            set { _fPrestoreMoney = value; }
        }

        string _fValue = "0";
        public string fValue
        {
            get { return _fValue; }
            set { _fValue = value; }
        }

        string _fPackageMianshiDesc = "";
        public string fPackageMianshiDesc
        {
            get { return _fPackageMianshiDesc; }
            set { _fPackageMianshiDesc = value; }
        }

        /// <summary>
        /// The detail carries its own copy of the merchant/operator block. It is unrelated to any
        /// request object's fields.
        /// </summary>
        string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

    }
}
