/*
 * Plain data holders for a payment result. PayResultInfoBasePlatformResponseData carries result,
 * logic and message strings plus one PayResultInfoBaseMapResponseInfo, which carries shop and
 * order strings, a list of jalvinoPayOrderInfo rows, a Coupon list and a single Coupon.
 * PayResultInfo in PublicBase.cs holds an instance of the outer type, so data is reached through
 * basePlatformResponseData, then baseMapResponse, then rows. Every member is an unchecked get/set
 * pair over a private field with no shared state. Every reference field starts non-null, so a new
 * object can be walked down to its lists without null tests.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    public class PayResultInfoBasePlatformResponseData
    {
        /// <summary>
        /// Created eagerly so baseMapResponse is non-null on a new object; the setter still accepts
        /// null, after which reading nested fields through it would throw.
        /// </summary>
        private PayResultInfoBaseMapResponseInfo _baseMapResponse = new PayResultInfoBaseMapResponseInfo();
        public PayResultInfoBaseMapResponseInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }


        /// <summary>
        /// String fields start as string.Empty rather than null, so comparisons and concatenation
        /// work on an untouched instance.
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

    public class PayResultInfoBaseMapResponseInfo
    {
        private string _fCusCode = string.Empty;

        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }

        private string _fOrderNumber = string.Empty;
        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }


        private string _fShopName = string.Empty;
        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }


        private string _fPayNum = string.Empty;
        public string fPayNum
        {
            get { return _fPayNum; }
            set { _fPayNum = value; }
        }


        /// <summary>
        /// The public name is rows, not the field name, so renaming the property changes what
        /// callers and any name-based binding see; the list starts empty rather than null.
        /// </summary>
        private List<jalvinoPayOrderInfo> _list = new List<jalvinoPayOrderInfo>();
        public List<jalvinoPayOrderInfo> rows
        {
            get { return _list; }
            set { _list = value; }
        }

        private List<Coupon> _array = new List<Coupon>();
        public List<Coupon> array
        {
            get { return _array; }
            set { _array = value; }
        }

        /// <summary>
        /// pojo starts as a fresh Coupon alongside the array list of Coupon; the two are
        /// independent and nothing here keeps them in step.
        /// </summary>
        private Coupon _pojo = new Coupon();
        public Coupon pojo
        {
            get { return _pojo; }
            set { _pojo = value; }
        }


        /// <summary>
        /// flag is a string whose default is the text "true", not a bool, so callers must compare
        /// text; an instance that is never assigned reads as "true".
        /// </summary>
        private string _flag = "true";
        public string flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        private string _type = "";
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _ratio = "";
        public string ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }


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

    /// <summary>
    /// Holds one order row as stored in PayResultInfoBaseMapResponseInfo.rows; its fields are
    /// declared together below and exposed through matching properties, with no validation.
    /// </summary>
    public class jalvinoPayOrderInfo
    {
        private string _fOrderNum = "";
        private string _fThirdOrderNum = "";
        /// <summary>
        /// fFee is the only numeric field in this type, a long starting at 0; every other field
        /// here is a string defaulting to "".
        /// </summary>
        private long _fFee = 0;
        private string _fEvmetorPayId = "";
        private string _fModifyTime = "";
        private string _fThirdPayWay = "";
        private string _fPayer = "";
        private string _fCusPhone = "";
        private string _stateDetail = "";
        private string _fOperName = "";
        private string _fShopName = "";
        private string _fOrderType = "";


        public string fPayer
        {
            get { return _fPayer; }
            set { _fPayer = value; }
        }

        public string fCusPhone
        {
            get { return _fCusPhone; }
            set { _fCusPhone = value; }
        }

        public string stateDetail
        {
            get { return _stateDetail; }
            set { _stateDetail = value; }
        }

        public string fOperName
        {
            get { return _fOperName; }
            set { _fOperName = value; }
        }

        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }

        public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }

        public string fThirdPayWay
        {
            get { return _fThirdPayWay; }
            set { _fThirdPayWay = value; }
        }

        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }

        public string fThirdOrderNum
        {
            get { return _fThirdOrderNum; }
            set { _fThirdOrderNum = value; }
        }

        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }

        public string fEvmetorPayId
        {
            get { return _fEvmetorPayId; }
            set { _fEvmetorPayId = value; }
        }

        public string fModifyTime
        {
            get { return _fModifyTime; }
            set { _fModifyTime = value; }
        }
    }
}
