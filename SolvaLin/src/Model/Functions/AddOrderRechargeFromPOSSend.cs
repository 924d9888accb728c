/*
 * Flat request model for adding a recharge order: fifteen string properties and one goods list,
 * each backed by a private field with a plain getter and setter and no validation. Most fields
 * start empty, but fOrderType, fOrderResource, fOptType and fSource carry fixed default codes. A
 * caller that sets only the customer, shop and money fields therefore still sends those codes. Set
 * a default only where every caller wants it.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Functions
{
    public class AddOrderRechargeFromPOSSend
    {
        public string fGradeName
        {
            get { return _fGradeName; }
            set { _fGradeName = value; }
        }

        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }

        /// <summary>
        /// Starts as an empty list, so items can be added without creating one first; the setter
        /// does not reject null.
        /// </summary>
        public List<Good> goodsList
        {
            get { return _goodsList; }
            set { _goodsList = value; }
        }

        public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }

        public string fBuildMemberCode
        {
            get { return _fBuildMemberCode; }
            set { _fBuildMemberCode = value; }
        }

        public string fBuildManName
        {
            get { return _fBuildManName; }
            set { _fBuildManName = value; }
        }

        public string fCusPhone
        {
            get { return _fCusPhone; }
            set { _fCusPhone = value; }
        }

        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }

        public string fMarketMainId
        {
            get { return _fMarketMainId; }
            set { _fMarketMainId = value; }
        }

        /// <summary>
        /// The amount is kept as a string, so nothing here checks that it is numeric or
        /// non-negative.
        /// </summary>
        public string fOriOrderMoney
        {
            get { return _fOriOrderMoney; }
            set { _fOriOrderMoney = value; }
        }

        public string fEmployeeCode
        {
            get { return _fEmployeeCode; }
            set { _fEmployeeCode = value; }
        }

        public string fEmployeeName
        {
            get { return _fEmployeeName; }
            set { _fEmployeeName = value; }
        }

        /// <summary>
        /// Held as an opaque string; nothing here parses or checks it.
        /// </summary>
        public string cusRechargeSet
        {
            get { return _cusRechargeSet; }
            set { _cusRechargeSet = value; }
        }
        /// <summary>
        /// 订单来源。1）手机app；2）微信端；3）POS机。
        /// </summary>
        public string fOrderResource
        {
            get { return _fOrderResource; }
            set { _fOrderResource = value; }
        }

        public string shopUniqueId
        {
            get { return _shopUniqueId; }
            set { _shopUniqueId = value; }
        }

        public string fOptType
        {
            get { return _fOptType; }
            set { _fOptType = value; }
        }

        public string fSource
        {
            get { return _fSource; }
            set { _fSource = value; }
        }
        

        private string _fGradeName = string.Empty;
        
        private string _orderNum = string.Empty;
        
        /// <summary>
        /// Each instance gets its own list, so instances never share goods.
        /// </summary>
        private List<Good> _goodsList = new List<Good>();
        
        /// <summary>
        /// Non-empty default, unlike most fields; callers that do not assign fOrderType send "1".
        /// </summary>
        private string _fOrderType = "1";
        
        private string _fBuildMemberCode = string.Empty;
        
        private string _fBuildManName = string.Empty;
       
        private string _fCusPhone = string.Empty;
        
        private string _fShopName = string.Empty;
        
        private string _fMarketMainId = string.Empty;
        
        private string _fOriOrderMoney = string.Empty;
        
        private string _fEmployeeCode = string.Empty;
        
        private string _fEmployeeName = string.Empty;
        
        private string _cusRechargeSet = string.Empty;
        
        /// <summary>
        /// Default "3" matches the POS entry in the fOrderResource summary, so an order built with
        /// this class counts as a POS order unless a caller changes it.
        /// </summary>
        private string _fOrderResource = "3";
        
        private string _shopUniqueId = string.Empty;
        
        /// <summary>
        /// Defaults to "0" when not assigned.
        /// </summary>
        private string _fOptType = "0";
        
        /// <summary>
        /// Defaults to "1" when not assigned; it is separate from fOrderResource, and setting one
        /// does not change the other.
        /// </summary>
        private string _fSource = "1";
    }
}
