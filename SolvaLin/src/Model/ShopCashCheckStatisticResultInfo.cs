/*
 * Pairs an fOrderType label with numeric totals. Unlike the other result classes, its count and
 * money are long values that default to 0, so they can be summed without parsing.
 */
namespace SolvaLin.Model
{
   public class ShopCashCheckStatisticResultInfo
    {
       public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }
       public long fTotalCount
        {
            get { return _fTotalCount; }
            set { _fTotalCount = value; }
        }
       public long fTotalMoney
        {
            get { return _fTotalMoney; }
            set { _fTotalMoney = value; }
        }

       private string _fOrderType = string.Empty;

       private long _fTotalCount = 0;

       private long _fTotalMoney = 0;

    }
}
