/*
 * Carries the parameters of a project-detail query: the item key, card code and card type, the
 * merchant, shop and keyt values, operator and terminal identity, and a request time. Each value
 * is a string that starts empty, with plain get/set properties and no checks, so the class only
 * gathers values and performs no lookup itself.
 */
namespace SolvaLin.Model
{
    /// <summary> 
    /// 查询项目明细实体类
    /// </summary> 
    public class QueryProjectDetail
    {
        /// <summary>
        /// itemId is the key of the item whose detail is asked for; since it defaults to "", an
        /// unset id cannot be told apart from one that was set to an empty string.
        /// </summary>
        private string _itemId = string.Empty;
        private string _cardCode = string.Empty;
        /// <summary>
        /// The card type is free text; this class enforces no set of allowed values.
        /// </summary>
        private string _fcardType = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _keyt = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _terminalNo = string.Empty;
        /// <summary>
        /// time is a string, not a DateTime, so its format is whatever the caller writes; nothing
        /// here parses it or fills it in automatically, and an untouched instance leaves it "".
        /// </summary>
        private string _time = string.Empty;

        /// <summary> 
        /// 主键id
        /// </summary>
        public string itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary> 
        /// 卡号
        /// </summary>
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }
        /// <summary> 
        /// 卡类型
        /// </summary>
        public string fcardType
        {
            get { return _fcardType; }
            set { _fcardType = value; }
        }
        /// <summary> 
        /// 商户编码
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        /// <summary> 
        /// 店铺编码
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        /// <summary> 
        /// KEY
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        /// <summary> 
        /// 操作员工号
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        /// <summary> 
        /// 操作员姓名
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        /// <summary> 
        /// 终端编码
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        /// <summary> 
        /// 请求时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
    }
}
