/*
 * One recharge entry: recharged and presented amounts as text, with a timestamp.
 */
using System;

namespace JalviNo.ProxyMiddleWare.Model {
    public class MemberDepositToDoModel {
        public string recharge { get; set; }
        public string presented { get; set; }
        public DateTime date { get; set; }
    }
}
