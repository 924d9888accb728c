/*
 * Models a recharge confirmation reply with the same three-level shape as the member and phone
 * replies: result code, logic code and message on RechargeConfirmRet, then
 * basePlatformResponseData, then the RechargeComfirmRetInfo details. Each level builds its child
 * when it is constructed, so basePlatformResponseData.baseMapResponse is never null on a fresh
 * object. The details cover the record id, operator, card, time, customer code, balances and
 * amounts, and a market name, all as strings.
 */
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    public class RechargeConfirmRet
    {
        private RechargeConfirmRetData _basePlatformResponseData = new RechargeConfirmRetData();
        public RechargeConfirmRetData basePlatformResponseData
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

    public class RechargeConfirmRetData
    {
        private RechargeComfirmRetInfo _baseMapResponse = new RechargeComfirmRetInfo();
        public RechargeComfirmRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    public class RechargeComfirmRetInfo
    {
        private string _uuId = string.Empty;
        public string uuId
        {
            get { return _uuId; }
            set { _uuId = value; }
        }
        
        private string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        
        private string _cardId = string.Empty;
        public string cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }
        
        private string _rechargeTime = string.Empty;
        public string rechargeTime
        {
            get { return _rechargeTime; }
            set { _rechargeTime = value; }
        }
        
        private string _cusCode = string.Empty;
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }
        
        /// <summary>
        /// The balance fields are independent strings, and the class does not check that
        /// moneyBefore plus rechargeMoney equals moneyAfter. With "100", "50" and "150" the sum
        /// matches only because of the values that were put in.
        /// </summary>
        private string _moneyBefore = string.Empty;
        public string moneyBefore
        {
            get { return _moneyBefore; }
            set { _moneyBefore = value; }
        }
        
        private string _rechargeMoney = string.Empty;
        public string rechargeMoney
        {
            get { return _rechargeMoney; }
            set { _rechargeMoney = value; }
        }
        
        private string _moneyAfter = string.Empty;
        public string moneyAfter
        {
            get { return _moneyAfter; }
            set { _moneyAfter = value; }
        }

        /// <summary>
        /// payMoney is kept apart from rechargeMoney, so the two can carry different values. Each
        /// must be parsed before use, and unset ones are empty strings.
        /// </summary>
        private string _payMoney = string.Empty;
        public string payMoney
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
    }
}
