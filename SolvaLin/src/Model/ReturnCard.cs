/*
 * Carries a card return request: the member and card codes, cost, state, remark and return amount,
 * with merchant, store, token, operator, terminal and time context. All are string properties over
 * private fields, with no validation.
 */
namespace SolvaLin.Model
{
    public  class ReturnCard
    {


        /// <summary>
        /// cusCode and fCardCode are separate fields and nothing here ties one to the other, so
        /// each must be set on its own.
        /// </summary>
        private string _cusCode = string.Empty;
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }
        /// <summary>
        /// fCost is a string here but an int in WDcardBackInfo, so filling this from that object
        /// needs ToString and the reverse needs int.Parse.
        /// </summary>
        private string _fCost = string.Empty;
        public string fCost
        {
            get { return _fCost; }
            set { _fCost = value; }
        }
        /// <summary>
        /// The state is free text with no allowed set defined in this class, so any value,
        /// including an empty one, is stored as given.
        /// </summary>
        private string _state = string.Empty;
        public string state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _remark = string.Empty;
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        private string _fCardCode = string.Empty;
        /// <summary>
        /// 卡号
        /// </summary>
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        /// <summary>
        /// The return amount is a string, so it can take WDcardBackConfirm.retreatMoney or
        /// WDcardBackInfo.retreatMoney as is.
        /// </summary>
        private string _fRetreatMoney = string.Empty;
        /// <summary>
        /// 退卡金额
        /// </summary>
        public string fRetreatMoney
        {
            get { return _fRetreatMoney; }
            set { _fRetreatMoney = value; }
        }
        private string _merchantId = string.Empty;
        /// <summary>
        /// 商户ID
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        private string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        private string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        private string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        private string _operName = string.Empty;
        /// <summary>
        /// 操作员名称
        /// </summary>
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        private string _terminalNo = string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        private string _time = string.Empty;
        /// <summary>
        /// 终端时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
    }
}
