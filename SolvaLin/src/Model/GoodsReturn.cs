/*
 * Holds the data of one goods-return request as a plain property bag: each public property reads
 * or writes a private backing field, and nothing here validates input or computes totals. Four
 * getters, merchantId, keyt, returnAll and returnTicket, fall back to entries of
 * GlobalResource.UserConfig when their field is null or empty, so that configuration has to be
 * loaded before those properties are read. The accessToken and token properties share one field.
 * The list and config members start as new objects, so callers can fill them without null checks.
 */
using SolvaLin.Model.Professional;
using System.Collections.Generic;
namespace SolvaLin.Model
{
    public class GoodsReturn
    {
        /// <summary>
        /// Shares _accessToken with token, so setting either property changes what both return.
        /// </summary>
        public string accessToken
        {
            set { _accessToken = value; }
            get { return _accessToken; }
        }
        public string onOff
        {
            set { _onOff = value; }
            get { return _onOff; }
        }
        public PosTongConfigInfo posTongConfigInfo
        {
            set { _posTongConfigInfo = value; }
            get { return _posTongConfigInfo; }
        }
        public string bankNo
        {
            set { _bankNo = value; }
            get { return _bankNo; }
        }
        /// <summary>
        /// The amounts paidMoney, unpaidMoney and disCountMoney are decimal, while
        /// kzCanReturnAllMoney, repealFee and payFee are double, so combining them needs an
        /// explicit conversion.
        /// </summary>
        public decimal paidMoney
        {
            set { _paidMoney = value; }
            get { return _paidMoney; }
        }
        public decimal unpaidMoney
        {
            set { _unpaidMoney = value; }
            get { return _unpaidMoney; }
        }
        public decimal disCountMoney
        {
            set { _disCountMoney = value; }
            get { return _disCountMoney; }
        }

        public string isFafa
        {
            set { _isFafa = value; }
            get { return _isFafa; }
        }
        public double kzCanReturnAllMoney
        {
            set { _kzCanReturnAllMoney = value; }
            get { return _kzCanReturnAllMoney; }
        }

        /// <summary>
        /// Second name for accessToken: it reads and writes the same _accessToken field, so
        /// whichever property was assigned last wins.
        /// </summary>
        public string token
        {
            set { _accessToken = value; }
            get { return _accessToken; }
        }

        public string terminalCode
        {
            get { return _terminalCode; }
            set { _terminalCode = value; }
        }
        private string _terminalCode = string.Empty;

        public string merchantCode
        {
            get { return _merchantCode; }
            set { _merchantCode = value; }
        }
        private string _merchantCode = string.Empty;

        public string payExtSeq
        {
            get { return _payExtSeq; }
            set { _payExtSeq = value; }
        }
        public string orderTime
        {
            get { return _orderTime; }
            set { _orderTime = value; }
        }
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string payKey
        {
            get { return _payKey; }
            set { _payKey = value; }
        }
        public List<PaymemberInfo> paymemberList
        {
            get { return _paymemberList; }
            set { _paymemberList = value; }
        }
        public List<ThirdPayParamInfo> thirdPayList
        {
            get { return _thirdPayList; }
            set { _thirdPayList = value; }
        }

        /// <summary>
        /// There is no setter and nothing else writes _returnTicket, so the field stays empty and
        /// this getter returns UserConfig["IsReturnTicket"] as a string on each read.
        /// </summary>
        public string returnTicket
        {
            get { if (string.IsNullOrEmpty(_returnTicket)) return SolvaLin.Global.GlobalResource.UserConfig["IsReturnTicket"].ToString(); else return _returnAll; }
        }
        /// <summary>
        /// _returnAll is never assigned either, so the value always comes from
        /// UserConfig["IsSupportAllReturnKz"], looked up again on every access instead of cached.
        /// </summary>
        public string returnAll
        {
            get { if (string.IsNullOrEmpty(_returnAll)) return SolvaLin.Global.GlobalResource.UserConfig["IsSupportAllReturnKz"].ToString(); else return _returnAll; }
        }
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        public string operFlg
        {
            get { return _operFlg; }
            set { _operFlg = value; }
        }
        /// <summary>
        /// _fOperId has no initializer, so unlike most string fields here fOperId reads null until
        /// it is set.
        /// </summary>
        private string _fOperId;
        public string fOperId
        {get { return _fOperId; }
            set { _fOperId = value; }
        }
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }
        /// <summary>
        /// No setter exists, so _merchantId keeps its empty start value and every read returns
        /// UserConfig["MerchantId"].
        /// </summary>
        public string merchantId
        {
            get
            {
                if (string.IsNullOrEmpty(_merchantId)) return SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                else return _merchantId;
            }
        }

        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        public string KzterminalNo
        {
            get { return _KzterminalNo; }
            set { _KzterminalNo = value; }
        }
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        /// <summary>
        /// Falls back to UserConfig["Key"] when the stored value is null or empty, so assigning
        /// null or an empty string brings back the configured key rather than clearing it.
        /// </summary>
        public string keyt
        {
            get
            {
                if (string.IsNullOrEmpty(_keyt)) return SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                else return _keyt;
            }
            set { _keyt = value; }
        }
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }
        public double repealFee
        {
            get { return _repealFee; }
            set { _repealFee = value; }
        }
        public double payFee
        {
            get { return _payFee; }
            set { _payFee = value; }
        }
        public List<ReturnGoodInfo> goodsList
        {
            get { return _goodsList; }
            set { _goodsList = value; }
        }
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _terminalNo = string.Empty;
        private string _keyt = string.Empty;
        private string _memberId = string.Empty;
        private string _paySeq = string.Empty;
        private string _kzPaySeq = string.Empty;
        private double _repealFee;
        private double _payFee;
        /// <summary>
        /// The lists start empty and non-null, but the setters accept null and the getters would
        /// then return it.
        /// </summary>
        private List<ReturnGoodInfo> _goodsList = new List<ReturnGoodInfo>();
        private string _operId = string.Empty;
        /// <summary>
        /// _operFlg starts as "-2" rather than empty, so a request that never sets operFlg still
        /// carries that value.
        /// </summary>
        private string _operFlg = "-2";
        private string _darkCode = string.Empty;
        private string _time = string.Empty;
        private string _returnAll = string.Empty;
        private string _returnTicket = string.Empty;
        private string _type = string.Empty;
        private string _payKey = string.Empty;
        private string _orderTime = string.Empty;
        private string _payExtSeq = string.Empty;
        private double _kzCanReturnAllMoney = 0;
        /// <summary>
        /// _isFafa defaults to the string "0", the same default payOrder uses.
        /// </summary>
        private string _isFafa = "0";
        private decimal _disCountMoney = 0;
        private decimal _paidMoney = 0;
        private string _bankNo = string.Empty;
        /// <summary>
        /// Created in the initializer, so posTongConfigInfo is non-null on a new object.
        /// </summary>
        private PosTongConfigInfo _posTongConfigInfo = new PosTongConfigInfo();
        private string _onOff = string.Empty;
        private string _accessToken = string.Empty;
        private decimal _unpaidMoney = 0;
        private List<PaymemberInfo> _paymemberList = new List<PaymemberInfo>();
        private List<ThirdPayParamInfo> _thirdPayList = new List<ThirdPayParamInfo>();
        private string _KzterminalNo = string.Empty;
    }
}
