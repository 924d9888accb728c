/*
 * Carries an order made of item lines, together with its price, item count, operator, merchant,
 * shop, terminal, member, time and keyt values. All scalar values are held as strings, and every
 * property is a plain get/set pair over a private field.
 */
namespace SolvaLin.Model
{
    using System.Collections.Generic;

    public class PushProject
    {

        /// <summary>
        /// The price and the count are strings, and nothing here parses them or checks that they
        /// agree with itemInfos, for example that itemAllCount equals the number of lines.
        /// </summary>
        public string orderPrice
        {
            set
            {
                _orderPrice = value;
            }
            get
            {
                return _orderPrice;
            }
        }
        public string itemAllCount
        {
            set
            {
                _itemAllCount = value;
            }
            get
            {
                return _itemAllCount;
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
        public string memberId
        {
            set
            {
                _memberId = value;
            }
            get
            {
                return _memberId;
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
        /// Starts as an empty list, so callers can Add to it at once; assigning null through the
        /// setter replaces the list, and later reads then return null.
        /// </summary>
        public List<QueryItemListRetInfo> itemInfos
        {
            set
            {
                _itemInfos = value;
            }
            get
            {
                return _itemInfos;
            }
        }







        /// <summary>
        /// Each string field defaults to string.Empty, so unset values read as empty rather than
        /// null.
        /// </summary>
        private string _orderPrice = string.Empty;

        private string _itemAllCount = string.Empty;

        private string _operId = string.Empty;

        private string _merchantId = string.Empty;

        private string _shopId = string.Empty;

        private string _terminalNo = string.Empty;

        private string _memberId = string.Empty;

        private string _time = string.Empty;

        private string _keyt = string.Empty;

        private List<QueryItemListRetInfo> _itemInfos = new List<QueryItemListRetInfo>();



    }


}
