/*
 * Models a card query reply as three nested levels: QueryCardRet holds the result code, logic code
 * and message and wraps QueryCardRetData, which wraps a single QueryCardRetInfo with the card and
 * customer fields. Each level creates its child in a field initializer, so a chain such as
 * ret.basePlatformResponseData.baseMapResponse.fCardNum on a new instance reads an empty string
 * rather than throwing, unless a setter has stored null somewhere along the path.
 */
namespace SolvaLin.Model
{
    public class QueryCardRet
    {

        public QueryCardRetData basePlatformResponseData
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
        /// <summary>
        /// The three status values are kept as raw strings, and nothing in these classes interprets
        /// them or ties them to whether the nested data is filled in.
        /// </summary>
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
        /// Created eagerly so the nested path is never null on a fresh instance; the status strings
        /// likewise start empty.
        /// </summary>
        private QueryCardRetData _basePlatformResponseData = new QueryCardRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

        /// <summary>
        /// Does nothing beyond the field initializers, which run before this body.
        /// </summary>
        public QueryCardRet()
        {

        }



    }

    /// <summary>
    /// Middle layer of the reply, holding only the baseMapResponse object.
    /// </summary>
    public class QueryCardRetData
    {


        public QueryCardRetInfo baseMapResponse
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





        /// <summary>
        /// Eager creation keeps baseMapResponse non-null until a caller assigns null.
        /// </summary>
        private QueryCardRetInfo _baseMapResponse = new QueryCardRetInfo();

        public QueryCardRetData()
        {

        }
    }

    /// <summary>
    /// Flat record of the card and customer details, with every value, including fMoney, held as a
    /// string and returned as stored.
    /// </summary>
    public class QueryCardRetInfo
    {

        public string fMainId
        {
            set
            {
                _fMainId = value;
            }
            get
            {
                return _fMainId;
            }
        }
        public string fCusCode
        {
            get
            {
                return _fCusCode;
            }
            set
            {
                _fCusCode = value;
            }


        }
        public string fCardNum
        {
            get
            {
                return _fCardNum;
            }
            set
            {
                _fCardNum = value;
            }


        }
        /// <summary>
        /// Holds whatever string it is given; nothing here shortens a phone number or checks its
        /// format.
        /// </summary>
        public string fCusPhoneLast
        {
            get { return _fCusPhoneLast; }
            set { _fCusPhoneLast = value; }
        }
        public string fCusName
        {
            get { return _fCusName; }
            set { _fCusName = value; }
        }
        public string fUseType
        {
            set
            {
                _fUseType = value;
            }
            get
            {
                return _fUseType;
            }
        }
        public string fTicketType
        {
            set
            {
                _fTicketType = value;
            }
            get
            {
                return _fTicketType;
            }
        }
        public string fType
        {
            set
            {
                _fType = value;
            }
            get
            {
                return _fType;
            }
        }
        public string fCode
        {
            set
            {
                _fCode = value;
            }
            get
            {
                return _fCode;
            }
        }
        public string fMoney
        {
            set
            {
                _fMoney = value;
            }
            get
            {
                return _fMoney;
            }
        }
        public string fName
        {
            set
            {
                _fName = value;
            }
            get
            {
                return _fName;
            }
        }
        /// <summary>
        /// All eleven fields start as string.Empty, so unset fields read as empty strings rather
        /// than null.
        /// </summary>
        private string _fCode = string.Empty;
        private string _fMoney = string.Empty;
        private string _fName = string.Empty;
        private string _fType = string.Empty;
        private string _fTicketType = string.Empty;
        private string _fUseType = string.Empty;
        private string _fCardNum = string.Empty;
        private string _fCusCode = string.Empty;
        private string _fMainId = string.Empty;
        private string _fCusPhoneLast = string.Empty;
        private string _fCusName = string.Empty;

        public QueryCardRetInfo()
        {

        }


    }
}
