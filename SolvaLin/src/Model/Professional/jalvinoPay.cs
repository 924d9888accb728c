/*
 * Declares data holders for a payment flow and several server replies. jalvinoPay gathers the
 * fields of an outgoing payment or refund request, and jalvinoPayResult carries the answer. The
 * remaining types wrap replies for a delivery-order lookup, a refund-in-payment lookup, POS
 * parameters and ticket amounts. Each wrapper has the same shape: resultCode, logicCode and
 * resultMsg beside basePlatformResponseData, whose single baseMapResponse holds the payload. Every
 * wrapper and data level builds its child in a field initializer, so a new wrapper can be walked
 * down to its payload without null checks. No type here has behavior beyond get and set.
 */
using System;
using System.Collections.Generic;


namespace SolvaLin.Model.Professional
{
    #region 

    /// <summary>
    /// Every member is a string defaulting to empty, amounts included, so whoever fills
    /// total_amount chooses its number format and any reader must parse it.
    /// </summary>
    public class jalvinoPay
    {
        private string _branch_no = string.Empty;
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }

        private string _softdog_id = string.Empty;
        public string softdog_id
        {
            get { return _softdog_id; }
            set { _softdog_id = value; }
        }


        /// <summary>
        /// app_name, app_ver and payc_ver are free strings with no format rule here; an unset one
        /// stays empty rather than null.
        /// </summary>
        private string _app_name = string.Empty;
        public string app_name
        {
            get { return _app_name; }
            set { _app_name = value; }
        }

        private string _app_ver = string.Empty;
        public string app_ver
        {
            get { return _app_ver; }
            set { _app_ver = value; }
        }

        private string _payc_ver = string.Empty;
        public string payc_ver
        {
            get { return _payc_ver; }
            set { _payc_ver = value; }
        }

        /// <summary>
        /// evmetor_pay_id, evmetor_posid and evmetor_oper_id hold identifiers as text; nothing in
        /// this class checks that they are filled before the object is used.
        /// </summary>
        private string _evmetor_pay_id = string.Empty;
        public string evmetor_pay_id
        {
            get { return _evmetor_pay_id; }
            set { _evmetor_pay_id = value; }
        }


        private string _order_title = string.Empty;
        public string order_title
        {
            get { return _order_title; }
            set { _order_title = value; }
        }

        private string _total_amount = string.Empty;
        public string total_amount
        {
            get { return _total_amount; }
            set { _total_amount = value; }
        }

        /// <summary>
        /// out_trade_no also appears in jalvinoPayResult under the same name, so a reply can be
        /// matched to its request by comparing the two strings.
        /// </summary>
        private string _out_trade_no = string.Empty;
        public string out_trade_no
        {
            get { return _out_trade_no; }
            set { _out_trade_no = value; }
        }

        /// <summary>
        /// branch_name and branch_no are independent fields; setting one does not fill or check the
        /// other.
        /// </summary>
        private string _branch_name = string.Empty;
        public string branch_name
        {
            get { return _branch_name; }
            set { _branch_name = value; }
        }

        private string _evmetor_posid = string.Empty;
        public string evmetor_posid
        {
            get { return _evmetor_posid; }
            set { _evmetor_posid = value; }
        }

        private string _evmetor_oper_id = string.Empty;
        public string evmetor_oper_id
        {
            get { return _evmetor_oper_id; }
            set { _evmetor_oper_id = value; }
        }

        private string _evmetor_oper_name = string.Empty;
        public string evmetor_oper_name
        {
            get { return _evmetor_oper_name; }
            set { _evmetor_oper_name = value; }
        }

        /// <summary>
        /// Like every field here, auth_code defaults to string.Empty, so an unset value and one set
        /// to "" look the same.
        /// </summary>
        private string _auth_code = string.Empty;
        public string auth_code
        {
            get { return _auth_code; }
            set { _auth_code = value; }
        }

        /// <summary>
        ///  支付方式。
        /// </summary>
        private string _pay_way = string.Empty;
        public string pay_way
        {
            get { return _pay_way; }
            set { _pay_way = value; }
        }

