/*
 * Serializable row with a flow id, bill and pay numbers, a state code and an operation date-time.
 */
using System;

namespace Assistant.Service.Models.DataTransfer
{
    [Serializable]
    public class ReturnCheckoutModel
    {
        public int int_flowid { get; set; }
        public string ch_billno { get; set; }
        public string ch_payno { get; set; }
        public string ch_state { get; set; }
        public DateTime dt_operdate { get; set; }
    }
}
