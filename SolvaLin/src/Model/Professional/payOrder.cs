/*
 * Carries the data of one payment order: order and terminal identifiers, price fields kept as
 * strings with "0" defaults, the goods list, member info, promotion programs, payer list and
 * package sub-items. Each property wraps a private field. merchantId and keyt fall back to
 * GlobalResource.UserConfig when their field is null or empty, and merchantId has no setter, so it
 * always comes from configuration. The collections and member info are created in initializers, so
 * callers can add items to a new order at once.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 付款支付书面
    /// </summary>
    public class payOrder
    {
        public string payDiscount
        {
            set { _payDiscount = value; }
            get { return _payDiscount; }
        }
        public string isFafa
        {
            set { _isFafa = value; }
            get { return _isFafa; }
        }
        public List<PackageSubInfoModel> packageSubInfoList
        {
            set { _packageSubInfoList = value; }
            get { return _packageSubInfoList; }
        }
        public string type
        {
            set { _type = value; }
            get { return _type; }
        }
        public string isNewMember
        {
            set { _isNewMember = value; }
            get { return _isNewMember; }
        }
        public List<PaymemberInfo> paymemberList
        {
            set { _paymemberList = value; }
            get { return _paymemberList; }
        }
        public string paySeq
        {
            get { return _paySeq; }
            set { _paySeq = value; }
        }

        /// <summary>
        /// offLine defaults to false, and fisPrint and iPC are ints that default to 0.
        /// </summary>
        public bool offLine
        {
            get { return _offLine; }
            set { _offLine = value; }
        }

        public int fisPrint
        {
            get { return _fisPrint; }
            set { _fisPrint = value; }
        }
        public int iPC
        {
            get { return _iPC; }
            set { _iPC = value; }
        }
        public string kzPaySeq
        {
            get { return _kzPaySeq; }
            set { _kzPaySeq = value; }
        }
        public string isKzShop
        {
            get { return _isKzShop; }
            set { _isKzShop = value; }
        }
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }
        /// <summary>
        /// PosOrderNum is separate from orderNum; each has its own field and neither is filled from
        /// the other.
        /// </summary>
        public string PosOrderNum
        {
            get { return _PosOrderNum; }
            set { _PosOrderNum = value; }
        }
        private string _PosOrderNum = string.Empty;
        public string orderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }
        public string marketNum
        {
            get { return _marketNum; }
            set { _marketNum = value; }
        }
        /// <summary>
        /// 促销方案
        /// </summary>
        public List<SalesPrograms> salesProgramsList
        {
            get { return _salesProgramsList; }
            set { _salesProgramsList = value; }
        }
        /// <summary>
        /// There is no setter and _merchantId is never assigned, so every read returns
        /// UserConfig["MerchantId"] as text.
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
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        /// <summary>
        /// A null or empty stored value falls back to UserConfig["Key"], so setting an empty string
        /// does not clear the key.
        /// </summary>
        public string keyt
        {
            get {
                if (string.IsNullOrEmpty(_keyt)) return SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                else return _keyt; 
            }
            set { _keyt = value; }
        }
        /// <summary>
        /// Prices are strings defaulting to "0", so any arithmetic needs parsing first, and these
        /// setters accept any text without checking that it is numeric.
        /// </summary>
        public string orderPrice
        {
            get { return _orderPrice; }
            set { _orderPrice = value; }
        }
        public string discountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }
        public string KzterminalNo
        {
            get { return _KzterminalNo; }
            set { _KzterminalNo = value; }
        }
        public string vipPrice
        {
            get { return _vipPrice; }
            set { _vipPrice = value; }
        }
        public string payFee
        {
            get { return _payFee; }
            set { _payFee = value; }
        }
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        public List<Good> goodsList
        {
            get { return _goodsList; }
            set { _goodsList = value; }
        }
        /// <summary>
        /// memberInfo is created in its initializer, so its fields can be read on a new order,
        /// though they keep their defaults until filled.
        /// </summary>
        public PayLoginRetInfo memberInfo
        {
            get { return _memberInfo; }
            set { _memberInfo = value; }
        }
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _terminalNo = string.Empty;
        private string _keyt = string.Empty;
        private string _orderPrice = "0";
        private string _discountPrice = "0";
        private string _vipPrice = "0";
        private string _payFee = "0";
        private string _operId = string.Empty;
        private string _time = string.Empty;
        /// <summary>
        /// Each order gets its own lists and member object, so two payOrder instances share nothing
        /// until a setter assigns a shared reference.
        /// </summary>
        private List<Good> _goodsList = new List<Good>();
        private PayLoginRetInfo _memberInfo = new PayLoginRetInfo();
        private List<SalesPrograms> _salesProgramsList = new List<SalesPrograms>();
        /// <summary>
        /// _orderType starts as "4" instead of empty, so an order that never sets orderType keeps
        /// that code.
        /// </summary>
        private string _orderType = "4";
        private string _marketNum = string.Empty;
        private string _orderNum = string.Empty;
        private int _iPC = 0;
        private int _fisPrint = 0;
        private bool _offLine = false;
        private string _paySeq = string.Empty;
        private List<PaymemberInfo> _paymemberList = new List<PaymemberInfo>();
        /// <summary>
        /// _isNewMember, _isFafa, _payDiscount and _isKzShop all default to the string "0", not to
        /// a boolean.
        /// </summary>
        private string _isNewMember = "0";
        private string _type = string.Empty;
        private List<PackageSubInfoModel> _packageSubInfoList = new List<PackageSubInfoModel>();
        private string _isFafa = "0";
        private string _payDiscount = "0";
        private string _kzPaySeq = string.Empty;
        private string _isKzShop = "0";
        private string _KzterminalNo = string.Empty;
        private string _operName = string.Empty;

    } 
}
