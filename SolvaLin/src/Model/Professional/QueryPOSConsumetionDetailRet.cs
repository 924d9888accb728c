/*
 * Models a consumption-detail reply with the same three-layer shape as the other reply classes.
 * The outer object has the result code, logic code and message, and basePlatformResponseData wraps
 * baseMapResponse, a QueryPOSConsumetionDetail. That object holds fields for a time range, order
 * number, page number, goods and brand codes, operator and shop, along with totals and result
 * lists. Those lists hold per-line rows (POSConsumetionDetailInfo) plus goods, goods-type and
 * brand entries, which share code fields such as fGoodsTypeNum and fBrandNum. Every nested object
 * and list is created in its field initializer, so a freshly built reply can be traversed and
 * enumerated without null checks.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 返回报文解析
    /// </summary>
    public class QueryPOSConsumetionDetailRet
    {
        public QueryPOSConsumetionDetailRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
        /// <summary>
        /// resultCode, logicCode and resultMsg default to empty strings, so a reply that never sets
        /// them reads as blank.
        /// </summary>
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
        
        /// <summary>
        /// Created at construction, as in the other reply classes, so
        /// basePlatformResponseData.baseMapResponse is non-null until a setter assigns null.
        /// </summary>
        private QueryPOSConsumetionDetailRetData _basePlatformResponseData = new QueryPOSConsumetionDetailRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

    }

    public class QueryPOSConsumetionDetailRetData
    {
        public QueryPOSConsumetionDetail baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
        private QueryPOSConsumetionDetail _baseMapResponse = new QueryPOSConsumetionDetail();
    }


    /// <summary>
    /// Mixes totals, counts and lists with the filter-like fields below; each is an independent
    /// property, so setting one never updates a list or a total.
    /// </summary>
    public class QueryPOSConsumetionDetail
    {
        public string fStatus
        {
            get { return _fStatus; }
            set { _fStatus = value; }
        }
        /// <summary>
        /// fStatus, fState and payState are three separate string fields; none is derived from
        /// another.
        /// </summary>
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }
        public string payState
        {
            get { return _payState; }
            set { _payState = value; }
        }
        /// <summary>
        /// totalCount is a string, totalNum an int and totalMoney a long; the class does not keep
        /// these in step, so each must be set on its own.
        /// </summary>
        public string totalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }

        /// <summary>
        /// totalMoney is a whole-number long, like fGoodsSumAmount in POSConsumetionDetailInfo,
        /// whereas GoodsInfoBean prices are decimal, so mixing them needs an explicit conversion.
        /// </summary>
        public long totalMoney
        {
            get { return _totalMoney; }
            set { _totalMoney = value; }
        }

        public int totalNum
        {
            get { return _totalNum; }
            set { _totalNum = value; }
        }
        /// <summary>
        /// The goods, goods-type and brand lists start empty, so loops over them run zero times
        /// until the lists are filled or replaced.
        /// </summary>
        public List<GoodsInfoBean> goodsArrayList
        {
            get { return _goodsArrayList; }
            set { _goodsArrayList = value; }
        }
        public List<GoodsTypeBean> goodsTypeArrayList
        {
            get { return _goodsTypeArrayList; }
            set { _goodsTypeArrayList = value; }
        }
        public List<BrandInfoBean> goodsBrandArrayList
        {
            get { return _goodsBrandArrayList; }
            set { _goodsBrandArrayList = value; }
        }
        /// <summary>
        /// Rows of the detail result; each POSConsumetionDetailInfo carries its own order number,
        /// goods, shop and operator data.
        /// </summary>
        public List<POSConsumetionDetailInfo> posConsumetionDetailInfoList
        {
            get { return _posConsumetionDetailInfoList; }
            set { _posConsumetionDetailInfoList = value; }
        }
        /// <summary>
        /// startTime and endTime are plain strings; neither their format nor their order is checked
        /// here.
        /// </summary>
        public string startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }
        public string phoneOrUserCode
        {
            get { return _phoneOrUserCode; }
            set { _phoneOrUserCode = value; }
        }
        /// <summary>
        /// pageNum is an int defaulting to 0, unlike the neighbouring string fields that default to
        /// empty.
        /// </summary>
        public int pageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }
        /// <summary>
        /// fShopUserCode, flag and the goods and brand fields below are independent strings that
        /// default to empty.
        /// </summary>
        public string fShopUserCode
        {
            get { return _fShopUserCode; }
            set { _fShopUserCode = value; }
        }
        public string flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        public string fGoodsTypeName
        {
            get { return _fGoodsTypeName; }
            set { _fGoodsTypeName = value; }
        }
        public string fGoodsTypeNum
        {
            get { return _fGoodsTypeNum; }
            set { _fGoodsTypeNum = value; }
        }
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        public string fBrandNum
        {
            get { return _fBrandNum; }
            set { _fBrandNum = value; }
        }
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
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
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        
        /// <summary>
        /// Each instance allocates its own lists, so two QueryPOSConsumetionDetail objects share a
        /// list only if a setter assigns the same one to both.
        /// </summary>
        private string _fStatus = string.Empty;
        private List<POSConsumetionDetailInfo> _posConsumetionDetailInfoList = new List<POSConsumetionDetailInfo>();
        private List<GoodsInfoBean> _goodsArrayList = new List<GoodsInfoBean>();
        private List<GoodsTypeBean> _goodsTypeArrayList = new List<GoodsTypeBean>();
        private List<BrandInfoBean> _goodsBrandArrayList = new List<BrandInfoBean>();
        private string _totalCount = string.Empty;
        private long _totalMoney = 0;
        private int _totalNum = 0;
        private string _fState=string.Empty;
        private string _payState = string.Empty;
        private string _startTime = string.Empty;
        private string _endTime = string.Empty;
        private string _orderNum = string.Empty;
        private string _phoneOrUserCode = string.Empty;
        private int _pageNum = 0;
        private string _fShopUserCode = string.Empty;
        private string _flag = string.Empty;
        private string _fGoodsTypeName = string.Empty;
        private string _fGoodsTypeNum = string.Empty;
        private string _fGoodsName=string.Empty;
        private string _fBrandNum = string.Empty;
        private string _fGoodsNum = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _keyt=string.Empty;
    }

    /// <summary>
    /// One line of the detail result, with order, goods, brand, shop and builder fields, plus a
    /// count held as text and an amount held as a long.
    /// </summary>
    public class POSConsumetionDetailInfo
    {
        public string fGoodsBrand
        {
            get { return _fGoodsBrand; }
            set { _fGoodsBrand = value; }
        }
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        public string fGoodsCls
        {
            get { return _fGoodsCls; }
            set { _fGoodsCls = value; }
        }
        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        /// <summary>
        /// _fGoodsCount stores the count as text and starts as "0" rather than empty, unlike the
        /// other text fields of this class.
        /// </summary>
        private string _fGoodsCount = "0";
        public string fGoodsCount
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }
        /// <summary>
        /// _fGoodsSumAmount has no access modifier, so it is private by default, like the
        /// explicitly private fields.
        /// </summary>
        long _fGoodsSumAmount = 0; 
        public long fGoodsSumAmount
        {
            get { return _fGoodsSumAmount; }
            set { _fGoodsSumAmount = value; }
        }
        /// <summary>
        /// fOperTime and fOrderPayTime are stored as text, with no parsing or format check.
        /// </summary>
        public string fOperTime
        {
            get { return _fOperTime; }
            set { _fOperTime = value; }
        }
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }
        public string fBuildMemberCode
        {
            get { return _fBuildMemberCode; }
            set { _fBuildMemberCode = value; }
        }
        public string fBuildManName
        {
            get { return _fBuildManName; }
            set { _fBuildManName = value; }
        }
        public string fBuildManMobilenum
        {
            get { return _fBuildManMobilenum; }
            set { _fBuildManMobilenum = value; }
        }
        /// <summary>
        /// fOrderType is an int defaulting to 0; this class does not interpret its values.
        /// </summary>
        public int fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }
        public string fOrderPayTime
        {
            get { return _fOrderPayTime; }
            set { _fOrderPayTime = value; }
        }
        public string fGoodsTypeName
        {
            get { return _fGoodsTypeName; }
            set { _fGoodsTypeName = value; }
        }
        public string fBrandName
        {
            get { return _fBrandName; }
            set { _fBrandName = value; }
        }
        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }

        private string _fGoodsBrand = string.Empty;
        private string _fGoodsNum = string.Empty;

        private string _fGoodsCls = string.Empty;

        private string _fUserName = string.Empty;

        private string _fOrderNum = string.Empty;

        private string _fGoodsName = string.Empty;

         
        private string _fOperTime = string.Empty;

        private string _fState = string.Empty;

        private string _fBuildMemberCode = string.Empty;

        private string _fBuildManName = string.Empty;

        private string _fBuildManMobilenum = string.Empty;

        private int _fOrderType = 0;

        private string _fOrderPayTime = string.Empty;
        private string _fGoodsTypeName = string.Empty;
        private string _fBrandName = string.Empty;
        private string _fShopName = string.Empty;
    }

    /// <summary>
    /// Goods entry; fGoodsTypeNum and fBrandNum hold codes under the same field names as
    /// GoodsTypeBean.fGoodsTypeNum and BrandInfoBean.fBrandNum, but nothing in these classes joins
    /// them.
    /// </summary>
    public class GoodsInfoBean
    {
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
        /// <summary>
        /// fSalePrice and fVipPrice are decimal and start at 0, so an entry without prices reads as
        /// zero rather than as missing.
        /// </summary>
        public decimal fSalePrice
        {
            get { return _fSalePrice; }
            set { _fSalePrice = value; }
        }

        public decimal fVipPrice
        {
            get { return _fVipPrice; }
            set { _fVipPrice = value; }
        }
        public string fGoodsTypeNum
        {
            get { return _fGoodsTypeNum; }
            set { _fGoodsTypeNum = value; }
        }
        public string fBrandNum
        {
            get { return _fBrandNum; }
            set { _fBrandNum = value; }
        }

        private string _fGoodsNum = string.Empty;

        private string _fGoodsName = string.Empty;
        private decimal _fSalePrice = 0;
        private decimal _fVipPrice = 0;
        private string _fGoodsTypeNum = string.Empty;
        private string _fBrandNum = string.Empty;
    }

    public class GoodsTypeBean
    {
        public string fGoodsTypeNum
        {
            get { return _fGoodsTypeNum; }
            set { _fGoodsTypeNum = value; }
        }
        public string fGoodsTypeName
        {
            get { return _fGoodsTypeName; }
            set { _fGoodsTypeName = value; }
        }
        /// <summary>
        /// fParentNum is a plain string; no hierarchy is built from it and no check ties it to an
        /// existing fGoodsTypeNum.
        /// </summary>
        public string fParentNum
        {
            get { return _fParentNum; }
            set { _fParentNum = value; }
        }
        
        private string _fGoodsTypeNum = string.Empty;
        private string _fGoodsTypeName = string.Empty;
        private string _fParentNum = string.Empty;
    }
    /// <summary>
    /// Brand entry with a number and two name fields, all three defaulting to empty strings.
    /// </summary>
    public class BrandInfoBean
    {
        public string fBrandNum
        {
            get { return _fBrandNum; }
            set { _fBrandNum = value; }
        }
        public string fBrandName
        {
            get { return _fBrandName; }
            set { _fBrandName = value; }
        }
        public string fBrandEname
        {
            get { return _fBrandEname; }
            set { _fBrandEname = value; }
        }
        private string _fBrandNum = string.Empty;
        private string _fBrandName = string.Empty;
        private string _fBrandEname = string.Empty;
    }
}
