/*
 * One points entry: a description, a timestamp, and the points as text.
 */
using System;

namespace JalviNo.ProxyMiddleWare.Model {
    public class MemberPointToDoModel {
        public string des { get; set; }
        public DateTime date { get; set; }
        public string point { get; set; }
    }
}
