/*
 * Describes a card as returned by a lookup, and in the lower region holds the figures returned
 * when a card is taken back: retreat codes, amounts, customer details, integrals and ticket
 * counts. It is a flat set of properties over private fields with no logic, and ResultInfo exposes
 * one instance through cardInfoBean. Numbers are typed unevenly: long for money and integrals, int
 * for type, cost and counts, and string for price and retreat amounts. Each field's type therefore
 * decides whether a parse is needed.
 */
namespace SolvaLin.Model.Functions
{
    public class WDcardBackInfo
    {
        /// <summary>
        /// Integral values are longs that default to 0, so an unset one cannot be told apart from a
        /// real zero.
        /// </summary>
        private long _retreatIntegral = 0;
        public long retreatIntegral
        {
            get { return _retreatIntegral; }
            set { _retreatIntegral = value; }
        }
        private long _retreatOriginalSalesIntegral = 0;
        public long retreatOriginalSalesIntegral
        {
            get { return _retreatOriginalSalesIntegral; }
            set { _retreatOriginalSalesIntegral = value; }
        }
        private string _fCardCode = string.Empty;
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        /// <summary>
        /// Face value and fMoney are longs, but QueryCardListByStateRetInfo carries fMoney as a
        /// string. Copying from a list row therefore means parsing, and a non-numeric row value
        /// makes long.Parse throw a FormatException.
        /// </summary>
        private long _fCardFaceValue = 0;
        public long fCardFaceValue
        {
            get { return _fCardFaceValue; }
            set { _fCardFaceValue = value; }
        }
        private string _fCardProductId = string.Empty;
        public string fCardProductId
        {
            get { return _fCardProductId; }
            set { _fCardProductId = value; }
        }
        /// <summary>
        /// Card type is an int defaulting to 0 here, while FrozenAndLossCard.fcardType and
        /// QueryCardListByStateRetInfo.fCardType are strings.
        /// </summary>
        private int _fCardType = 0;
        public int fCardType
        {
            get { return _fCardType; }
            set { _fCardType = value; }
        }
        /// <summary>
        /// fCost is an int here but a string in ReturnCard, so the two cannot be assigned to each
        /// other directly.
        /// </summary>
        private int _fCost = 0;
        public int fCost
        {
            get { return _fCost; }
            set { _fCost = value; }
        }
        private string _fDarkCode = string.Empty;
        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }
        private string _fDefinedCard = string.Empty;
        public string fDefinedCard
        {
            get { return _fDefinedCard; }
            set { _fDefinedCard = value; }
        }
        /// <summary>
        /// Effective time is plain text and nothing here parses it, so comparisons on it are string
        /// comparisons unless a caller converts it first.
        /// </summary>
        private string _fEffectiveTime = string.Empty;
        public string fEffectiveTime
        {
            get { return _fEffectiveTime; }
            set { _fEffectiveTime = value; }
        }
        private string _fIsEcard = string.Empty;
        public string fIsEcard
        {
            get { return _fIsEcard; }
            set { _fIsEcard = value; }
        }
        private int _fItemId = 0;
        public int fItemId
        {
            get { return _fItemId; }
            set { _fItemId = value; }
        }
        private long _fMoney = 0;
        public long fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }
        /// <summary>
        /// fPrice is a string while fGoodsPrice below is a long, so the two price fields need
        /// different handling.
        /// </summary>
        private string _fPrice = string.Empty;
        public string fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        private string _fProjectId = string.Empty;
        public string fProjectId
        {
            get { return _fProjectId; }
            set { _fProjectId = value; }
        }
        private string _fProjectName = string.Empty;
        public string fProjectName
        {
            get { return _fProjectName; }
            set { _fProjectName = value; }
        }
        private string _fResourceType = string.Empty;
        public string fResourceType
        {
            get { return _fResourceType; }
            set { _fResourceType = value; }
        }
        private string _fState = string.Empty;
        public string fState
        {
            get { return _fState; }
            set { _fState = value; }
        }
        private string _fUseType = string.Empty;
        public string fUseType
        {
            get { return _fUseType; }
            set { _fUseType = value; }
        }
        private string _fId = string.Empty;
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }
        #region
        //退卡的时候的返回值属性对应参数
        private string _retreatCardCode = string.Empty;
        public string retreatCardCode
        {
            get { return _retreatCardCode; }
            set { _retreatCardCode = value; }
        }
        private string _retreatCardProductName = string.Empty;
        public string retreatCardProductName
        {
            get { return _retreatCardProductName; }
            set { _retreatCardProductName = value; }
        }
        private string _retreatId = string.Empty;
        public string retreatId
        {
            get { return _retreatId; }
            set { _retreatId = value; }
        }
        /// <summary>
        /// The retreat amount is a string, matching WDcardBackConfirm.retreatMoney, while fMoney
        /// above is a long.
        /// </summary>
        private string _retreatMoney = string.Empty;
        public string retreatMoney
        {
            get { return _retreatMoney; }
            set { _retreatMoney = value; }
        }
        private string _retreatOperCode = string.Empty;
        public string retreatOperCode
        {
            get { return _retreatOperCode; }
            set { _retreatOperCode = value; }
        }
        private string _retreatPreSalePrice = string.Empty;
        public string retreatPreSalePrice
        {
            get { return _retreatPreSalePrice; }
            set { _retreatPreSalePrice = value; }
        }
        private string _fCusCode = string.Empty;
        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }
        private string _fCusName = string.Empty;
        public string fCusName
        {
            get { return _fCusName; }
            set { _fCusName = value; }
        }
        /// <summary>
        /// fGoodsPrice is a long here but a double in ResultInfo. Assigning this value to
        /// ResultInfo widens implicitly, while the other direction needs a cast that drops the
        /// fraction.
        /// </summary>
        private long _fGoodsPrice = 0;
        public long fGoodsPrice
        {
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }
        private string _fPhone = string.Empty;
        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }
        private string _fShopId = string.Empty;
        public string fShopId
        {
            get { return _fShopId; }
            set { _fShopId = value; }
        }
        private string _fUserName = string.Empty;
        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }
        private string _fOperatorId = string.Empty;
        public string fOperatorId
        {
            get { return _fOperatorId; }
            set { _fOperatorId = value; }
        }
        /// <summary>
        /// Shares name and long type with WDcardBackConfirm.fGoodsNeedsIntegral, so the value
        /// copies between the two as is.
        /// </summary>
        private long _fGoodsNeedsIntegral = 0;

        public long fGoodsNeedsIntegral
        {
            get { return _fGoodsNeedsIntegral; }
            set { _fGoodsNeedsIntegral = value; }
        }
        /// <summary>
        /// ticketCount and ticketOriginalNum are separate ints that default to 0. Nothing keeps the
        /// current count at or below the original, so that relation holds only if the code setting
        /// them keeps it.
        /// </summary>
        private int _ticketCount = 0;

        public int ticketCount
        {
            get { return _ticketCount; }
            set { _ticketCount = value; }
        }
        private int _ticketOriginalNum = 0;

        public int ticketOriginalNum
        {
            get { return _ticketOriginalNum; }
            set { _ticketOriginalNum = value; }
        }
        #endregion



    }
}
