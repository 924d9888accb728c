/*
 * Holds the nested result of a pick-order detail query, with the same outer shape as the other
 * result classes: three status strings plus a data object. Here, though, the data object's
 * baseMapResponse is a list of order rows rather than a single record. Readers iterate over it
 * instead of reading one object.
 */
namespace SolvaLin.Model.Professional
{
    public class pickOrdersDetailRet
    {
        private pickOrdersDetailRetData _basePlatformResponseData = new pickOrdersDetailRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
        public pickOrdersDetailRetData basePlatformResponseData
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
    public class pickOrdersDetailRetData
    {
        /// <summary>
        /// Starts as an empty list, so a result with no orders gives zero iterations instead of a
        /// null reference.
        /// </summary>
        private System.Collections.Generic.List<orderList> _baseMapResponse = new System.Collections.Generic.List<orderList>();
        public System.Collections.Generic.List<orderList> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    //订单详情
    public class orderList
    {
        private string _fOrderNumber = string.Empty;
        private string _fSsisOrderNumber = string.Empty;
        private string _fOrderPayTime = string.Empty;
        private string _fShopName = string.Empty;
        private string _fOrderMoney = "0";
        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }
        public string fSsisOrderNumber
        {
            get { return _fSsisOrderNumber; }
            set { _fSsisOrderNumber = value; }
        }
        public string fOrderPayTime
        {
            get { return _fOrderPayTime; }
            set { _fOrderPayTime = value; }
        }
        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }
        /// <summary>
        /// The amount defaults to "0" while the other fields default to empty, so parsing an
        /// untouched row yields zero instead of failing; it is still plain text, so a setter may
        /// store non-numeric content.
        /// </summary>
        public string fOrderMoney
        {
            get { return _fOrderMoney; }
            set { _fOrderMoney = value; }
        }

    }
}
