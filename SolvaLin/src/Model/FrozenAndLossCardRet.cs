/*
 * Models the reply to a card freeze or loss-report call as three nested objects.
 * FrozenAndLossCardRet carries the result code, logic code and message. Its
 * basePlatformResponseData holds a FrozenAndLossCardRetDatat, whose baseMapResponse holds the card
 * fields. Every nested object and string is set up at construction, so a new instance can be
 * walked down to fCardCode without null checks, at least until a caller assigns null.
 */
namespace SolvaLin.Model
{
    public class FrozenAndLossCardRet
    {
        /// <summary>
        /// Created eagerly so that basePlatformResponseData.baseMapResponse is reachable on a fresh
        /// object. The setter stores whatever it is given, null included, which breaks that
        /// guarantee.
        /// </summary>
        private FrozenAndLossCardRetDatat _basePlatformResponseData = new FrozenAndLossCardRetDatat();
        /// <summary>
        /// 请求参数
        /// </summary>
        public FrozenAndLossCardRetDatat basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }


        private string _resultCode = string.Empty;
        /// <summary>
        /// 错误码
        /// </summary>
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;
        /// <summary>
        /// Kept apart from resultCode. Nothing in these models ties the two codes together, so
        /// callers must check each one separately.
        /// </summary>
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        /// <summary>
        /// 描述信息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }


    public class FrozenAndLossCardRetDatat
    {
        private FrozenAndLossCardRetInfo _baseMapResponse = new FrozenAndLossCardRetInfo();
        /// <summary>
        /// 请求参数
        /// </summary>
        public FrozenAndLossCardRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary>
    /// 返回结果
    /// </summary>
    public class FrozenAndLossCardRetInfo
    {
        private string _fCardCode = string.Empty;
        /// <summary>
        /// 卡

        /// </summary>
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        /// <summary>
        /// fDarkCode and fCardCode are independent strings; setting one leaves the other at its
        /// empty default.
        /// </summary>
        private string _fDarkCode = string.Empty;
        /// <summary>
        /// 卡
        /// </summary>
        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }

        private string _fCardType = string.Empty;
        /// <summary>
        /// 卡类型
        /// </summary>
        public string fCardType
        {
            get { return _fCardType; }
            set { _fCardType = value; }
        }


    }
}
