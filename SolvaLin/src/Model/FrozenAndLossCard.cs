/*
 * Carries the inputs of a card status operation: a member and a card, plus merchant, store,
 * operator and terminal context. Each is a string property over a private backing field. Nothing
 * here validates, converts or links the fields, so each property simply stores and returns its
 * value.
 */
namespace SolvaLin.Model
{
    public class FrozenAndLossCard
    {
        #region// 属性
        /// <summary>
        /// All fields begin as string.Empty, so an unset property reads as "" and is null only if a
        /// caller assigns null through the setter.
        /// </summary>
        private string _memberId = string.Empty;
        /// <summary>
        /// 会员ID
        /// </summary>
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        /// <summary>
        /// The state is kept as text, so a check against the listed codes must compare strings such
        /// as "3", not numbers. The setter has no range check, so an unlisted value is stored
        /// unchanged.
        /// </summary>
        private string _cardState = string.Empty;
        /// <summary>
        /// 1座状态  2-已退卡 3-已挂失 4-已冻结 6----冻结解冻
        /// </summary>
        public string cardState
        {
            get { return _cardState; }
            set { _cardState = value; }
        }
        /// <summary>
        /// Card type is a string here, while WDcardBackInfo keeps fCardType as an int, so moving a
        /// value between the two needs a parse or a ToString.
        /// </summary>
        private string _fcardType = string.Empty;
        /// <summary>
        /// 卡类型
        /// </summary>
        public string fcardType
        {
            get { return _fcardType; }
            set { _fcardType = value; }
        }
        private string _fId = string.Empty;
        /// <summary>
        /// 卡ID
        /// </summary>
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }
        private string _cardCode = string.Empty;
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }
        private string _darkCode = string.Empty;
        /// <summary>
        /// 暗码
        /// </summary>
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }
        private string _remarks = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        public string remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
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
        /// <summary>
        /// 门店ID
        /// </summary>
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        private string _keyt = string.Empty;
        /// <summary>
        /// 令牌
        /// </summary>
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
        private string _operId = string.Empty;
        /// <summary>
        /// 操作员ID
        /// </summary>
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
        /// <summary>
        /// The terminal time is an unformatted string. No date type or format is imposed, so the
        /// value keeps whatever format the caller writes.
        /// </summary>
        private string _time = string.Empty;
        /// <summary>
        /// 终端时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        #endregion
    }
}
