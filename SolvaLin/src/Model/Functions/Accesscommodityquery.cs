/*
 * Defines a paged result envelope and a flat set of filter and identity fields.
 * AccesscommodityqueryModel leads through basePlatformResponseData (AccesscommodityqueryData) and
 * then baseMapResponse (resultModel) to a totalNum and a list of AccesscommodityqueryModelDetail
 * rows. AccesscommodityqueryRet sits apart from that chain and holds a page number plus merchant,
 * shop, operator, keyt and filter strings. Every wrapper level and the row list are created in
 * field initializers, so a new envelope can be walked and iterated without null checks. The using
 * directive is there for the List<T> in resultModel.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Functions
{
    /// <summary>
    /// Same outer shape as CommonResult, three status strings beside a data wrapper, except that
    /// the innermost payload is a resultModel rather than a CommonResultInfo.
    /// </summary>
    public class AccesscommodityqueryModel
    {
        /// <summary>
        /// Initialized at construction, so basePlatformResponseData.baseMapResponse.list is
        /// reachable on a fresh instance.
        /// </summary>
        private AccesscommodityqueryData _basePlatformResponseData = new AccesscommodityqueryData();
        public AccesscommodityqueryData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        /// <summary>
        /// Defaults to string.Empty, so an unset code compares unequal to any non-empty code
        /// instead of raising a null error.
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
    public class AccesscommodityqueryData
    {
        /// <summary>
        /// Created here so the page payload exists even when nothing has filled it yet.
        /// </summary>
        private resultModel _baseMapResponse = new resultModel();
        public resultModel baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }

       
    
    }

    /// <summary>
    /// Flat record with no nesting. Besides its strings, it carries only an integer page number and
    /// has no page-size field.
    /// </summary>
    public class AccesscommodityqueryRet
    {
        /// <summary>
        /// Defaults to 0, and no range check exists, so zero or negative page numbers are stored as
        /// given.
        /// </summary>
        private int _pageNum = 0;

        public int pageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }

        private string _fCusCode = string.Empty;

        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }

        private string _fPhone = string.Empty;

        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }

        private string _fOrderNum = string.Empty;

        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }

        private string _fOperType = string.Empty;

        public string fOperType
        {
            get { return _fOperType; }
            set { _fOperType = value; }
        }

        /// <summary>
        /// Begin and end times are plain strings. Nothing here parses them or checks that
        /// fBeginTime comes before fEndTime.
        /// </summary>
        private string _fBeginTime = string.Empty;

        public string fBeginTime
        {
            get { return _fBeginTime; }
            set { _fBeginTime = value; }
        }

        private string _fEndTime = string.Empty;

        public string fEndTime
        {
            get { return _fEndTime; }
            set { _fEndTime = value; }
        }

        private string _fOperCode = string.Empty;

        public string fOperCode
        {
            get { return _fOperCode; }
            set { _fOperCode = value; }
        }
        /// <summary>
        /// The merchant, shop and operator identifiers and keyt repeat on
        /// queryDistantDistributionOrderSend with the same string.Empty defaults.
        /// </summary>
        private string _merchantId = string.Empty;

        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        private string _shopId = string.Empty;

        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        private string _operId = string.Empty;

        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        private string _operName = string.Empty;

        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        private string _keyt = string.Empty;

        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
       
    }

    /// <summary>
    /// totalNum is a separate integer, not derived from list.Count. A page holding 10 rows can
    /// therefore report totalNum 250, and nothing keeps the two in step.
    /// </summary>
    public class resultModel
    {
        private int _totalNum = 0;

        public int totalNum
        {
            get { return _totalNum; }
            set { _totalNum = value; }
        }

        

        /// <summary>
        /// Starts as an empty list, so iterating a result with no rows yields nothing instead of
        /// throwing. Assigning null through the setter removes that guarantee.
        /// </summary>
        private List<AccesscommodityqueryModelDetail> _list = new List<AccesscommodityqueryModelDetail>();

        public List<AccesscommodityqueryModelDetail> list
        {
            get { return _list; }
            set { _list = value; }
        }

      

        
    }

    /// <summary>
    /// One result row. Unlike the other classes in this file, most of its strings have no
    /// initializer and start null; only fShopName and fStorageShopName start as string.Empty.
    /// </summary>
    public class AccesscommodityqueryModelDetail
    {
        private string _fLogId;
        private string _fCusCode;
        private string _fOrderNum;
        private string _fOrderSubNum;
        private string _fGoodsNum;
        private string _fGoodsName;
        /// <summary>
        /// As an int, fCount defaults to 0, so an absent count cannot be told apart from a real
        /// zero.
        /// </summary>
        private int _fCount;
        private string _fOperType;
        private string _fOperCode;
        private string _fOperTime;
        private string _fShopCode;
        private string _fPhone;
        private string _fShopName = string.Empty;

        public string fLogId
        {
            get { return _fLogId; }
            set { _fLogId = value; }
        }
        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }
        public string fOrderSubNum
        {
            get { return _fOrderSubNum; }
            set { _fOrderSubNum = value; }
        }
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        public int fCount
        {
            get { return _fCount; }
            set { _fCount = value; }
        }
        public string fOperType
        {
            get { return _fOperType; }
            set { _fOperType = value; }
        }
        public string fOperCode
        {
            get { return _fOperCode; }
            set { _fOperCode = value; }
        }
        public string fOperTime
        {
            get { return _fOperTime; }
            set { _fOperTime = value; }
        }

        public string fShopCode
        {
            get { return _fShopCode; }
            set { _fShopCode = value; }
        }

        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }
        
        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }

        private string _fStorageShopName = string.Empty;

        public string fStorageShopName
        {
            get { return _fStorageShopName; }
            set { _fStorageShopName = value; }
        }

        /// <summary>
        /// Unlike fStorageShopName above it, this field and _fOperName have no initializer and stay
        /// null until set.
        /// </summary>
        private string _fStorageShopCode;

        public string fStorageShopCode
        {
            get { return _fStorageShopCode; }
            set { _fStorageShopCode = value; }
        }

        private string _fOperName;

        public string fOperName
        {
            get { return _fOperName; }
            set { _fOperName = value; }
        }
    }
}
