/*
 * Three nested plain data classes describe one response: AddOrderRechargeFromPOSRet holds result
 * code, logic code and message strings plus basePlatformResponseData, which wraps baseMapResponse,
 * which carries the card and order number strings. The classes hold no logic and share no state.
 * Every backing field is initialized, so a new instance has no null strings or null nested objects
 * until a setter assigns null.
 */
namespace SolvaLin.Model.Functions
{
    /// <summary>
    ///  定义返回类型结构
    /// </summary>
    public class AddOrderRechargeFromPOSRet
    {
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

        public AddOrderRechargeFromPOSBase basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        private string _resultCode = string.Empty;

        private string _logicCode = string.Empty;

        private string _resultMsg = string.Empty;

        /// <summary>
        /// Created eagerly so that a chain such as
        /// basePlatformResponseData.baseMapResponse.fOrderNum does not throw on a fresh instance;
        /// the setter still accepts null.
        /// </summary>
        private AddOrderRechargeFromPOSBase _basePlatformResponseData = new AddOrderRechargeFromPOSBase();
    }


    public class AddOrderRechargeFromPOSBase
    {
        public AddOrderRechargeFromPOSResult baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }

        /// <summary>
        /// Also created eagerly, so the second level of the chain is non-null by default.
        /// </summary>
        private AddOrderRechargeFromPOSResult _baseMapResponse = new AddOrderRechargeFromPOSResult();
    }

    public class AddOrderRechargeFromPOSResult
    {
        public string fCardStork
        {
            get { return _fCardStork; }
            set { _fCardStork = value; }
        }

        public string fCardCodeStr
        {
            get { return _fCardCodeStr; }
            set { _fCardCodeStr = value; }
        }

        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }

        /// <summary>
        /// Both card fields and the order number start empty, so callers can read them without null
        /// checks.
        /// </summary>
        private string _fCardStork = "";
        private string _fCardCodeStr = "";
        private string _fOrderNum = string.Empty;
    }

}
