/*
 * Data holders for two responses. BasePlatformResponseData wraps one BaseMapResponseInfo, which
 * gathers shop, sequence, operator, member, integral and money fields plus lists of
 * PayPrintTicketBean, CompletionRetDetailInfo and Good. PayResultInfo wraps the
 * PayResultInfoBasePlatformResponseData from PayResultInfoBase.cs together with a
 * ThirdPayParamInfo list and its own result strings. All members are unchecked get/set pairs over
 * private fields with non-null initial values, so nested objects and lists can be read on a new
 * instance without null tests.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    #region 1.0获取积分、优惠权益等基础界面信息接口

    public class BasePlatformResponseData
    {
        /// <summary>
        /// Built at construction so a fresh response exposes an empty map object instead of null.
        /// </summary>
        private BaseMapResponseInfo _baseMapResponse = new BaseMapResponseInfo();
        public BaseMapResponseInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    public class BaseMapResponseInfo
    {
        private List<PayPrintTicketBean> _payToTicketInfo = new List<PayPrintTicketBean>();
        public List<PayPrintTicketBean> payToTicketInfo
        {
            get { return _payToTicketInfo; }
            set { _payToTicketInfo = value; }
        }

        private string _shopName = string.Empty;
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }


        private string _paySeq = string.Empty;
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }

        private string _kzPaySeq = string.Empty;
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }

        private string _fOperId = string.Empty;
        public string fOperId
        {
            get { return _fOperId; }
            set { _fOperId = value; }
        }

        private string _operTime = string.Empty;
        public string operTime
        {
            get { return _operTime; }
            set { _operTime = value; }
        }

        private string _memberId = string.Empty;
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        private string _myPhone = string.Empty;
        public string myPhone
        {
            get { return _myPhone; }
            set { _myPhone = value; }
        }

        private string _thisTimeIntegral = string.Empty;
        public string thisTimeIntegral
        {
            get { return _thisTimeIntegral; }
            set { _thisTimeIntegral = value; }
        }

        private string _totalIntegral = string.Empty;
        public string totalIntegral
        {
            get { return _totalIntegral; }
            set { _totalIntegral = value; }
        }

        /// <summary>
        /// usePayResultList starts as an empty list, so iterating it on an unfilled response yields
        /// nothing rather than throwing.
        /// </summary>
        private List<CompletionRetDetailInfo> _usePayResultList = new List<CompletionRetDetailInfo>();
        public List<CompletionRetDetailInfo> usePayResultList
        {
            get { return _usePayResultList; }
            set { _usePayResultList = value; }
        }

        /// <summary>
        /// These money amounts are strings defaulting to "0" rather than empty, so an untouched
        /// instance parses as zero; giveMoney below is a double, so the two kinds need different
        /// handling.
        /// </summary>
        private string _kzDiscountMoney = "0";
        public string kzDiscountMoney
        {
            get { return _kzDiscountMoney; }
            set { _kzDiscountMoney = value; }
        }

        private string _kzPayMoney = "0";
        public string kzPayMoney
        {
            get { return _kzPayMoney; }
            set { _kzPayMoney = value; }
        }

        private List<Good> _goodsList = new List<Good>();
        public List<Good> goodsList
        {
            get { return _goodsList; }
            set { _goodsList = value; }
        }

        private string _operFlg = string.Empty;
        public string operFlg
        {
            get { return _operFlg; }
            set { _operFlg = value; }
        }

        private string _memberName = string.Empty;
        public string memberName
        {
            get { return _memberName; }
            set { _memberName = value; }
        }

        /// <summary>
        /// offLine is a bool defaulting to false, so an instance never assigned reads as not
        /// offline.
        /// </summary>
        private bool _offLine = false;
        public bool offLine
        {
            get { return _offLine; }
            set { _offLine = value; }
        }

        private double _giveMoney = 0;
        public double giveMoney
        {
            get { return _giveMoney; }
            set { _giveMoney = value; }
        }



        private string _fOrderNumber = string.Empty;
        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }


        /// <summary>
        /// code and msg sit on the map object itself, whereas PayResultInfo keeps its result
        /// strings at the outer level.
        /// </summary>
        private string _code = string.Empty;
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }


        private string _msg = string.Empty;
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

    }
    #endregion

    #region 3.1支付结果校验接口

    public class PayResultInfo
    {
        private PayResultInfoBasePlatformResponseData _basePlatformResponseData = new PayResultInfoBasePlatformResponseData();
        public PayResultInfoBasePlatformResponseData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }


		/// <summary>
		/// Starts as an empty list and is independent of the rows list reached through
		/// basePlatformResponseData.
		/// </summary>
		private List<ThirdPayParamInfo> _fPaySubInfoList = new List<ThirdPayParamInfo>();
        public List<ThirdPayParamInfo> fPaySubInfoList
        {
            get { return _fPaySubInfoList; }
            set { _fPaySubInfoList = value; }
        }

        /// <summary>
        /// zhaoling is a string defaulting to "0" rather than empty, so parsing it as a number
        /// succeeds on an unfilled instance.
        /// </summary>
        private string _zhaoling = "0";
        public string zhaoling
        {
            get { return _zhaoling; }
            set { _zhaoling = value; }
        }


        /// <summary>
        /// These three strings share names with those in PayResultInfoBasePlatformResponseData but
        /// are separate fields, so setting one level does not update the other.
        /// </summary>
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


    #endregion
}
