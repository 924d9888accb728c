/*
 * Holds the nested result of a card-stock query. An outer object with three status strings wraps a
 * data object, and that data object wraps a detail record carrying the stock figure and the
 * merchant, shop and operator identifiers. Every string field starts empty and every nested object
 * is created up front. A new instance can therefore be walked from the top down to the detail
 * record without null checks, unless a setter assigns null.
 */
namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 查询卡库存（根据门店ID）
    /// </summary>
    public class QueryCardStockRet
    {
        private QueryCardStockRetData _basePlatformResponseData = new QueryCardStockRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
        public QueryCardStockRetData basePlatformResponseData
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
    /// Only a link: its single member connects the outer result to the detail record beneath it.
    /// </summary>
    public class QueryCardStockRetData
    {
        private QueryCardStockRetDetail _baseMapResponse = new QueryCardStockRetDetail();
        public QueryCardStockRetDetail baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    public class QueryCardStockRetDetail
    {
        private string _cardStock = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _keyt = string.Empty;
        /// <summary>
        /// The stock count is kept as a string that defaults to empty, not as a number, so any
        /// arithmetic must parse it first, and int.Parse on the default empty string throws rather
        /// than giving zero.
        /// </summary>
        public string cardStock
        {
            get { return _cardStock; }
            set { _cardStock = value; }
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
    }
}
