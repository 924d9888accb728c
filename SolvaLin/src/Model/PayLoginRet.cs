/*
 * Models a member lookup or login reply as three nested objects. PayLoginRet carries the status
 * strings resultCode, logicCode and resultMsg beside basePlatformResponseData. That object's
 * baseMapResponse holds the member's details in a PayLoginRetInfo. Each level is created in its
 * field initializer, so on a new PayLoginRet the path
 * basePlatformResponseData.baseMapResponse.memberId can be read without null checks, until a
 * setter is given null. The types only store values; nothing here reads, checks or converts them.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    public class PayLoginRet
    {
        /// <summary>
        /// Created up front so the nested path exists on a new object; the setter accepts null, and
        /// a null here makes every read through basePlatformResponseData throw
        /// NullReferenceException.
        /// </summary>
        private PayLoginRetData _basePlatformResponseData = new PayLoginRetData();
        public PayLoginRetData basePlatformResponseData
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
    /// <summary>
    /// The middle level between the status envelope and the member fields; it holds only
    /// baseMapResponse, created in its initializer.
    /// </summary>
    public class PayLoginRetData
    {
        private PayLoginRetInfo _baseMapResponse = new PayLoginRetInfo();
        public PayLoginRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    public class PayLoginRetInfo
    {
        private string _memberId = string.Empty;
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        private string _mobileNo = string.Empty;
        public string mobileNo
        {
            get { return _mobileNo; }
            set { _mobileNo = value; }
        }
        private string _name = string.Empty;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _birthday = string.Empty;
        public string birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        /// <summary>
        /// integral and level are kept as strings, so a caller that compares or adds them must
        /// parse them first.
        /// </summary>
        private string _integral = string.Empty;
        public string integral
        {
            get { return _integral; }
            set { _integral = value; }
        }
        private string _level = string.Empty;
        public string level
        {
            get { return _level; }
            set { _level = value; }
        }
        private string _levelCode = string.Empty;
        public string levelCode
        {
            get { return _levelCode; }
            set { _levelCode = value; }
        }


        private string _sex = string.Empty;
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        /// <summary>
        /// One of two fields here with a non-empty default: a PayLoginRetInfo whose discountflag is
        /// never set reports "0" rather than an empty string.
        /// </summary>
        private string _discountflag = "0";
        public string discountflag
        {
            get { return _discountflag; }
            set { _discountflag = value; }
        }


        private string _member_qr_code = string.Empty;
        public string member_qr_code
        {
            get { return _member_qr_code; }
            set { _member_qr_code = value; }
        }

        /// <summary>
        /// This field has no initializer, so it is null until assigned, and callers must check
        /// before looping. The property salesProjectList reads and writes this field, while
        /// saleProjectList below uses _salesProjectList. The two lists are separate, so setting one
        /// leaves the other unchanged.
        /// </summary>
        private List<string> _saleProjectList;
        public List<string> salesProjectList
        {
            get { return _saleProjectList; }
            set { _saleProjectList = value; }
        }

        private List<string> _salesProjectList;
        public List<string> saleProjectList
        {
            get { return _salesProjectList; }
            set { _salesProjectList = value; }
        }


        /// <summary>
        /// Defaults to "1", unlike the empty-string defaults around it, so code reading initTicket
        /// sees "1" whenever it was never set.
        /// </summary>
        private string _initTicket = "1";
        public string initTicket
        {
            get { return _initTicket; }
            set { _initTicket = value; }
        }

        private string _babyBirthday = string.Empty;
        public string babyBirthday
        {
            get { return _babyBirthday; }
            set { _babyBirthday = value; }
        }

        private string _fPackageCode = string.Empty;
        public string fPackageCode
        {
            get { return _fPackageCode; }
            set { _fPackageCode = value; }
        }

        private string _fSuperState = string.Empty;
        public string fSuperState
        {
            get { return _fSuperState; }
            set { _fSuperState = value; }
        }

        private string _fRegisterShop = string.Empty;
        public string fRegisterShop
        {
            get { return _fRegisterShop; }
            set { _fRegisterShop = value; }
        }


    }
}
