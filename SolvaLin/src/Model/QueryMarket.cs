/*
 * Carries the context for a marketing query: merchant, store, operator, terminal and time, plus a
 * member level, a recharge amount and memberid.
 */
namespace SolvaLin.Model
{
    public class QueryMarket
    {
        /// <summary>
        /// These fields have no access modifier and so are private by default. Each starts as an
        /// empty string, so an unset property reads as "".
        /// </summary>
        string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
          string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
          string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }
        string _terminalNo = string.Empty;
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }
        string _time = string.Empty;
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        string _memberLevel = string.Empty;
      /// <summary>
      /// 会员等级
      /// </summary>
        public string memberLevel
        {
            get { return _memberLevel; }
            set { _memberLevel = value; }
        }
        /// <summary>
        /// The recharge amount is held as text, so a caller filling it from a number chooses the
        /// format, and any sum over it needs a parse.
        /// </summary>
        string _rechargeMoney = string.Empty;
        /// <summary>
        /// 充值金额
        /// </summary>
        public string rechargeMoney
        {
            get { return _rechargeMoney; }
            set { _rechargeMoney = value; }
        }
        string _memberid = string.Empty;
        /// <summary>
        /// 暗码
        /// </summary>
        public string memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
    }
}
