/*
 * Holds one list of CashCheckPayMode entries, which starts empty so callers can add to it without
 * creating a list.
 */
namespace SolvaLin.Model
{
   public class CostResultInfo
    {
        public System.Collections.Generic.List<CashCheckPayMode> paymodeList
        {
            get { return _paymodeList; }
            set { _paymodeList = value; }
        }

        private System.Collections.Generic.List<CashCheckPayMode> _paymodeList = new System.Collections.Generic.List<CashCheckPayMode>();
        
    }
}
