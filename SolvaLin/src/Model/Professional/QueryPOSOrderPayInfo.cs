/*
 * Holds a flat set of order and payment values as public read-write properties, each backed by a
 * private field that its getter returns and its setter overwrites with no checks, conversion or
 * side effects. Text fields start as string.Empty and numeric fields as 0, so a new instance reads
 * as blank and zero until a caller assigns values. Amounts, counts and points are whole numbers,
 * while times, states and codes are carried as plain text that nothing here parses or compares.
 * The object keeps no state beyond its fields and needs no particular order of assignment.
 */
namespace SolvaLin.Model.Professional
{
    public class QueryPOSOrderPayInfo
    {
        /// <summary>
        /// Initialised to 0 like every numeric field in this class, so an unset value can't be told
        /// apart from a real zero.
        /// </summary>
        private long _fBeforeFee = 0;

        public long fBeforeFee
        {
            get { return _fBeforeFee; }
            set { _fBeforeFee = value; }
        }
        private long _fBeforeIntegral = 0;

        public long fBeforeIntegral
        {
            get { return _fBeforeIntegral; }
            set { _fBeforeIntegral = value; }
        }
        private long _fBeforeItemCount = 0;

        public long fBeforeItemCount
        {
            get { return _fBeforeItemCount; }
            set { _fBeforeItemCount = value; }
        }
        /// <summary>
        /// Starts as string.Empty rather than null, so a reader can call string members on a fresh
        /// instance, but the setter still stores null if given one since nothing guards it.
        /// </summary>
        private string _fPhone = string.Empty;

        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }
        private string _fOperatorName = string.Empty;

        public string fOperatorName
        {
            get { return _fOperatorName; }
            set { _fOperatorName = value; }
        }
        private string _fState = string.Empty;

        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }
        private string _payState = string.Empty;

        public string payState
        {
            get { return _payState; }
            set { _payState = value; }
        }
        private string _orderNum = string.Empty;

        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }
        private string _phoneOrUserCode = string.Empty;

        public string phoneOrUserCode
        {
            get { return _phoneOrUserCode; }
            set { _phoneOrUserCode = value; }
        }
        /// <summary>
        /// Start and end times are kept as raw strings; no format is enforced and nothing checks
        /// that start comes before end, so callers have to agree on the format themselves.
        /// </summary>
        private string _startTime = string.Empty;

        public string startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private string _endTime = string.Empty;

        public string endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private string _payAndCardAndTicketNum = string.Empty;

        public string payAndCardAndTicketNum
        {
            get { return _payAndCardAndTicketNum; }
            set { _payAndCardAndTicketNum = value; }
        }
        /// <summary>
        /// Stored as an int with a default of 0; no lower bound is applied, so zero or negative
        /// values pass through unchanged.
        /// </summary>
        private int _pageNum = 0;

        public int pageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }
        private string _fShopUserCode = string.Empty;

        public string fShopUserCode
        {
            get { return _fShopUserCode; }
            set { _fShopUserCode = value; }
        }
        private string _fPayNum = string.Empty;

        public string fPayNum
        {
            get { return _fPayNum; }
            set { _fPayNum = value; }
        }
        private string _fOrderNum = string.Empty;

        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }
        /// <summary>
        /// A whole-number long like the other amount fields, so any fractional value has to be
        /// scaled or rounded by the caller before it is stored.
        /// </summary>
        private long _fOriOrderMoney = 0;

        public long fOriOrderMoney
        {
            get { return _fOriOrderMoney; }
            set { _fOriOrderMoney = value; }
        }
        private string _payName = string.Empty;

        public string payName
        {
            get { return _payName; }
            set { _payName = value; }
        }
        /// <summary>
        /// Unlike fBeforeIntegral, this point value is an int, so assigning a long to it needs an
        /// explicit cast, which in an unchecked context wraps silently for values above
        /// int.MaxValue.
        /// </summary>
        private int _fPayIntegal = 0;

        public int fPayIntegal
        {
            get { return _fPayIntegal; }
            set { _fPayIntegal = value; }
        }
        private long _feeAll = 0;

        public long feeAll
        {
            get { return _feeAll; }
            set { _feeAll = value; }
        }
        /// <summary>
        /// Pay type is a numeric code here while fOptType and fState are strings; this class
        /// attaches no meaning to any particular number.
        /// </summary>
        private int _fPayType = 0;

        public int fPayType
        {
            get { return _fPayType; }
            set { _fPayType = value; }
        }
        private long _fFee = 0;

        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }
        private string _fCardCode = string.Empty;

        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        private string _fCardNo = string.Empty;

        public string fCardNo
        {
            get { return _fCardNo; }
            set { _fCardNo = value; }
        }
        private string _memberName = string.Empty;

        public string memberName
        {
            get { return _memberName; }
            set { _memberName = value; }
        }
        private string _fPayTime = string.Empty;

        public string fPayTime
        {
            get { return _fPayTime; }
            set { _fPayTime = value; }
        }
        private string _fOptType = string.Empty;

        public string fOptType
        {
            get { return _fOptType; }
            set { _fOptType = value; }
        }
        private string _fOperParamId = string.Empty;

        public string fOperParamId
        {
            get { return _fOperParamId; }
            set { _fOperParamId = value; }
        }
        /// <summary>
        /// merchantId, shopId, operId, operName, keyt and terminalNo carry request context rather
        /// than order data; QueryPackageInfoDetail declares the first five with the same names,
        /// types and empty defaults.
        /// </summary>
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
        private string _operId = string.Empty;

        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        private string _operName = string.Empty;

        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        private string _keyt = string.Empty;

        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        private string _terminalNo = string.Empty;

        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
    }
}
