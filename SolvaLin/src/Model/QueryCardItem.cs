/*
 * Holds the fields of one card query as plain strings: member and card identifiers, card type,
 * merchant, shop, operator id and name, terminal number, a keyt value and a time. Each property
 * starts as string.Empty, and its setter stores whatever is given, null included, with no
 * validation or trimming.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 查询卡条目
    /// </summary>
    public class QueryCardItem
    {
        private string _memberId = string.Empty;
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }

        private string _cardCode = string.Empty;
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }

        private string _fcardType = string.Empty;
        public string fcardType
        {
            get { return _fcardType; }
            set { _fcardType = value; }
        }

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

        /// <summary>
        /// keyt is stored like the other fields, as an opaque string; nothing here derives or
        /// checks it.
        /// </summary>
        private string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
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

        private string _terminalNo = string.Empty;
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

        /// <summary>
        /// time is free text rather than a DateTime, so its format is whatever the caller writes
        /// and no parsing happens here.
        /// </summary>
        private string _time = string.Empty;
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
    }
}
