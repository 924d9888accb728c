/*
 * Models a member lookup reply in three nested levels: MemberRet holds the result code, logic code
 * and message, its basePlatformResponseData holds a MemberRetData, and that holds the
 * MemberRetInfo with the member's details. Each level creates its child up front, so on a new
 * object the chain basePlatformResponseData.baseMapResponse can be read at once without null
 * checks. Every detail field is a string that starts empty, and none of the setters checks its
 * value.
 */
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    public class MemberRet
    {
        private MemberRetData _basePlatformResponseData = new MemberRetData();
        /// <summary>
        /// Setting this to null breaks the chained read basePlatformResponseData.baseMapResponse,
        /// which would then throw NullReferenceException.
        /// </summary>
        public MemberRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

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

    public class MemberRetData
    {
        private MemberRetInfo _baseMapResponse = new MemberRetInfo();
        public MemberRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    public class MemberRetInfo
    {
        private string _time = string.Empty;
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _sex = string.Empty;
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private string _cardCode = string.Empty;
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }
        private string _myphone = string.Empty;
        public string myphone
        {
            get { return _myphone; }
            set { _myphone = value; }
        }
        private string _cusCode = string.Empty;
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }
        /// <summary>
        /// The amount is stored as text, so a caller has to parse it before doing any arithmetic.
        /// An unset value is the empty string, which does not parse as a number.
        /// </summary>
        private string _fMoney = string.Empty;
        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }

        private string _packageName = string.Empty;
        public string packageName
        {
            get { return _packageName; }
            set { _packageName = value; }
        }

        private string _darkCode = string.Empty;
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }
        /// <summary>
        /// 会员姓名/昵称
        /// </summary>
        private string _fCusName = string.Empty;
        public string fCusName
        {
            get { return _fCusName; }
            set { _fCusName = value; }
        }
    }
}
