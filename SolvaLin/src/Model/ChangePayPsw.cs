/*
 * Carries the inputs for changing a password: the old and new password, a customer code, and
 * operator, merchant and shop identifiers together with a keyt value. Every property is a plain
 * get/set pair over a private string field, with no validation, trimming or check that the two
 * passwords differ.
 */
namespace SolvaLin.Model
{
    public class ChangePayPsw
    {

        public string oldPwd
        {
            set
            {
                _oldPwd = value;
            }
            get
            {
                return _oldPwd;
            }
        }
        public string newPwd
        {
            set
            {
                _newPwd = value;
            }
            get
            {
                return _newPwd;
            }
        }
        public string cusCode
        {
            set
            {
                _cusCode = value;
            }
            get
            {
                return _cusCode;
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
        /// <summary>
        /// Each backing field starts as string.Empty, so a newly constructed instance reads empty
        /// strings rather than null for anything not set; the setters store whatever they are
        /// given, null included, and the getters return it unchanged.
        /// </summary>
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _keyt = string.Empty;
        private string _operId = string.Empty;
        private string _cusCode = string.Empty;
        private string _oldPwd = string.Empty;
        private string _newPwd = string.Empty;

    }
}
