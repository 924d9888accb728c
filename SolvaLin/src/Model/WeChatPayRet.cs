/*
 * Models a payment reply as three nested levels: WeChatPayRet holds the result code, logic code
 * and message and wraps WeChatPayRetData, which wraps a single WeChatPayRetInfo with the payment
 * values and a MemberInfo. Each level creates its child in a field initializer, so a chain such as
 * ret.basePlatformResponseData.baseMapResponse.payKey on a new instance reads an empty string
 * rather than throwing, unless a setter has stored null.
 */
namespace SolvaLin.Model
{
    public class WeChatPayRet
    {

        public string resultCode
        {
            set
            {
                _resultCode = value;
            }
            get
            {
                return _resultCode;
            }
        }
        public string logicCode
        {
            set
            {
                _logicCode = value;
            }
            get
            {
                return _logicCode;
            }
        }
        public string resultMsg
        {
            set
            {
                _resultMsg = value;
            }
            get
            {
                return _resultMsg;
            }
        }
        /// <summary>
        /// Returns the object created at construction until a caller replaces it, possibly with
        /// null.
        /// </summary>
        public WeChatPayRetData basePlatformResponseData
        {
            set
            {
                _basePlatformResponseData = value;
            }
            get
            {
                return _basePlatformResponseData;
            }
        }










        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
        /// <summary>
        /// Eager creation keeps the nested path non-null on a fresh instance.
        /// </summary>
        private WeChatPayRetData _basePlatformResponseData = new WeChatPayRetData();


        public WeChatPayRet()
        {

        }


    }
    /// <summary>
    /// Middle layer of the reply, holding only the baseMapResponse object.
    /// </summary>
    public class WeChatPayRetData
    {


        public WeChatPayRetInfo baseMapResponse
        {
            set
            {
                _baseMapResponse = value;
            }
            get
            {
                return _baseMapResponse;
            }
        }





        private WeChatPayRetInfo _baseMapResponse = new WeChatPayRetInfo();

        public WeChatPayRetData()
        {

        }

    }
    /// <summary>
    /// Holds kzPaySeq, payKey and invokeQuery as raw strings next to a member record.
    /// </summary>
    public class WeChatPayRetInfo
    {

        /// <summary>
        /// Starts as a new MemberInfo, so reading member fields on a fresh instance does not meet
        /// null.
        /// </summary>
        public MemberInfo memberInfo
        {
            set
            {
                _memberInfo = value;
            }
            get
            {
                return _memberInfo;
            }
        }
        public string kzPaySeq
        {
            set
            {
                _kzPaySeq = value;
            }
            get
            {
                return _kzPaySeq;
            }
        }
        public string payKey
        {
            set
            {
                _payKey = value;
            }
            get
            {
                return _payKey;
            }
        }
        public string invokeQuery
        {
            set
            {
                _invokeQuery = value;
            }
            get
            {
                return _invokeQuery;
            }
        }





        private string _kzPaySeq = string.Empty;
        private string _payKey = string.Empty;
        private string _invokeQuery = string.Empty;
        /// <summary>
        /// Creating this field requires MemberInfo to have an accessible parameterless constructor.
        /// </summary>
        private MemberInfo _memberInfo = new MemberInfo();

        public WeChatPayRetInfo()
        {

        }

    }
}
