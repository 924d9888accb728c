/*
 * Repeats CommonResult's three-level envelope with a different innermost object. A
 * WeChatOrderQueryRet holds three status strings and basePlatformResponseData, whose
 * baseMapResponse is a WeChatOrderStatus with retCode and payKey strings. Each level is built by
 * its field initializer and every string defaults to string.Empty. On a fresh instance,
 * ret.basePlatformResponseData.baseMapResponse.payKey therefore reads as empty text instead of
 * throwing.
 */
namespace SolvaLin.Model
{
    public class WeChatOrderQueryRet
    {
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

        private WeChatOrderQueryRetData _basePlatformResponseData = new WeChatOrderQueryRetData();

        public WeChatOrderQueryRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
    }

    public class WeChatOrderQueryRetData
    {
        
        /// <summary>
        /// Created at construction. Replacing it with null through the setter makes reads of
        /// retCode and payKey through this path throw.
        /// </summary>
        private WeChatOrderStatus _baseMapResponse = new WeChatOrderStatus();

        public WeChatOrderStatus baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }

      
    }

    public class WeChatOrderStatus
    {
        /// <summary>
        /// retCode is independent of the outer resultCode and logicCode. The levels are separate
        /// strings, and nothing here reconciles them.
        /// </summary>
        private string _retCode = string.Empty;

        public string retCode
        {
            get { return _retCode; }
            set { _retCode = value; }
        }

        private string _payKey = string.Empty;
        public string payKey
        {
            get { return _payKey; }
            set { _payKey = value; }
        }
    }
}
