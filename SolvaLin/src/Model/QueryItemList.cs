/*
 * Carries an item id together with merchant, shop, operator, terminal, time and keyt values as one
 * mutable object. Each property just reads or writes its private field, and every field starts as
 * an empty string.
 */
namespace SolvaLin.Model
{
    public class QueryItemList
    {
        /// <summary>
        /// An unset fItemId stays an empty string rather than null, and it passes through unchecked
        /// like the other members.
        /// </summary>
        private string _fItemId=string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId=string.Empty;
        private string _operId=string.Empty;
        private string _terminalNo=string.Empty;
        /// <summary>
        /// time is plain text with no enforced format.
        /// </summary>
        private string _time=string.Empty;
        private string _keyt=string.Empty;

        public string fItemId
        {
            get { return _fItemId; }
            set { _fItemId = value; }
        }

        /// <summary>
        /// 发卡商户代码
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        /// <summary>
        /// 发卡门店代码
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        /// <summary>
        /// 操作员代码
        /// </summary>
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        /// <summary>
        /// 终端代码
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

        /// <summary>
        /// 当前时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// 验证码
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }





    }
}
