/*
 * Defines the reply envelopes for three RechargeBack calls, all nested the same way: an outer
 * class with resultCode, logicCode and resultMsg strings and a basePlatformResponseData object,
 * whose baseMapResponse holds the payload. RechargeBackRet carries a ResultModel with a
 * rechargeList and a memberInfo record, RechargeBackContirmRet carries a single RechargeBackInfo,
 * and RechargeBackDatailRet carries a rows list of RechargeBackDetail. Every level is created in
 * its field initializer, so a freshly built envelope can be walked down to its payload without
 * null checks.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Functions
{
    public class RechargeBackRet
    {
        /// <summary>
        /// Created eagerly so basePlatformResponseData.baseMapResponse is reachable on a new
        /// instance before anything is assigned.
        /// </summary>
        private RechargeBackRetData _basePlatformResponseData = new RechargeBackRetData();

        /// <summary>
        /// The three status strings start empty and are stored as given; nothing here reads them or
        /// ties them to the payload.
        /// </summary>
        private string _resultCode = string.Empty;

        private string _logicCode = string.Empty;

        private string _resultMsg = string.Empty;

        public RechargeBackRetData basePlatformResponseData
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
    public class RechargeBackRetData
    {



        private ResultModel _baseMapResponse =  new ResultModel();

        public ResultModel baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }



    }

    /// <summary>
    /// Same shape as RechargeBackRet with a different payload type; the three envelopes share no
    /// base class, so code that reads the status strings has to handle each type on its own.
    /// </summary>
    public class RechargeBackContirmRet
    {
        private RechargeBackContirmRetData _basePlatformResponseData = new RechargeBackContirmRetData();

        private string _resultCode = string.Empty;

        private string _logicCode = string.Empty;

        private string _resultMsg = string.Empty;

        public RechargeBackContirmRetData basePlatformResponseData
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
    public class RechargeBackContirmRetData
    {



        /// <summary>
        /// The payload is one RechargeBackInfo, created here so its lists and strings are already
        /// initialised.
        /// </summary>
        private RechargeBackInfo _baseMapResponse =   new RechargeBackInfo();
        public RechargeBackInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }



    }

    public class RechargeBackDatailRet
    {
        private RechargeBackDatailRetData _basePlatformResponseData = new RechargeBackDatailRetData();

        private string _resultCode = string.Empty;

        private string _logicCode = string.Empty;

        private string _resultMsg = string.Empty;

        public RechargeBackDatailRetData basePlatformResponseData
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
    public class RechargeBackDatailRetData
    {



        private RechargeBackDatailRetDataRows _baseMapResponse =  new RechargeBackDatailRetDataRows();
 /// <summary>
 /// This payload is wrapped one level deeper than the other two: the full path is
 /// basePlatformResponseData.baseMapResponse.rows.
 /// </summary>
 public RechargeBackDatailRetDataRows baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }



    }

    public class RechargeBackDatailRetDataRows
    {
        /// <summary>
        /// Starts as an empty list, so an empty reply and a rows list that was never set look the
        /// same.
        /// </summary>
        private List<RechargeBackDetail> _rows = new List<RechargeBackDetail>();

        public List<RechargeBackDetail> rows
        {
            get { return _rows; }
            set { _rows = value; }
        }
    }
    public class ResultModel
    {
        /// <summary>
        /// rechargeList and memberInfo are independent members; nothing here links list entries to
        /// the member record.
        /// </summary>
        private List<RechargeBackPlanInFo> _rechargeList =  new List<RechargeBackPlanInFo>();

        private RechargeBackInfo _memberInfo =  new RechargeBackInfo();


        public List<RechargeBackPlanInFo> rechargeList
        {
            get { return _rechargeList; }
            set { _rechargeList = value; }
        }
         public RechargeBackInfo memberInfo
        {
            get { return _memberInfo; }
            set { _memberInfo = value; }
        }
    }
}
