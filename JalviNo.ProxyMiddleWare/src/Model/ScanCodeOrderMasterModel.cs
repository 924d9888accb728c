/*
 * Holds a scan-code order header and its detail lines; SendOrderToBranch takes this object.
 * JsonIgnore keeps card, delivery, dish-list, download, pay-mode, table-order, upload, waiter and
 * payment-number fields out of Newtonsoft.Json output. When such JSON is read back, those fields
 * stay unset. Only branch, member, time, order, table, total, state, memo, bill and payment
 * fields, plus Details, are written.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace JalviNo.ProxyMiddleWare.Model {
    public class ScanCodeOrderMasterModel {
        public int Id { get; set; }
        public string branchno { get; set; }
        [JsonIgnore]
        public string card_id { get; set; }
        [JsonIgnore]
        public decimal? card_remain { get; set; }
        [JsonIgnore]
        public string deliverdate { get; set; }
        [JsonIgnore]
        public string dishinfo { get; set; }
        [JsonIgnore]
        public string isdownload { get; set; }
        public string memo { get; set; }
        public string openid { get; set; }
        public DateTime? operdate { get; set; }
        [JsonIgnore]
        public string orderdish_name_list { get; set; }
        [JsonIgnore]
        public string orderdish_openid_list { get; set; }
        public string orderno { get; set; }
        public string payflag { get; set; }
        [JsonIgnore]
        public string paymode { get; set; }
        public int? personnum { get; set; }
        public string shopid { get; set; }
        public string state { get; set; }
        public string tableno { get; set; }
        [JsonIgnore]
        public string tableorderno { get; set; }
        /// <summary>
        /// This is nullable, so an order with no total writes null instead of 0.
        /// </summary>
        public decimal? total_cost { get; set; }
        [JsonIgnore]
        public string upflag { get; set; }
        [JsonIgnore]
        public string waiterno { get; set; }
        [JsonIgnore]
        public string wxpayno { get; set; }
        /// <summary>
        /// Each detail follows its own attributes, so a detail's openid is left out. A null list is
        /// written as null, not as an empty array.
        /// </summary>
        public List<ScanCodeOrderDetailModel> Details { get; set; }
        public string billno { get; set; }
        /// <summary>
        /// 维护人员添加的现金支付
        /// </summary>
        public bool paid { get; set; }
        public string outtradeno { get; set; }
    }
}
