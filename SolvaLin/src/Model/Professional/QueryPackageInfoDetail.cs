/*
 * Carries payment and order status text, a package price, name, type and code, and a list of
 * package entries, followed by the same request-context fields that QueryPOSOrderPayInfo uses.
 * Each property simply reads or replaces its private field, strings default to string.Empty and
 * the price to 0, and nothing validates or links the values.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    public class QueryPackageInfoDetail
    {
        /// <summary>
        /// 支付状态
        /// </summary>
        private string _fPayState = string.Empty;

        public string fPayState
        {
            get { return _fPayState; }
            set { _fPayState = value; }
        }
        /// <summary>
        /// 支付银行
        /// </summary>
        private string _fPayBank = string.Empty;

        public string fPayBank
        {
            get { return _fPayBank; }
            set { _fPayBank = value; }
        }
        /// <summary>
        /// 订单类型
        /// </summary>
        private string _fOrderType = string.Empty;

        public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }
        /// <summary>
        /// 是否默认
        /// </summary>
        private string _fIsDefault = string.Empty;

        public string fIsDefault
        {
            get { return _fIsDefault; }
            set { _fIsDefault = value; }
        }
        /// <summary>
        /// 组合套餐价
        /// </summary>
        private long _packageMoney = 0;

        /// <summary>
        /// A whole-number long, default 0; nothing here relates it to the entries in packageList,
        /// so keeping any total consistent with them is up to the caller.
        /// </summary>
        public long packageMoney
        {
            get { return _packageMoney; }
            set { _packageMoney = value; }
        }
        /// <summary>
        /// 组合套餐名
        /// </summary>
        private string _packageName = string.Empty;

        public string packageName
        {
            get { return _packageName; }
            set { _packageName = value; }
        }
        /// <summary>
        /// 套餐信息
        /// </summary>
        private List<PackageInfo> _packageList = new List<PackageInfo>();

        /// <summary>
        /// The list exists from construction, so a caller can Add to it at once; the getter hands
        /// back that same instance, so changes made through it alter this object, and the setter
        /// may replace it with another list or with null.
        /// </summary>
        public List<PackageInfo> packageList
        {
            get { return _packageList; }
            set { _packageList = value; }
        }
        /// <summary>
        /// 套餐类型
        /// </summary>
        private string _packageType = string.Empty;

        public string packageType
        {
            get { return _packageType; }
            set { _packageType = value; }
        }
        /// <summary>
        /// 套餐码
        /// </summary>
        private string _packageCode = string.Empty;

        public string packageCode
        {
            get { return _packageCode; }
            set { _packageCode = value; }
        }
        #region POST默认参数传入值（商家传入）
        /// <summary>
        /// 商户ID
        /// </summary>
        private string _merchantId = string.Empty;

        /// <summary>
        /// Like the rest of this region it starts empty and is never checked here, so an object
        /// built without setting it carries an empty string rather than null.
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        private string _shopId = string.Empty;

        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        private string _operId = string.Empty;

        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        /// <summary>
        /// 操作员名称
        /// </summary>
        private string _operName = string.Empty;

        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        /// <summary>
        ///  秘钥
        /// </summary>
        private string _keyt = string.Empty;

        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        #endregion
    }
}
