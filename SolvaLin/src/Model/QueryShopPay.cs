/*
 * Bundles the values for a third-party order query: the order number, merchant code, shop ID and a
 * key, each a string that starts empty.
 */
using System.Management;

namespace SolvaLin.Model
{
    /// <summary>
    /// 三方订单查询实体类
    /// </summary>
    public class QueryShopPay
    {
        private string _partnerOrderNum = string.Empty;
        /// <summary>
        /// 三方订单号
        /// </summary>
        public string partnerOrderNum
        {
            get { return _partnerOrderNum; }
            set { _partnerOrderNum = value; }
        }

        /// <summary>
        /// 商户编码
        /// </summary>
        private string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        /// <summary>
        /// 商铺ID
        /// </summary>
        private string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// Key
        /// </summary>
        private string _keyt = string.Empty;
        /// <summary>
        /// The public name is keyt, so any code that reads or writes it must use that spelling. The
        /// class does not check or transform the value.
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

    }
}
