/*
 * Holds the text for one payment line of a printed ticket, kept as an element of
 * RechargeBackInfo.payToTicketInfo. Each member is a string behind a pass-through property,
 * including amounts, fees and integral values.
 */
namespace SolvaLin.Model
{
    public class PayPrintTicketBean
    {
        private string _fPayType;

        private string _fCardCode;

        private string _fPackageNameCode = string.Empty;

        /// <summary>
        /// _fAftMoney and _fFee start as "0" and _fPackageNameCode as empty, while the other fields
        /// have no initializer and read null, so printing an unset fCardNo or fPayName yields null
        /// rather than text.
        /// </summary>
        private string _fAftMoney="0";

        private string _fCardNo;

        private string _fPayIntegral;

        private string _fPayName;

        private string _fBeforeFee;

        private string _fBeforeIntegral;

        private string _fFee="0";

        private string _fTicketName;

        /// <summary>
        /// fPayType is text here, while ItemPayDetailList.fPayType is an int, so copying a pay line
        /// onto a ticket needs ToString, for example 3 becomes "3".
        /// </summary>
        public string fPayType
        {
            get { return _fPayType; }
            set { _fPayType = value; }
        }
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        public string fPackageNameCode
        {
            get { return _fPackageNameCode; }
            set { _fPackageNameCode = value; }
        }
        public string fAftMoney
        {
            get { return _fAftMoney; }
            set { _fAftMoney = value; }
        }
        public string fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }
        public string fCardNo
        {
            get { return _fCardNo; }
            set { _fCardNo = value; }
        }
        public string fPayIntegral
        {
            get { return _fPayIntegral; }
            set { _fPayIntegral = value; }
        }

        public string fPayName
        {
            get { return _fPayName; }
            set { _fPayName = value; }
        }

        public string fBeforeFee
        {
            get { return _fBeforeFee; }
            set { _fBeforeFee = value; }
        }
        public string fBeforeIntegral
        {
            get { return _fBeforeIntegral; }
            set { _fBeforeIntegral = value; }
        }
        public string fTicketName
        {
            get { return _fTicketName; }
            set { _fTicketName = value; }
        }


    }
}
