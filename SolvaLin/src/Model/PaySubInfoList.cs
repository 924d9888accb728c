/*
 * Data class for one payment line: the card, ticket, pay type and amount fields plus several
 * flags, each a plain property over a private field with no validation. Types are mixed: fFee is a
 * long, fIsOtherPay is a bool, and the other amounts and flags are strings with literal defaults
 * such as "0" or "1". No property reads or updates another, so related values must be kept
 * consistent by the caller.
 */
namespace SolvaLin.Model
{
    public class PaySubInfoList
    {
        public string fIsApportionment
        {
            get { return _fIsApportionment; }
            set { _fIsApportionment = value; }
        }

        public string fRemark
        {
            get { return _fRemark; }
            set { _fRemark = value; }
        }


        public string fIsUseWithAccount
        {
            get { return _fIsUseWithAccount; }
            set { _fIsUseWithAccount = value; }
        }

        public string fIsUseWithPackage
        {
            get { return _fIsUseWithPackage; }
            set { _fIsUseWithPackage = value; }
        }

        /// <summary>
        /// The only boolean flag here; it starts false, while the other flags are strings.
        /// </summary>
        public bool fIsOtherPay
        {
            get { return _fIsOtherPay; }
            set { _fIsOtherPay = value; }
        }

        public string payFlag
        {
            get { return _payFlag; }
            set { _payFlag = value; }
        }

        public string fMainId
        {
            get { return _fMainId; }
            set { _fMainId = value; }
        }


        public string fTicketName
        {
            get { return _fTicketName; }
            set { _fTicketName = value; }
        }


        /// <summary>
        /// A string total that defaults to "0"; it is not derived from fFee.
        /// </summary>
        public string fFeeAll
        {
            get { return _fFeeAll; }
            set { _fFeeAll = value; }
        }


        public string fPayName
        {
            get { return _fPayName; }
            set { _fPayName = value; }
        }


        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }

        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }

        
        /// <summary>
        /// A numeric long, while fFeeAll and fIntegral are strings; a value assigned here is not
        /// copied into either of them.
        /// </summary>
        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }

        public string fIntegral
        {
            get { return _fIntegral; }
            set { _fIntegral = value; }
        }

        public string fPayType
        {
            get { return _fPayType; }
            set { _fPayType = value; }
        }


        private string _fCardCode = "";

        private string _fDarkCode = "";
        
        private long _fFee = 0;
        
        /// <summary>
        /// Starts as the text "0", not empty, so a reader that parses it gets zero by default.
        /// </summary>
        private string _fIntegral = "0";
        
        private string _fPayType = "";
        
        private string _fFeeAll = "0";
        
        private string _fTicketName = string.Empty;
                
        private string _fMainId = string.Empty;
        
        /// <summary>
        /// Starts as the text "0".
        /// </summary>
        private string _payFlag = "0";
        
        private bool _fIsOtherPay = false;
        
        /// <summary>
        /// Both of these flags start as "1", unlike fIsApportionment, which starts empty.
        /// </summary>
        private string _fIsUseWithAccount = "1";
        
        private string _fIsUseWithPackage = "1";
        
        private string _fRemark = "";
        
        private string _fIsApportionment = "";
        
        private string _fPayName = "";
       
    }
}
