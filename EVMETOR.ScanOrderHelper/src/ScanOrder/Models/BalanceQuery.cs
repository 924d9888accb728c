/*
 * Holds three balance amounts twice, as text and as decimals, plus a pass string, with no
 * serialization attributes and no logic.
 */
namespace Assistant.ScanOrder.Models
{
    public class BalanceQuery
    {
        public string balance { get; set; }
        public string balance_receipt { get; set; }
        public string balance_com { get; set; }
        public string pass { get; set; }
        public decimal dec_balance { get; set; }
        public decimal dec_balance_receipt { get; set; }
        public decimal dec_balance_com { get; set; }
    }
}
