/*
 * Groups an income side and an expenditure side, each with a Num, a count and a money value stored
 * as text, together with a list of CashCheckPayMode entries. Each string starts as empty and the
 * list starts as a new empty list, so a fresh instance can be read without null checks.
 */
namespace SolvaLin.Model
{
    public class ItemConsumeResultInfo
    {
        public string expenditureNum
        {
            get { return _expenditureNum; }
            set { _expenditureNum = value; }
        }
        public string incomeNum
        {
            get { return _incomeNum; }
            set { _incomeNum = value; }
        }
        public System.Collections.Generic.List<CashCheckPayMode> paymodeList
        {
            get { return _paymodeList; }
            set { _paymodeList = value; }
        }
        public string incomeCount
        {
            get { return _incomeCount; }
            set { _incomeCount = value; }
        }
        public string incomeMoney
        {
            get { return _incomeMoney; }
            set { _incomeMoney = value; }
        }
        public string expenditureCount
        {
            get { return _expenditureCount; }
            set { _expenditureCount = value; }
        }
        public string expenditureMoney
        {
            get { return _expenditureMoney; }
            set { _expenditureMoney = value; }
        }

        /// <summary>
        /// The setter stores whatever list it is given, so this empty default holds only until a
        /// caller replaces it.
        /// </summary>
        private System.Collections.Generic.List<CashCheckPayMode> _paymodeList = new System.Collections.Generic.List<CashCheckPayMode>();
         
        /// <summary>
        /// Counts and amounts are strings, so any arithmetic on them needs parsing first.
        /// </summary>
        private string _incomeCount = string.Empty;

        private string _incomeMoney = string.Empty;

        private string _incomeNum = string.Empty;

        private string _expenditureCount = string.Empty;

        private string _expenditureMoney = string.Empty;

        private string _expenditureNum = string.Empty;


    }
}
