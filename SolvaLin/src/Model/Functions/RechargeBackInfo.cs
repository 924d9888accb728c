/*
 * Holds the values of one record that the RechargeBack replies return, both as the whole payload
 * of RechargeBackContirmRetData and as the memberInfo of a ResultModel. It has no logic: each
 * public property reads and writes its own private field, and nothing is checked, trimmed or
 * derived on set. Strings start empty (a few as "", which is the same value as string.Empty),
 * numbers at zero and lists as new empty lists, so a freshly built instance never yields null.
 * Several look-alike names, such as fCusCode and cusCode, fPhone and phone, or fOrderNum and
 * orderNum, are separate fields, and writing one leaves the other unchanged.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Functions
{
    public class RechargeBackInfo
    {
        /// <summary>
        /// These three start as "", which equals string.Empty, so a comparison against either gives
        /// the same result.
        /// </summary>
        private string _fRefundId = "";
        private string _fOrderNum = "";
        private string _fReturnedId = "";


        /// <summary>
        /// Both lists are created up front so callers can Add or enumerate at once;
        /// PayPrintTicketBean resolves without a using because code in SolvaLin.Model.Functions
        /// sees types of the enclosing SolvaLin.Model namespace.
        /// </summary>
        private List<PayPrintTicketBean> _payToTicketInfo = new List<PayPrintTicketBean>();

        private List<PayTypeInfo> _payList = new List<PayTypeInfo>();

        /// <summary>
        /// Amount-like values here use mixed types: fCardFaceValue is long, fCost is int, fMoney is
        /// double and fPrice is a string, so any arithmetic across them needs explicit conversion
        /// or parsing first.
        /// </summary>
        private string _fCardCode = string.Empty;
        private long _fCardFaceValue = 0;
        private string _fCardProductId = string.Empty;
        /// <summary>
        /// fCardType, fCost and fItemId are int, so they hold at most 2,147,483,647.
        /// </summary>
        private int _fCardType = 0;
        private int _fCost = 0;
        private string _fDarkCode = string.Empty;
        private string _fDefinedCard = string.Empty;
        private string _fEffectiveTime = string.Empty;
        private string _fIsEcard = string.Empty;
        private int _fItemId=0;
        private double _fMoney=0;
        private string _fPrice = string.Empty;
        private string _fProjectId = string.Empty;
        private string _fProjectName = string.Empty;
        private string _fResourceType = string.Empty;
        private string _fState = string.Empty;
        private string _fUseType = string.Empty;
        private string _fId = string.Empty;
        /// <summary>
        /// The retreat fields are all strings, including retreatMoney and retreatPreSalePrice, so
        /// they must be parsed before adding or comparing; double.Parse on the default empty string
        /// throws a FormatException.
        /// </summary>
        private string _retreatCardCode = string.Empty;
        private string _retreatCardProductName = string.Empty;
        private string _retreatId = string.Empty;
        private string _retreatMoney = string.Empty;
        private string _retreatOperCode = string.Empty;
        private string _retreatPreSalePrice = string.Empty;

        private string _fCusCode = string.Empty;
        private string _fCusName = string.Empty;
        private string _fPhone = string.Empty;
        private string _fShopId = string.Empty;
        private string _fUserName = string.Empty;
        private string _fOperatorId = string.Empty;
        private string _fMakeBatchId = string.Empty;
        private string _fMakeTime = string.Empty;
        private string _fOrgId = string.Empty;
        private string _fPassword = string.Empty;
        private string _fSendCardBatchId = string.Empty;
        /// <summary>
        /// The hedging group is more string fields; hedgingRetreatCardMoney and cardReaminMoney
        /// hold amounts as text, unlike revokeMoney and balance below, which are doubles.
        /// </summary>
        private string _hedgingId = string.Empty;
        private string _hedgingTime = string.Empty;
        private string _hedgingOperCode = string.Empty;
        private string _hedgingCusCode = string.Empty;
        private string _hedgingPhone = string.Empty;
        private string _hedgingCardCode = string.Empty;
        private string _hedgingRetreatCardMoney = string.Empty;
        private string _cardReaminMoney = string.Empty;
        private string _memberId = string.Empty;
        private string _phone = string.Empty;
        private string _name = string.Empty;
        private string _orderNum = string.Empty;
        private string _time = string.Empty;
        private string _operName = string.Empty;
        private string _cusCode = string.Empty;
        /// <summary>
        /// revokeMoney, balance, realRetreatMoney, fSendMoney and fGoodsPrice are double, so sums
        /// can carry binary rounding error, for example 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double _revokeMoney = 0;
        private double _balance = 0;
        private string _fPackageName =string.Empty;

        private string _cusPackageId = string.Empty;

        /// <summary>
        /// This fGoodsPrice is double, while ItemOrderDetailList.fGoodsPrice is long, so the two
        /// cannot be assigned to each other without a conversion.
        /// </summary>
        private double _fGoodsPrice = 0;
        /// <summary>
        /// payType is a plain int that starts at 0; nothing checks what is stored, so a 0 here
        /// cannot be told apart from a value never assigned.
        /// </summary>
        private int _payType = 0;


        /// <summary>
        /// The Professional detail types are written fully qualified because that namespace is not
        /// imported in this file.
        /// </summary>
        private List<SolvaLin.Model.Professional.ItemOrderDetailList> _itemOrderDetailList = 
            new List<SolvaLin.Model.Professional.ItemOrderDetailList>();
        private List<SolvaLin.Model.Professional.ItemPayDetailList> _payTypeList = 
            new List<SolvaLin.Model.Professional.ItemPayDetailList>();

        private double _realRetreatMoney = 0;
        private string _operId = string.Empty;
        private double _fSendMoney = 0;

        /// <summary>
        /// The setter stores the double as given; negative or fractional amounts are neither
        /// rounded nor rejected.
        /// </summary>
        public double realRetreatMoney
        {
            get { return _realRetreatMoney; }
            set { _realRetreatMoney = value; }
        }
        /// <summary>
        /// The getter hands out the live list rather than a copy, so items a caller adds to the
        /// returned list stay on this object.
        /// </summary>
        public List<SolvaLin.Model.Professional.ItemOrderDetailList> itemOrderDetailList
        {
            get { return _itemOrderDetailList; }
            set { _itemOrderDetailList = value; }
        }
        /// <summary>
        /// payTypeList holds ItemPayDetailList items while payList below holds PayTypeInfo items;
        /// the two lists are independent and nothing keeps them in step.
        /// </summary>
        public List<SolvaLin.Model.Professional.ItemPayDetailList> payTypeList
        {
            get { return _payTypeList; }
            set { _payTypeList = value; }
        }

        public int payType
        {
            get { return _payType; }
            set { _payType = value; }
        }
        public string fPackageName
        {
            get { return _fPackageName; }
            set { _fPackageName = value; }
        }

        public string cusPackageId
        {
            get { return _cusPackageId; }
            set { _cusPackageId = value; }
        }


        /// <summary>
        /// orderNum has its own field, separate from fOrderNum; a value set through one is not
        /// visible through the other.
        /// </summary>
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }
        public double revokeMoney
        {
            get { return _revokeMoney; }
            set { _revokeMoney = value; }
        }
        public double balance
        {
            get { return _balance; }
            set { _balance = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }


        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }


        public string hedgingId
        {
            get { return _hedgingId; }
            set { _hedgingId = value; }
        }
        public string hedgingTime
        {
            get { return _hedgingTime; }
            set { _hedgingTime = value; }
        }
        public string hedgingOperCode
        {
            get { return _hedgingOperCode; }
            set { _hedgingOperCode = value; }
        }
        public string hedgingCusCode
        {
            get { return _hedgingCusCode; }
            set { _hedgingCusCode = value; }
        }
        public string hedgingPhone
        {
            get { return _hedgingPhone; }
            set { _hedgingPhone = value; }
        }
        public string hedgingCardCode
        {
            get { return _hedgingCardCode; }
            set { _hedgingCardCode = value; }
        }
        public string hedgingRetreatCardMoney
        {
            get { return _hedgingRetreatCardMoney; }
            set { _hedgingRetreatCardMoney = value; }
        }
        public string cardReaminMoney
        {
            get { return _cardReaminMoney; }
            set { _cardReaminMoney = value; }
        }

        public string fMakeBatchId
        {
            get { return _fMakeBatchId; }
            set { _fMakeBatchId = value; }
        }
        public string fMakeTime
        {
            get { return _fMakeTime; }
            set { _fMakeTime = value; }
        }
        public string fOrgId
        {
            get { return _fOrgId; }
            set { _fOrgId = value; }
        }
        public string fPassword
        {
            get { return _fPassword; }
            set { _fPassword = value; }
        }
        public string fSendCardBatchId
        {
            get { return _fSendCardBatchId; }
            set { _fSendCardBatchId = value; }
        }

        /// <summary>
        /// operId and fOperatorId are separate members, and neither falls back to the other when it
        /// is empty.
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        public string fOperatorId
        {
            get { return _fOperatorId; }
            set { _fOperatorId = value; }
        }
        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }
        /// <summary>
        /// fCusCode, cusCode and hedgingCusCode are three independent strings that all start empty.
        /// </summary>
        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }
        public string fCusName
        {
            get { return _fCusName; }
            set { _fCusName = value; }
        }

        public double fGoodsPrice
        {
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }
        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }
        public string fShopId
        {
            get { return _fShopId; }
            set { _fShopId = value; }
        }

        public string retreatCardCode
        {
            get { return _retreatCardCode; }
            set { _retreatCardCode = value; }
        }
        public string retreatCardProductName
        {
            get { return _retreatCardProductName; }
            set { _retreatCardProductName = value; }
        }
        public string retreatId
        {
            get { return _retreatId; }
            set { _retreatId = value; }
        }
        public string retreatMoney
        {
            get { return _retreatMoney; }
            set { _retreatMoney = value; }
        }
        public string retreatOperCode
        {
            get { return _retreatOperCode; }
            set { _retreatOperCode = value; }
        }
        public string retreatPreSalePrice
        {
            get { return _retreatPreSalePrice; }
            set { _retreatPreSalePrice = value; }
        }


        /// <summary>
        /// fSendMoney is double while fCardFaceValue below is long; moving a value from the double
        /// to the long needs a cast that drops any fraction, for example 12.75 becomes 12.
        /// </summary>
        public double fSendMoney
        {
            get { return _fSendMoney; }
            set { _fSendMoney = value; }
        }

        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        public long fCardFaceValue
        {
            get { return _fCardFaceValue; }
            set { _fCardFaceValue = value; }
        }
        public string fCardProductId
        {
            get { return _fCardProductId; }
            set { _fCardProductId = value; }
        }
        public int fCardType
        {
            get { return _fCardType; }
            set { _fCardType = value; }
        }
        public int fCost
        {
            get { return _fCost; }
            set { _fCost = value; }
        }
        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }
        public string fDefinedCard
        {
            get { return _fDefinedCard; }
            set { _fDefinedCard = value; }
        }
        public string fEffectiveTime
        {
            get { return _fEffectiveTime; }
            set { _fEffectiveTime = value; }
        }
        public string fIsEcard
        {
            get { return _fIsEcard; }
            set { _fIsEcard = value; }
        }
        public int fItemId
        {
            get { return _fItemId; }
            set { _fItemId = value; }
        }
        public double fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }

        public string fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        public string fProjectId
        {
            get { return _fProjectId; }
            set { _fProjectId = value; }
        }
        public string fProjectName
        {
            get { return _fProjectName; }
            set { _fProjectName = value; }
        }
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }
        public string fResourceType
        {
            get { return _fResourceType; }
            set { _fResourceType = value; }
        }
        public string fUseType
        {
            get { return _fUseType; }
            set { _fUseType = value; }
        }
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }


        /// <summary>
        /// fRefundId, fOrderNum and fReturnedId are returned exactly as stored, with no trimming or
        /// format check.
        /// </summary>
        public string fRefundId
        {
            get { return _fRefundId; }
            set { _fRefundId = value; }
        }
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }
        public string fReturnedId
        {
            get { return _fReturnedId; }
            set { _fReturnedId = value; }
        }
        /// <summary>
        /// 打印参数
        /// </summary>
       
        public List<PayPrintTicketBean> payToTicketInfo
        {
            // Returns the same list instance on every call, so code that later reads from it sees
            // every item added earlier.
            get { return _payToTicketInfo; }
            set { _payToTicketInfo = value; }
        }

        public List<PayTypeInfo> payList
        {
            // payList starts as an empty list; if null is assigned here, the getter returns null.
            get { return _payList; }
            set { _payList = value; }
        }


    }
    
}
