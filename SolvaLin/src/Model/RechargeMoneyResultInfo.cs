/*
 * Defines two data holders. RechargeMoneyResultInfo groups income and expenditure counts and money
 * values, stored as text, with a list of CashCheckPayMode entries. CashCheckPayMode pairs a
 * payType with its own count and money. CostResultInfo and ItemConsumeResultInfo use the same
 * CashCheckPayMode list type.
 */
namespace SolvaLin.Model
{
 public   class RechargeMoneyResultInfo
    {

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
        /// Starts as an empty list, and the setter replaces it with any list passed in, including
        /// null.
        /// </summary>
        private System.Collections.Generic.List<CashCheckPayMode> _paymodeList = new System.Collections.Generic.List<CashCheckPayMode>();
        private string _incomeCount = string.Empty;

        private string _incomeMoney = string.Empty;

        private string _expenditureCount = string.Empty;

        private string _expenditureMoney = string.Empty;

    }
 /// <summary>
 /// Each entry describes one payType with its payCount and payMoney, and all three default to empty
 /// strings rather than null.
 /// </summary>
 public class CashCheckPayMode
 {
     private string _payType = string.Empty;
    
     public string payType
     {
         get { return _payType; }
         set { _payType = value; }
     }
     private string _payCount = string.Empty;

     public string payCount
     {
       get { return _payCount; }
         set { _payCount = value; }
     }
     private string _payMoney = string.Empty;
    
     public string payMoney
     {
         get { return _payMoney; }
         set { _payMoney = value; }
     }
 }
}
