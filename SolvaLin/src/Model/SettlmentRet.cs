/*
 * Models a settlement reply. SettlementRet holds resultCode, logicCode and resultMsg beside
 * basePlatformResponseData, whose baseMapResponse is a SettlementRetInfo with order numbers,
 * payment lines, goods, operator details and balance figures. ItemAccountCount and PayTypeInfo are
 * the element types of two of its lists. Every nested object and list is built in its field
 * initializer, so a new SettlementRet can be walked and its lists enumerated without null checks,
 * until something assigns null.
 */
using System;
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary>
    /// 结算返回类
    /// </summary>
    public class SettlementRet
    {
        /// <summary>
        /// Created up front so the payload path exists on a new object; a null set here makes later
        /// reads through it throw.
        /// </summary>
        private SettlementRetData _basePlatformResponseData = new SettlementRetData();
        public SettlementRetData basePlatformResponseData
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
    /// Holds only the SettlementRetInfo payload, created in its initializer.
    /// </summary>
    public class SettlementRetData
    {
        private SettlementRetInfo _baseMapResponse = new SettlementRetInfo();
        public SettlementRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary>
    /// Money is spread across types: moneyBefore, rechargeMoney, moneyAfter, payMoney, giveMoney
    /// and kzPayMoney are doubles starting at 0, while oddChange and totalGoodsMoney are strings.
    /// Combining them therefore needs parsing.
    /// </summary>
    public class SettlementRetInfo
    {
        /// <summary>
        /// fOrderNum and orderNum are two separate fields; setting one leaves the other empty.
        /// </summary>
        private string _fOrderNum = string.Empty;
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }


        /// <summary>
        /// The four lists in this class start empty, so enumerating payToTicketInfo, payList,
        /// itemAccountCountList or goodsList on a fresh object yields nothing.
        /// </summary>
        private List<PayPrintTicketBean> _payToTicketInfo = new List<PayPrintTicketBean>();
        public List<PayPrintTicketBean> payToTicketInfo
        {
            get { return _payToTicketInfo; }
            set { _payToTicketInfo = value; }
        }

        private List<PayTypeInfo> _payList = new List<PayTypeInfo>();
        public List<PayTypeInfo> payList
        {
            get { return _payList; }
            set { _payList = value; }
        }


        private string _name = string.Empty;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }


        private string _oddChange = string.Empty;
        public string oddChange
        {
            get { return _oddChange; }
            set { _oddChange = value; }
        }

        private double _giveMoney = 0;
        public double giveMoney
        {
            get { return _giveMoney; }
            set { _giveMoney = value; }
        }


        private string _paySeq = string.Empty;
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }

        private string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }


        private string _uuId = string.Empty;
        public string uuId
        {
            get { return _uuId; }
            set { _uuId = value; }
        }

        /// <summary>
        /// moneyBefore, rechargeMoney and moneyAfter are independent. Nothing here keeps moneyAfter
        /// equal to moneyBefore plus rechargeMoney; values of 10 and 5 do not make moneyAfter 15
        /// unless the caller sets it.
        /// </summary>
        private double _moneyBefore = 0;
        public double moneyBefore
        {
            get { return _moneyBefore; }
            set { _moneyBefore = value; }
        }

        private double _rechargeMoney = 0;
        public double rechargeMoney
        {
            get { return _rechargeMoney; }
            set { _rechargeMoney = value; }
        }
        private double _moneyAfter = 0;
        public double moneyAfter
        {
            get { return _moneyAfter; }
            set { _moneyAfter = value; }
        }
        private double _payMoney = 0;
        public double payMoney
        {
            get { return _payMoney; }
            set { _payMoney = value; }
        }


        private string _marketName = string.Empty;
        public string marketName
        {
            get { return _marketName; }
            set { _marketName = value; }
        }

        private List<ItemAccountCount> _itemAccountCountList = new List<ItemAccountCount>();
        public List<ItemAccountCount> itemAccountCountList
        {
            get { return _itemAccountCountList; }
            set { _itemAccountCountList = value; }
        }


        private string _orderNum = string.Empty;
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }


        private string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        private string _cusCode = string.Empty;
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }

        private string _phone = string.Empty;
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private string _time = string.Empty;
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }


        /// <summary>
        /// totalItemCount is Int64 but totalGoodsCount below is a string, so comparing the two
        /// counts needs a parse first.
        /// </summary>
        private Int64 _totalItemCount = 0;
        public Int64 totalItemCount
        {
            get { return _totalItemCount; }
            set { _totalItemCount = value; }
        }


        private string _totalGoodsCount = string.Empty;
        public string totalGoodsCount
        {
            get { return _totalGoodsCount; }
            set { _totalGoodsCount = value; }
        }


        private string _totalGoodsMoney = string.Empty;
        public string totalGoodsMoney
        {
            get { return _totalGoodsMoney; }
            set { _totalGoodsMoney = value; }
        }

        private List<Good> _goodsList = new List<Good>();
        public List<Good> goodsList
        {
            get { return _goodsList; }
            set { _goodsList = value; }
        }

        private string _kzPaySeq = string.Empty;
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }

        private string _payKey = string.Empty;
        public string payKey
        {
            get { return _payKey; }
            set { _payKey = value; }
        }

        private double _kzPayMoney = 0;
        public double kzPayMoney
        {
            get { return _kzPayMoney; }
            set { _kzPayMoney = value; }
        }


    }



    /// <summary>
    /// Both fields are strings, so an itemCount of "2" must be parsed before counts are summed
    /// across itemAccountCountList.
    /// </summary>
    public class ItemAccountCount
    {
        private string _itemName = string.Empty;
        public string itemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }


        private string _itemCount = string.Empty;
        public string itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
    }
    /// <summary>
    /// One payment line: payType as text and a double payMoney starting at 0. A settlement can hold
    /// several of these in payList.
    /// </summary>
    public class PayTypeInfo
    {
        private string _payType = string.Empty;
        public string payType
        {
            get { return _payType; }
            set { _payType = value; }
        }

        private double _payMoney = 0;
        public double payMoney
        {
            get { return _payMoney; }
            set { _payMoney = value; }
        }


    }
}
