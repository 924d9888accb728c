/*
 * Carries a request around a validation code: a phone number, the code, a condition value and a
 * new-member flag, plus merchant, shop, operator, terminal, time and keyt values. Every property
 * is a plain get/set pair over a private string field, so no value is checked, parsed or formatted
 * here.
 */
namespace SolvaLin.Model
{
    public class SendValidate
    {
        /// <summary>
        /// The flag is a string rather than a bool, so any text is accepted and nothing here maps
        /// it to true or false.
        /// </summary>
        public string isNewMember
        {
            set
            {
                _isNewMember = value;
            }
            get
            {
                return _isNewMember;
            }
        }
        /// <summary>
        /// Stored as given; nothing here compares it with any other value or checks its length.
        /// </summary>
        public string validateCode
        {
            set
            {
                _validateCode = value;
            }
            get
            {
                return _validateCode;
            }
        }
        public string condition
        {
            set
            {
                _condition = value;
            }
            get
            {
                return _condition;
            }
        }
        public string myphone
        {
            set
            {
                _myphone = value;
            }
            get
            {
                return _myphone;
            }
        }





        public string merchantId
        {
            set
            {
                _merchantId = value;
            }
            get
            {
                return _merchantId;
            }
        }
        public string shopId
        {
            set
            {
                _shopId = value;
            }
            get
            {
                return _shopId;
            }
        }
        public string keyt
        {
            set
            {
                _keyt = value;
            }
            get
            {
                return _keyt;
            }
        }
        public string operId
        {
            set
            {
                _operId = value;
            }
            get
            {
                return _operId;
            }
        }
        public string operName
        {
            set
            {
                _operName = value;
            }
            get
            {
                return _operName;
            }
        }
        public string terminalNo
        {
            set
            {
                _terminalNo = value;
            }
            get
            {
                return _terminalNo;
            }
        }
        public string time
        {
            set
            {
                _time = value;
            }
            get
            {
                return _time;
            }
        }
        /// <summary>
        /// Every field starts as string.Empty, so properties that are never set read as empty
        /// strings rather than null.
        /// </summary>
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _keyt = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _terminalNo = string.Empty;
        private string _time = string.Empty;

        /// <summary>
        /// These four fields back the properties declared first in the class; declaration order has
        /// no effect on behaviour.
        /// </summary>
        private string _myphone = string.Empty;
        private string _validateCode = string.Empty;
        private string _condition = string.Empty;
        private string _isNewMember = string.Empty;
    }
}
