/*
 * Holds the nested result of a self-delivery order list query. An outer object with three status
 * strings wraps a data object, which wraps a record holding a total count and a list of orders.
 * The nested objects and the list are all created at construction. An untouched instance therefore
 * reports an empty list and a total of zero rather than null.
 */
namespace SolvaLin.Model.Professional
{
    public class QuerySelfDeliveryOrderListServletRet
    {
        private QuerySelfDeliveryOrderListServletRetData _basePlatformResponseData = new QuerySelfDeliveryOrderListServletRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
        public QuerySelfDeliveryOrderListServletRetData basePlatformResponseData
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
    public class QuerySelfDeliveryOrderListServletRetData
    {
        private QuerySelfDeliveryOrderListServletinfo _baseMapResponse = new QuerySelfDeliveryOrderListServletinfo();
        public QuerySelfDeliveryOrderListServletinfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    public class QuerySelfDeliveryOrderListServletinfo
    {
        private System.Collections.Generic.List<QuerySelfDeliveryOrderListServlet> _selfDeliveryOrderList = new System.Collections.Generic.List<QuerySelfDeliveryOrderListServlet>();
        private int _totalNum = 0;
        /// <summary>
        /// totalNum is stored apart from selfDeliveryOrderList and nothing here keeps the two in
        /// step, so a total of 40 can sit beside a list holding 10 entries; the list's Count gives
        /// only what is actually held.
        /// </summary>
        public int totalNum
        {
            get { return _totalNum; }
            set { _totalNum = value; }
        }
        public System.Collections.Generic.List<QuerySelfDeliveryOrderListServlet> selfDeliveryOrderList
        {
            get { return _selfDeliveryOrderList; }
            set { _selfDeliveryOrderList = value; }
        }
    }
}
