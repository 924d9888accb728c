/*
 * Carries six string values: merchant, shop and operator identifiers, a terminal number, a time
 * and a keyt value. Each starts empty, so none reads as null until a setter assigns one.
 */
namespace SolvaLin.Model
{
    public class WeChatInfo
    {
        private string _terminalNo = string.Empty;
        private string _ShopID = string.Empty; 
        private string _merchantId = string.Empty;
        private string _keyT = string.Empty;
        private string _operId = string.Empty;
        private string _time = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        /// <summary>
        /// ShopID is capitalized, unlike shopId in QueryCardStockRetDetail, so copying between the
        /// two classes needs an explicit mapping.
        /// </summary>
        public string ShopID
        {
            get { return _ShopID; }
            set { _ShopID = value; }
        }
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        public string keyt
        {
            get { return _keyT; }
            set { _keyT = value; }
        }
    }
}
