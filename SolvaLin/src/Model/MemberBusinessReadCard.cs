/*
 * Holds the values for a card read in the marketing system: the card code plus merchant, shop,
 * keyt, operator and terminal identifiers. It has no behavior. Every field starts as an empty
 * string, so an unset value reads as "" instead of null, though a setter stores a null passed to
 * it.
 */
namespace SolvaLin.Model
{
    /// <summary> 
    /// 营销系统读卡实体类  
    /// </summary> 
    public class MemberBusinessReadCard
    {
        private string _code = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        /// <summary>
        /// keyt is kept as an opaque string; nothing in this class checks or formats it.
        /// </summary>
        private string _keyt = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        /// <summary>
        /// No setter here validates, trims or rejects its value; whatever the caller assigns is
        /// returned unchanged by the getter.
        /// </summary>
        private string _terminalNo = string.Empty;

        /// <summary> 
        /// 卡号
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary> 
        /// 商户Id
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        /// <summary> 
        /// 店铺Id
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        /// <summary> 
        /// keyt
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
    }
}
