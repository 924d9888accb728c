/*
 * Plain data holders for a print payload, nested as a response: RePrinter carries three status
 * strings and a RePrinterData. That wraps one printerModel, which holds the header fields plus two
 * lists, Rows of printerGood and payList of printerPayList. None of these types does anything
 * beyond get and set, so nothing validates or links the values; totals, counts and lines are
 * whatever the caller assigns. Every reference-typed member starts non-null (an empty string, "0",
 * a new object or an empty list), except three printerModel strings that start as null.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Functions
{
    /// <summary>
    /// Building one also builds a RePrinterData and, through it, a printerModel with two empty
    /// lists. So basePlatformResponseData.baseMapResponse.Rows can be walked on a fresh instance
    /// without null checks, but only until a setter is given null.
    /// </summary>
    public class RePrinter
    {
        private RePrinterData _basePlatformResponseData = new RePrinterData();
        public RePrinterData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        /// <summary>
        /// The three status strings start empty rather than null, so calling string methods on them
        /// in a default instance does not throw.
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
    /// <summary>
    /// Holds a single printerModel, not a list, unlike the list-shaped baseMapResponse in the other
    /// response types.
    /// </summary>
    public class RePrinterData {

        private printerModel _baseMapResponse = new printerModel();
        public printerModel baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    /// <summary>
    /// One item line. fGoodsSumAmount and fInterger are long, fGoodsCount and fSurplusCount are
    /// int, and fSurplus is a string. Nothing keeps fSurplus and fSurplusCount in step, so each
    /// must be set on its own.
    /// </summary>
    public class printerGood
    {
        private string _fGoodsSubNum = "";
        private string _fGoodsSizeName = "";
        private string _fGoodsColorName = "";
        private string _asstistandCode = "";
        private int _fSurplusCount = 0;
        private string _fGoodsName = "";
        private long _fGoodsSumAmount = 0;
        private int _fGoodsCount = 0;
        /// <summary>
        /// Starts as the text "0", not empty, so int.Parse on a default item gives 0 instead of
        /// throwing a FormatException.
        /// </summary>
        private string _fSurplus = "0";
        private string _fGoodsNum = "";
        private long _fInterger = 0;

        public string fGoodsSubNum
        {
            get { return _fGoodsSubNum; }
            set { _fGoodsSubNum = value; }
        }
        public string fGoodsSizeName {
            get { return _fGoodsSizeName; }
            set { _fGoodsSizeName = value; }
        }
        public string fGoodsColorName {
            get { return _fGoodsColorName; }
            set { _fGoodsColorName = value; }
        }
        public int fSurplusCount
        {
            get { return _fSurplusCount; }
            set { _fSurplusCount = value; }
        }
        public string asstistandCode
        {
            get { return _asstistandCode; }
            set { _asstistandCode = value; }
        }
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        public long fGoodsSumAmount
        {
            get { return _fGoodsSumAmount; }
            set { _fGoodsSumAmount = value; }
        }
        public string fSurplus
        {
            get { return _fSurplus; }
            set { _fSurplus = value; }
        }
        public int fGoodsCount
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }

        public long fInterger {
            get { return _fInterger; }
            set { _fInterger = value; }
        }
    }
    /// <summary>
    /// One payment line holding a name and an fFee as a long. payList keeps no running total, so a
    /// reader must add the entries itself; for example, fees of 300 and 200 sum to 500.
    /// </summary>
    public class printerPayList {

        private string _payName = "";
        private long _fFee = 0;

        public string payName
        {
            get { return _payName; }
            set { _payName = value; }
        }
        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }
    }
    /// <summary>
    /// A flat set of fields, grouped only by the marker comments further down. The code ties no
    /// field to any job type, so fields that are never set simply keep their defaults.
    /// </summary>
    public class printerModel {
        private string _fAddress = "";
        public string fAddress
        {
            get { return _fAddress; }
            set { _fAddress = value; }
        }
        /// <summary>
        /// fSaleInterger, fReInterger, returnType, retMoney, retAftMoney and the three fRechage
        /// fields are strings that start as "0", so parsing a default instance yields zero. The
        /// long fields start at the number 0.
        /// </summary>
        private string _fSaleInterger = "0";
        public string fSaleInterger { 
            get { return _fSaleInterger; }
             set { _fSaleInterger = value; }
        }
        private string _fReInterger = "0";
        public string fReInterger
        {
            get { return _fReInterger; }
            set { _fReInterger = value; }
        }

        /// <summary>
        /// Unlike the other strings here, fExtractSendStartTime, fExtractSendEndTime and
        /// fDeliveryType start as null. Readers must test for null before calling string methods on
        /// these three, and for them null and "" are different states.
        /// </summary>
        private string _fExtractSendStartTime = null;
        public string fExtractSendStartTime {
            get { return _fExtractSendStartTime; }
            set { _fExtractSendStartTime = value; }
        }

        private string _fExtractSendEndTime = null;
        public string fExtractSendEndTime
        {
            get { return _fExtractSendEndTime; }
            set { _fExtractSendEndTime = value; }
        }

        private string _fDeliveryType = null;
        public string fDeliveryType
        {
            get { return _fDeliveryType; }
            set { _fDeliveryType = value; }
        }

        private string _returnType = "0";
        public string returnType
        {
            get { return _returnType; }
            set { _returnType = value; }
        }

        private string _asstistandCode = "";
        public string asstistandCode
        {
            get { return _asstistandCode; }
            set { _asstistandCode = value; }
        }

        private int _fBuyNumber = 0;
        public int fBuyNumber
        {
            get { return _fBuyNumber; }
            set { _fBuyNumber = value; }
        }

        private string _packageName = "";
        public string packageName
        {
            get { return _packageName; }
            set { _packageName = value; }
        }

        private long _fPackageOrigPrice = 0;
        public long fPackageOrigPrice {
            get { return _fPackageOrigPrice; }
            set { _fPackageOrigPrice = value; }
        }

        private long _fPackageRetuenAmount = 0;
        public long fPackageRetuenAmount {
            get { return _fPackageRetuenAmount; }
            set { _fPackageRetuenAmount = value; }
        }


        /// <summary>
        /// Both lists start empty, not null, so a foreach over payList or Rows on a default model
        /// runs zero times. Assigning a list replaces the instance rather than merging into it.
        /// </summary>
        private List<printerPayList> _payList = new List<printerPayList>();
        public List<printerPayList> payList {
            get { return _payList; }
            set { _payList = value; }
        }

        private List<printerGood> _Rows = new List<printerGood>();
        public List<printerGood> Rows {
            get { return _Rows; }
            set { _Rows = value; }
        }        

        /// <summary>
        /// fpayType and fPayType are distinct properties whose names differ only in letter case,
        /// each with its own backing field. A value written through one is not seen through the
        /// other.
        /// </summary>
        private string _fpayType = string.Empty;
        public string fpayType { get { return _fpayType; } set { _fpayType = value; } }

        private string _OperName = string.Empty;
        public string OperName { get { return _OperName; } set { _OperName = value; } }

        private string _fUuId = string.Empty;
        public string fUuId { get { return _fUuId; } set { _fUuId = value; } }

        private string _pkName = string.Empty;
        public string pkName { get { return _pkName; } set { _pkName = value; } }

        private string _retMoney = "0";
        public string retMoney { get { return _retMoney; } set { _retMoney = value; } }

        private string _retAftMoney = "0";
        public string retAftMoney { get { return _retAftMoney; } set { _retAftMoney = value; } }

        //-------------充值-------------
        private string _pfRechageBefMoney = "0";
        public string fRechageBefMoney { get { return _pfRechageBefMoney; } set { _pfRechageBefMoney = value; } }

        private string _fRechageaftMoney = "0";
        public string fRechageaftMoney { get { return _fRechageaftMoney; } set { _fRechageaftMoney = value; } }

        private string _fRechageMoney = "0";
        public string fRechageMoney { get { return _fRechageMoney; } set { _fRechageMoney = value; } }

        //-------------买单-------------
        private string _fCusName = string.Empty;
        public string fCusName { get { return _fCusName; } set { _fCusName = value; } }

        /// <summary>
        /// fBeforeFee, fBeforeIntegral and fBeforeItemCount start at 0, so a default value cannot
        /// be told apart from a real zero.
        /// </summary>
        private long _fBeforeFee = 0;
        public long fBeforeFee { get { return _fBeforeFee; } set { _fBeforeFee = value; } }

        private long _fBeforeIntegral = 0;
        public long fBeforeIntegral { get { return _fBeforeIntegral; } set { _fBeforeIntegral = value; } }

        private long _fBeforeItemCount = 0;
        public long fBeforeItemCount { get { return _fBeforeItemCount; } set { _fBeforeItemCount = value; } }

        //+++++++++++订单查询++++++++++++
        //fOrderNumber
        private string _fOrderNumber = string.Empty;
        public string fOrderNumber { get { return _fOrderNumber; } set { _fOrderNumber = value; } }
        //fBuildMemberCode
        private string _fBuildMemberCode = string.Empty;
        public string fBuildMemberCode { get { return _fBuildMemberCode; } set { _fBuildMemberCode = value; } }
        //fPhone
        private string _fPhone = string.Empty;
        public string fPhone { get { return _fPhone; } set { _fPhone = value; } }
        //fOrderMoney
        private long _fOrderMoney = 0;
        public long fOrderMoney { get { return _fOrderMoney; } set { _fOrderMoney = value; } }
        //payName
        private string _payName = string.Empty;
        /// <summary>
        /// This payName is separate from printerPayList.payName; setting one does not fill the
        /// other.
        /// </summary>
        public string payName { get { return _payName; } set { _payName = value; } }
        //fBuildTime
        private string _fBuildTime = string.Empty;
        public string fBuildTime { get { return _fBuildTime; } set { _fBuildTime = value; } }
        //fOperId
        private string _fOperId = string.Empty;
        public string fOperId { get { return _fOperId; } set { _fOperId = value; } }       
        //fGoodsNum
        private string _fGoodsNum = string.Empty;
        /// <summary>
        /// Independent of the fGoodsNum on each printerGood row; the model keeps no link between
        /// them.
        /// </summary>
        public string fGoodsNum { get { return _fGoodsNum; } set { _fGoodsNum = value; } }
        //fPayType
        private string _fPayType = string.Empty;
        public string fPayType { get { return _fPayType; } set { _fPayType = value; } }
        //fPayState
        private string _fPayState = string.Empty;
        public string fPayState { get { return _fPayState; } set { _fPayState = value; } }
        //fRemarks
        private string _fRemarks = string.Empty;
        public string fRemarks { get { return _fRemarks; } set { _fRemarks = value; } }
        //fOrderTime
        private string _fOrderTime = "";
        public string fOrderTime { get { return _fOrderTime; } set { _fOrderTime = value; } }
        //fWaybillId
        private string _fWaybillId = "";
        public string fWaybillId { get { return _fWaybillId; } set { _fWaybillId = value; } }
        //fLogisFreight
        private long _fLogisFreight = 0;
        public long fLogisFreight { get { return _fLogisFreight; } set { _fLogisFreight = value; } }
        //+++++++++++订单查询++++++++
    }
}
