/*
 * Holds shop, operator and printer details together with keyt and keys, a rights object userQXMap,
 * a string-to-string dictionary onOff and several shop settings held as text. Every field starts
 * non-null: strings as empty, userQXMap as a new FunctionsRight and onOff as an empty dictionary.
 * shopId, operId, operName and keyt match request fields in QueryPaySubTempListSend by name and
 * type, so they can be copied straight across.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    public class ShopUserLoginRetInfo
    {
        /// <summary>
        /// 打印机名称,空出小票机
        /// </summary>
        public string posPrinterName
        {
            get { return _posPrinterName; }
            set { _posPrinterName = value; }
        }
        /// <summary>
        /// Starts as "", the same value as string.Empty used elsewhere, so an IsNullOrEmpty check
        /// is true until a name is set.
        /// </summary>
        private string _posPrinterName = "";
        /// <summary>
        /// 门店电话，腾牌小票机
        /// </summary>
        public string posPrinterPhone
        {
            get { return _posPrinterPhone; }
            set { _posPrinterPhone = value; }
        }
        private string _posPrinterPhone = "";
        /// <summary>
        /// 门店id
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        private string _shopId = string.Empty;
        /// <summary>
        /// 门店名称
        /// </summary>
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }
        private string _shopName = string.Empty;
        /// <summary>
        /// 操作员账号id
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        private string _operId = string.Empty;
        /// <summary>
        /// 操作员合名称
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        private string _operName = string.Empty;
        /// <summary>
        /// 银联统一支付列表
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        /// <summary>
        /// Carried as text with no format check; the same field exists on the query request.
        /// </summary>
        private string _keyt = string.Empty;

        /// <summary>
        /// 门店来源编码
        /// </summary>
        public string fEvmetorShopCode
        {
            get { return _fEvmetorShopCode; }
            set { _fEvmetorShopCode = value; }
        }
        private string _fEvmetorShopCode = string.Empty;


        /// <summary>
        /// key
        /// </summary>
        public string keys
        {
            get { return _keys; }
            set { _keys = value; }
        }
        private string _keys = string.Empty;

        /// <summary>
        /// 用户功能权限
        /// </summary>
        public FunctionsRight userQXMap
        {
            get { return _userQXMap; }
            set { _userQXMap = value; }
        }
        /// <summary>
        /// Created up front so that members of userQXMap can be read without a null check;
        /// assigning null through the setter removes that.
        /// </summary>
        private FunctionsRight _userQXMap = new FunctionsRight();

        /// <summary>
        /// Empty by default. Read it with TryGetValue or ContainsKey, since the indexer throws
        /// KeyNotFoundException for a missing key.
        /// </summary>
        public Dictionary<string, string> onOff 
        {
            get { return _onOff; }
            set { _onOff = value; }
        }
        private Dictionary<string, string> _onOff = new Dictionary<string, string>();

        /// <summary>
        /// 门店ERPID
        /// </summary>
        public string erpId
        {
            get { return _erpId; }
            set { _erpId = value; }
        }
        private string _erpId = string.Empty;

        /// <summary>
        /// 门店是否使用小类编码
        /// </summary>
        public string fIsUseGoodsSubNum
        {
            get { return _fIsUseGoodsSubNum; }
            set { _fIsUseGoodsSubNum = value; }
        }
        /// <summary>
        /// A flag held as text with an empty default, so any check compares strings, and an unset
        /// value matches none of the set values.
        /// </summary>
        private string _fIsUseGoodsSubNum = "";

        /// <summary>
        /// 导购允许跨店销售
        /// </summary>
        public string isSalespersonCrossPointSales
        {
            get { return _isSalespersonCrossPointSales; }
            set { _isSalespersonCrossPointSales = value; }
        }
        /// <summary>
        /// Same text-flag rule as fIsUseGoodsSubNum: empty until assigned, and never parsed here.
        /// </summary>
        private string _isSalespersonCrossPointSales = "";
    }
}
