/*
 * Holds the values of a card query filtered by state: a member id, a card state and a card type,
 * plus the merchant, shop, keyt, operator, terminal and time values that other types in these
 * models also carry. All ten are strings starting as string.Empty, so an unset filter reads as
 * empty text, and nothing in the class checks which ones are filled.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// A flat object with no nested members. Each property reads or replaces its own backing
    /// string, and the setters accept null.
    /// </summary>
    public class QueryCardListByState
    {
        private string _memberId = string.Empty;
        /// <summary>
        /// cardState and fcardType are free text; the class restricts neither to a set of values.
        /// </summary>
        private string _cardState = string.Empty;
        private string _fcardType = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _keyt = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _terminalNo = string.Empty;
        private string _time = string.Empty;
        public string memberId
        {
            get
            {
                return _memberId;
            }
            set
            {
                _memberId = value;
            }
        }
        public string cardState
        {
            get
            {
                return _cardState;
            }
            set
            {
                _cardState = value;
            }
        }
        public string fcardType
        {
            get
            {
                return _fcardType;
            }
            set
            {
                _fcardType = value;
            }
        }
        public string merchantId
        {
            get
            {
                return _merchantId;
            }
            set
            {
                _merchantId = value;
            }
        }
        public string shopId
        {
            get
            {
                return _shopId;
            }
            set
            {
                _shopId = value;
            }
        }
        public string keyt
        {
            get
            {
                return _keyt;
            }
            set
            {
                _keyt = value;
            }
        }
        public string operId
        {
            get
            {
                return _operId;
            }
            set
            {
                _operId = value;
            }
        }
        public string operName
        {
            get
            {
                return _operName;
            }
            set
            {
                _operName = value;
            }
        }
        public string terminalNo
        {
            get
            {
                return _terminalNo;
            }
            set
            {
                _terminalNo = value;
            }
        }
        public string time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }
    }
}
