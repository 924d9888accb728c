/*
 * One entry of a member's amount log: a description, the money as text, and a timestamp.
 */
using System;

namespace JalviNo.ProxyMiddleWare.Model {
    public class MemberAmountToDoModel {
        public string des { get; set; }
        public string money { get; set; }
        /// <summary>
        /// 格式化为2017-05-03 17-05-15
        /// </summary>
        public DateTime date { get; set; }
    }
}