        /// <summary>
        /// （退款的时候上传交易时间）。
        /// </summary>
        private string _OrgTradeTime = string.Empty;
        /// <summary>
        /// Kept as text with no format check, so the layout of the time string is decided entirely
        /// by the code that fills it.
        /// </summary>
        public string OrgTradeTime
        {
            get { return _OrgTradeTime; }
            set { _OrgTradeTime = value; }
        }
    }


    #endregion

    #region 六运返回实体类

    /// <summary>
    /// 六运返回实体类
    /// </summary>
    public class jalvinoPayResult
    {
        /// <summary>
        /// code and msg start empty, so a result that was never filled looks the same as one whose
        /// status fields came back empty.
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


        /// <summary>
        /// trade_no and out_trade_no are separate strings; the class requires neither to be set,
        /// and both stay empty until assigned.
        /// </summary>
        private string _trade_no = string.Empty;
        public string trade_no
        {
            get { return _trade_no; }
            set { _trade_no = value; }
        }


        private string _pay_way = string.Empty;
        public string pay_way
        {
            get { return _pay_way; }
            set { _pay_way = value; }
        }

        /// <summary>
        /// trade_status is free text with no fixed set of values enforced here, so callers compare
        /// the raw strings.
        /// </summary>
        private string _trade_status = string.Empty;
        public string trade_status
        {
            get { return _trade_status; }
            set { _trade_status = value; }
        }


        private string _out_trade_no = string.Empty;
        public string out_trade_no
        {
            get { return _out_trade_no; }
            set { _out_trade_no = value; }
        }


    }
    #endregion

    #region 查询配送订单基础信息
    /// <summary>
    /// Wraps the delivery-order reply with the same status strings as the other wrappers;
    /// basePlatformResponseData is created here so the payload path is never null on a new object.
    /// </summary>
    public class QuerySelfDeliveryOrderInfoByOrderNumServletRet
    {
        private QuerySelfDeliveryOrderInfoByOrderNumServletRetData _basePlatformResponseData = new QuerySelfDeliveryOrderInfoByOrderNumServletRetData();
        public QuerySelfDeliveryOrderInfoByOrderNumServletRetData basePlatformResponseData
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
    /// Holds only the detail object, created in its initializer.
    /// </summary>
    public class QuerySelfDeliveryOrderInfoByOrderNumServletRetData
    {
        private QuerySelfDeliveryOrderInfoByOrderNumServletRetDetail _baseMapResponse = new QuerySelfDeliveryOrderInfoByOrderNumServletRetDetail();
        public QuerySelfDeliveryOrderInfoByOrderNumServletRetDetail baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }


    }

    /// <summary>
    /// Both lists start empty rather than null, so a loop over selfDeliveryOrderList or
    /// orderSubInfoList on a new or partly filled object runs zero times. Assigning null through a
    /// setter removes that guarantee.
    /// </summary>
    public class QuerySelfDeliveryOrderInfoByOrderNumServletRetDetail
    {

        private List<QuerySelfDeliveryOrderListServlet> _selfDeliveryOrderList = new List<QuerySelfDeliveryOrderListServlet>();
        public List<QuerySelfDeliveryOrderListServlet> selfDeliveryOrderList
        {
            get { return _selfDeliveryOrderList; }
            set { _selfDeliveryOrderList = value; }
        }

        private List<QuerySelfDeliverySubInfo> _orderSubInfoList = new List<QuerySelfDeliverySubInfo>();
        public List<QuerySelfDeliverySubInfo> orderSubInfoList
        {
            get { return _orderSubInfoList; }
            set { _orderSubInfoList = value; }
        }


    }

    /// <summary>
    /// One line of goods in a delivery order. Counts and amounts use different types: fGoodsSubNum,
    /// goodNum, fGoodsNum and fGoodsCount are strings, while fGoodsSumAmount, fGoodsPrice,
    /// fGoodsNeedsIntegral, fRefundGoodsCount and fKTGoodsCount are 64-bit integers starting at 0.
    /// </summary>
    public class QuerySelfDeliverySubInfo
    {
        private string _fShelfName = "";
        public string fShelfName
        {
            get { return _fShelfName; }
            set { _fShelfName = value; }
        }

        private string _fGoodsSubNum = "";
        public string fGoodsSubNum
        {
            get { return _fGoodsSubNum; }
            set { _fGoodsSubNum = value; }
        }

        private string _fGoodsSizeName = "";
        public string fGoodsSizeName
        {
            get { return _fGoodsSizeName; }
            set { _fGoodsSizeName = value; }
        }

        private string _fGoodsColorName = "";
        public string fGoodsColorName
        {
            get { return _fGoodsColorName; }
            set { _fGoodsColorName = value; }
        }

        private string _fIfGift = "";
        public string fIfGift
        {
            get { return _fIfGift; }
            set { _fIfGift = value; }
        }

        /// <summary>
        /// Int64 holds whole numbers only, so any fractional value must be converted by the caller
        /// before assignment.
        /// </summary>
        private Int64 _fGoodsSumAmount = 0;
        public Int64 fGoodsSumAmount
        {
            get { return _fGoodsSumAmount; }
            set { _fGoodsSumAmount = value; }
        }

        private string _goodNum = string.Empty;
        public string goodNum
        {
            get { return _goodNum; }
            set { _goodNum = value; }
        }
        private string _fGoodsNum = string.Empty;
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        private string _fGoodsName = string.Empty;
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        private Int64 _fGoodsPrice = 0;
        public Int64 fGoodsPrice
        {
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }

        private Int64 _fGoodsNeedsIntegral = 0;
        public Int64 fGoodsNeedsIntegral
        {
            get { return _fGoodsNeedsIntegral; }
            set { _fGoodsNeedsIntegral = value; }
        }

        private string _fGoodsCount = string.Empty;
        public string fGoodsCount
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }
        /// <summary>
        /// fRefundGoodsCount and fKTGoodsCount are numbers while fGoodsCount is a string. Checking
        /// a refund count of 1 against fGoodsCount "3", for example, first needs long.Parse("3").
        /// </summary>
        private Int64 _fRefundGoodsCount = 0;
        public Int64 fRefundGoodsCount
        {
            get { return _fRefundGoodsCount; }
            set { _fRefundGoodsCount = value; }
        }
        private Int64 _fKTGoodsCount = 0;
        public Int64 fKTGoodsCount
        {
            get { return _fKTGoodsCount; }
            set { _fKTGoodsCount = value; }
        }

        private string _fItemSize = string.Empty;
        public string fItemSize
        {
            get { return _fItemSize; }
            set { _fItemSize = value; }
        }

        private string _fGoodsTypeName = string.Empty;
        public string fGoodsTypeName
        {
            get { return _fGoodsTypeName; }
            set { _fGoodsTypeName = value; }
        }

        private string _fBrandName = string.Empty;
        public string fBrandName
        {
            get { return _fBrandName; }
            set { _fBrandName = value; }
        }





    }
    #endregion

    #region 支付中退货查询
    /// <summary>
    /// Wrapper for the refund-in-payment lookup, with the usual status strings and a data level
    /// created up front.
    /// </summary>
    public class loadRepealPayListRet
    {
        private loadRepealPayListRetData _basePlatformResponseData = new loadRepealPayListRetData();
        public loadRepealPayListRetData basePlatformResponseData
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
    /// Created in its initializer like the other data levels, so
    /// basePlatformResponseData.baseMapResponse is non-null on a new wrapper.
    /// </summary>
    public class loadRepealPayListRetData
    {
        private loadRepealPayList _baseMapResponse = new loadRepealPayList();
        public loadRepealPayList baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }
    /// <summary>
    /// Unlike most holders here, several members start without a value. goodsList is null, and
    /// paySeq and kzPaySeq are null strings, while repealFee starts at 0 and the other strings at
    /// empty. Readers must null-check goodsList before looping.
    /// </summary>
    public class loadRepealPayListRetDetail
    {
        /// <summary>
        /// This field is declared public, so code can change it directly or through operFlg; both
        /// reach the same storage.
        /// </summary>
        public string _operFlg = string.Empty;
        public string operFlg
        {
            get { return _operFlg; }
            set { _operFlg = value; }
        }
        /// <summary>
        /// Held as a double starting at 0; an unset refund fee cannot be told apart from a fee of
        /// zero.
        /// </summary>
        private double _repealFee;
        public double repealFee
        {
            get { return _repealFee; }
            set { _repealFee = value; }
        }
        private List<Good> _goodsList;
        public List<Good> goodsList
        {
            get { return _goodsList; }
            set { _goodsList = value; }
        }
        private string _paySeq;
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }
        private string _kzPaySeq;
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }

        private string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }


        private string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }


        private string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        private string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }


        private string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }






    }
    #endregion

    #region POS 
    /// <summary>
    /// Wrapper for the POS parameter reply, with the same status strings and an eagerly built data
    /// level.
    /// </summary>
    public class kzParamRet
    {
        private kzParamRetData _basePlatformResponseData = new kzParamRetData();
        public kzParamRetData basePlatformResponseData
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
    /// Holds the kzParamInfo payload, created in its initializer.
    /// </summary>
    public class kzParamRetData
    {
        private kzParamInfo _baseMapResponse = new kzParamInfo();
        public kzParamInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }

    }


    /// <summary>
    /// Every setting is a string, including pageSize and readPort, so numeric use needs parsing.
    /// Most start as string.Empty; the three posPrinter fields start as "", which is the same
    /// value.
    /// </summary>
    public class kzParamInfo
    {
        private string _merCode = string.Empty;
        public string merCode
        {
            get { return _merCode; }
            set { _merCode = value; }
        }
        private string _termCode = string.Empty;
        public string termCode
        {
            get { return _termCode; }
            set { _termCode = value; }
        }
        private string _payKey = string.Empty;
        public string payKey
        {
            get { return _payKey; }
            set { _payKey = value; }
        }
        private string _pageSize = string.Empty;
        public string pageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        private string _posPrinterShop = "";
        public string posPrinterShop
        {
            get { return _posPrinterShop; }
            set { _posPrinterShop = value; }
        }
        private string _payPrintPage = string.Empty;
        public string payPrintPage
        {
            get { return _payPrintPage; }
            set { _payPrintPage = value; }
        }
        /// <summary>
        /// Like the other page and key settings, this has no validation; an absent value simply
        /// stays empty.
        /// </summary>
        private string _kzPringPage = string.Empty;
        public string kzPringPage
        {
            get { return _kzPringPage; }
            set { _kzPringPage = value; }
        }
        private string _readIC = string.Empty;
        public string readIC
        {
            get { return _readIC; }
            set { _readIC = value; }
        }
        private string _payTo = string.Empty;
        public string payTo
        {
            get { return _payTo; }
            set { _payTo = value; }
        }
        private string _cancelPay = string.Empty;
        public string cancelPay
        {
            get { return _cancelPay; }
            set { _cancelPay = value; }
        }
        private string _detAndgoWait = string.Empty;
        public string detAndgoWait
        {
            get { return _detAndgoWait; }
            set { _detAndgoWait = value; }
        }
        private string _changeTab = string.Empty;
        public string changeTab
        {
            get { return _changeTab; }
            set { _changeTab = value; }
        }
        private string _delT = string.Empty;
        public string delT
        {
            get { return _delT; }
            set { _delT = value; }
        }
        private string _chearZer = string.Empty;
        public string chearZer
        {
            get { return _chearZer; }
            set { _chearZer = value; }
        }
        private string _readPort = string.Empty;
        public string readPort
        {
            get { return _readPort; }
            set { _readPort = value; }
        }
        private string _posPrinterName = "";
        public string posPrinterName
        {
            get { return _posPrinterName; }
            set { _posPrinterName = value; }
        }
        private string _posPrinterPhone = "";
        public string posPrinterPhone
        {
            get { return _posPrinterPhone; }
            set { _posPrinterPhone = value; }
        }
    }
    #endregion

    #region 获取返券金额返回
    /// <summary>
    /// Wrapper for the ticket-amount reply, with the usual status strings and an eagerly built data
    /// level.
    /// </summary>
    public class autoUseTicketServletRet
    {
        private autoUseTicketServletRetData _basePlatformResponseData = new autoUseTicketServletRetData();
        public autoUseTicketServletRetData basePlatformResponseData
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
    public class autoUseTicketServletRetData
    {

        /// <summary>
        /// The payload is a dictionary rather than a class, created empty. Reading a missing key
        /// through the indexer throws KeyNotFoundException, while TryGetValue returns false and
        /// leaves the out value at 0. Keys use the default string comparer, so lookups are
        /// case-sensitive.
        /// </summary>
        private Dictionary<string, double> _baseMapResponse = new Dictionary<string, double>();
        public Dictionary<string, double> baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }

    }
    #endregion
}
