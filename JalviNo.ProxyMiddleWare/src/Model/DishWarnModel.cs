/*
 * Holds one dish warning record: shop, branch, dish number and spec, a window from warn_begin to
 * warn_end, and a state.
 */
using System;

namespace JalviNo.ProxyMiddleWare.Model {
    public class DishWarnModel {
        public string shopid { get; set; }
        public string branch_no { get; set; }
        public string dishno { get; set; }
        public string spec { get; set; }
        public DateTime warn_begin { get; set; }
        public DateTime warn_end { get; set; }
        public string state { get; set; }
    }
}
