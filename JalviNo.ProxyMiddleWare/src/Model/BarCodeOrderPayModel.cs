/*
 * Holds one line of a table's unpaid bill, in the shape of the list that
 * IProxyOrderService.GetTableOrder returns for a table number. Every member is a plain settable
 * property with no checks.
 */
namespace JalviNo.ProxyMiddleWare.Model
{
    public class BarCodeOrderPayModel
    {


        public string ch_branchno { get; set; }
        public string ch_billno { get; set; }
        public string ch_tableno { get; set; }
        public int int_id { get; set; }
        public string ch_dishno { get; set; }
        public string ch_dishname { get; set; }
        public string vch_spec { get; set; }
        public decimal num_num { get; set; }
        public decimal num_price { get; set; }
        public decimal num_price_add { get; set; }
        public int int_discount { get; set; }
        /// <summary>
        /// This is stored as given and is not computed here from num_num and num_price.
        /// </summary>
        public decimal num_amt { get; set; }
        public string orderno { get; set; }
        public string dishmemo { get; set; }
        public string ch_payflag { get; set; }
        public string message { get; set; }
        public string ch_state { get; set; }
        public int int_person { get; set; }
        public string vch_billmemo { get; set; }
    }
}
