/*
 * Holds the settings of one package offered for sale, covering distribution, limit, renewal,
 * validity, cost and shelf values, each a property that only reads or writes its private field.
 * Most text fields start as empty strings and the two amounts as 0, and nothing validates or links
 * the values.
 */
namespace SolvaLin.Model.Professional
{
    public class SuperPackageSales
    {
        /// <summary>
        /// No initialiser, so this and _fDistributionRate start as null, unlike the other strings
        /// here; callers reading them from a fresh instance must handle null.
        /// </summary>
        private string _fDistributionWay;

        public string fDistributionWay
        {
            get { return _fDistributionWay; }
            set { _fDistributionWay = value; }
        }
        private string _fDistributionRate;

        public string fDistributionRate
        {
            get { return _fDistributionRate; }
            set { _fDistributionRate = value; }
        }
        private string _fIsDistribution = "";

        public string fIsDistribution
        {
            get { return _fIsDistribution; }
            set { _fIsDistribution = value; }
        }
        /// <summary>
        /// Limit, renewal setting and effective days are held as text with no parsing, so any
        /// conversion is left to the caller.
        /// </summary>
        private string _fLimitNum = "";

        public string fLimitNum
        {
            get { return _fLimitNum; }
            set { _fLimitNum = value; }
        }
        private string _fRenewSupport = "";

        public string fRenewSupport
        {
            get { return _fRenewSupport; }
            set { _fRenewSupport = value; }
        }
        private string _effectDays = "";

        public string effectDays
        {
            get { return _effectDays; }
            set { _effectDays = value; }
        }
        private string _unit = "";

        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// Cost and renewal fee are whole-number longs defaulting to 0, so an unset fee reads the
        /// same as a fee of zero.
        /// </summary>
        private long _costPrice = 0;

        public long costPrice
        {
            get { return _costPrice; }
            set { _costPrice = value; }
        }
        private long _reNewFee = 0;

        public long reNewFee
        {
            get { return _reNewFee; }
            set { _reNewFee = value; }
        }
        private string _fShelfNum = string.Empty;

        public string fShelfNum
        {
            get { return _fShelfNum; }
            set { _fShelfNum = value; }
        }
        private string _fPackageCode = string.Empty;

        public string fPackageCode
        {
            get { return _fPackageCode; }
            set { _fPackageCode = value; }
        }
        private string _fPackageName = string.Empty;

        public string fPackageName
        {
            get { return _fPackageName; }
            set { _fPackageName = value; }
        }
        private string _fShelfName = string.Empty;

        public string fShelfName
        {
            get { return _fShelfName; }
            set { _fShelfName = value; }
        }
    }
}
