// What the POS host and a bank exchange: Bankexpend parses the host's XML into a BankParm and writes the answer back.
using System;
using System.Collections.Generic;
using SolvaLin.Model;

namespace UnionPay
{
    /// <summary>The operations a bank answers; numbered from 1 so an unparsed request is none of them.</summary>
    public enum TransType { Pay = 1, Cancel = 2, Return = 3 }

    public class BankParm
    {
        public TransType TransType { get; set; }
        /// <summary>0 done, 1 refused.</summary>
        public int Response { get; set; }
        public decimal Amount;
        public DateTime OperDate;
        public decimal All_amount { get; set; }
        public decimal Spamount { get; set; }
        public string FlowNo { get; set; }
        public string CardNo { get; set; }
        public string ReferenceNo { get; set; }
        public string OperID { get; set; }
        public string OperName { get; set; }
        public string PosID { get; set; }
        public string ShopID { get; set; }
        public string TerminalNo { get; set; }
        public string MerchantNo { get; set; }
        public string MessageText { get; set; }
        public string Memo { get; set; }
        public string PrintFile { get; set; }
        public string Sum_flag { get; set; }
        public string spec_flag { get; set; }
        public string time { get; set; }
        public List<Good> GoodsList { get; set; }
    }
}
