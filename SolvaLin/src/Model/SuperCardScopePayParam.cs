/*
 * Carries the parameters for one card deduction as strings: an id, the card code, a use type,
 * number and name, an amount and a fDarkCode value. Each property is a plain field wrapper with no
 * validation, so any checking belongs to the code that fills or reads it.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 卡倒扣款使用参数
    /// </summary>
    public class SuperCardScopePayParam
    {
        private string _fId = string.Empty;
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }

        private string _fCardCode = string.Empty;
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }

        private string _fUseType = string.Empty;
        public string fUseType
        {
            get { return _fUseType; }
            set { _fUseType = value; }
        }

        private string _fUseNum = string.Empty;
        public string fUseNum
        {
            get { return _fUseNum; }
            set { _fUseNum = value; }
        }

        private string _fUseName = string.Empty;
        public string fUseName
        {
            get { return _fUseName; }
            set { _fUseName = value; }
        }

        /// <summary>
        /// Unlike the other fields, fMoney defaults to "0" instead of empty, so an unset amount
        /// still parses as zero. A caller that assigns empty or null loses that default.
        /// </summary>
        private string _fMoney = "0";
        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }

        /// <summary>
        /// fDarkCode is kept as an opaque string and is neither checked nor transformed here.
        /// </summary>
        private string _fDarkCode = string.Empty;
        public string fDarkCode
        {
            get { return _fDarkCode; }
            set { _fDarkCode = value; }
        }
    }
}
