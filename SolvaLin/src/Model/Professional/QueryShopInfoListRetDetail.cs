/*
 * Holds one shop entry of a reply: the shop code, shop name and package code, together with the
 * operator, merchant, shop and key fields that also appear in the other models. Every property is
 * a plain get/set over a private string that starts empty. Unlike GoodsReturn and payOrder,
 * merchantId and keyt here have no configuration fallback, so they return exactly what was set.
 */
namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 返回报文解析
    /// </summary>
    public class QueryShopInfoListRetDetail
    {
        public string packageCode
        {
            get { return _packageCode; }
            set { _packageCode = value; }
        }
        public string fShopCode
        {
            get { return _fShopCode; }
            set { _fShopCode = value; }
        }
        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        /// <summary>
        /// The empty-string defaults mean an unfilled entry reads as blank text, not null.
        /// </summary>
        private string _fShopCode = string.Empty;
        private string _fShopName = string.Empty;
        private string _packageCode=string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName=string.Empty;
        private string _keyt=string.Empty;
    }
}
